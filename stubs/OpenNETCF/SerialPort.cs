// Stand-in for the OpenNETCF.IO.Ports library (see ISerialPort.cs): a port that hands every call
// on to System.IO.Ports.SerialPort.

namespace OpenNETCF.IO.Ports
{
    /// <summary>
    /// Porta serial sobre System.IO.Ports; os enums têm os mesmos valores dos de lá.
    /// </summary>
    public class SerialPort : System.IO.Ports.SerialPort, ISerialPort
    {
        Handshake ISerialPort.Handshake
        {
            get => (Handshake)Handshake;
            set => Handshake = (System.IO.Ports.Handshake)value;
        }

        Parity ISerialPort.Parity
        {
            get => (Parity)Parity;
            set => Parity = (System.IO.Ports.Parity)value;
        }

        StopBits ISerialPort.StopBits
        {
            get => (StopBits)StopBits;
            set => StopBits = (System.IO.Ports.StopBits)value;
        }
    }
}
