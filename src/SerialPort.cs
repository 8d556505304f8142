/*
 * Adapts System.IO.Ports.SerialPort to OpenNETCF's ISerialPort, so the command classes can run
 * over the System.IO.Ports driver. Their port type must implement that interface and have a
 * parameterless constructor. Interface members are implemented explicitly and forward to the
 * inherited member of the same name. Handshake, Parity and StopBits are separate enum types in the
 * two libraries, so they convert by name through ToString and Enum.Parse.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;

namespace ImpressaoPririro
{
    public class SerialPort : System.IO.Ports.SerialPort, OpenNETCF.IO.Ports.ISerialPort
    {
        /// <summary>
        /// Always false; no constructor here accepts a stream.
        /// </summary>
        public bool IsUserProvidedStream { get => false; }

        /// <summary>
        /// Unqualified Handshake means the inherited property and the System.IO.Ports enum, since
        /// OpenNETCF is not imported here. A name missing from the target enum makes Enum.Parse
        /// throw ArgumentException.
        /// </summary>
        OpenNETCF.IO.Ports.Handshake OpenNETCF.IO.Ports.ISerialPort.Handshake
        {
            get => (OpenNETCF.IO.Ports.Handshake)Enum.Parse(typeof(OpenNETCF.IO.Ports.Handshake), Handshake.ToString());
            set => Handshake = (Handshake)Enum.Parse(typeof(Handshake), value.ToString());
        }

        OpenNETCF.IO.Ports.Parity OpenNETCF.IO.Ports.ISerialPort.Parity
        {
            get => (OpenNETCF.IO.Ports.Parity)Enum.Parse(typeof(OpenNETCF.IO.Ports.Parity), Parity.ToString());
            set => Parity = (Parity)Enum.Parse(typeof(Parity), value.ToString());
        }

        /// <summary>
        /// Converted by name like Handshake, so the System.IO.Ports setter still applies its own
        /// range check to the parsed value.
        /// </summary>
        OpenNETCF.IO.Ports.StopBits OpenNETCF.IO.Ports.ISerialPort.StopBits
        {
            get => (OpenNETCF.IO.Ports.StopBits)Enum.Parse(typeof(OpenNETCF.IO.Ports.StopBits), StopBits.ToString());
            set => StopBits = (StopBits)Enum.Parse(typeof(StopBits), value.ToString());
        }

        /// <summary>
        /// Required by the interface; these are separate from the inherited ErrorReceived,
        /// PinChanged and DataReceived events.
        /// </summary>
        public event OpenNETCF.IO.Ports.SerialErrorEventHandler ErrorEvent;
        public event OpenNETCF.IO.Ports.SerialPinChangedEventHandler PinChangedEvent;
        public event OpenNETCF.IO.Ports.SerialReceivedEventHandler ReceivedEvent;

        /// <summary>
        /// The new() constraint on TSerialPort requires this public parameterless constructor.
        /// </summary>
        public SerialPort() : base() { }

        Stream OpenNETCF.IO.Ports.ISerialPort.BaseStream { get => BaseStream; }
        /// <summary>
        /// Each property forwards to the inherited one, so defaults, range checks and exceptions
        /// are those of System.IO.Ports.SerialPort.
        /// </summary>
        int OpenNETCF.IO.Ports.ISerialPort.BaudRate { get => BaudRate; set => BaudRate = value; }
        bool OpenNETCF.IO.Ports.ISerialPort.BreakState { get => BreakState; set => BreakState = value; }
        int OpenNETCF.IO.Ports.ISerialPort.BytesToRead { get => BytesToRead; }
        int OpenNETCF.IO.Ports.ISerialPort.BytesToWrite { get => BytesToWrite; }
        bool OpenNETCF.IO.Ports.ISerialPort.CDHolding { get => CDHolding; }
        bool OpenNETCF.IO.Ports.ISerialPort.CtsHolding { get => CtsHolding; }
        int OpenNETCF.IO.Ports.ISerialPort.DataBits { get => DataBits; set => DataBits = value; }
        bool OpenNETCF.IO.Ports.ISerialPort.DiscardNull { get => DiscardNull; set => DiscardNull = value; }
        bool OpenNETCF.IO.Ports.ISerialPort.DsrHolding { get => DsrHolding; }
        bool OpenNETCF.IO.Ports.ISerialPort.DtrEnable { get => DtrEnable; set => DtrEnable = value; }
        Encoding OpenNETCF.IO.Ports.ISerialPort.Encoding { get => Encoding; set => Encoding = value; }
        bool OpenNETCF.IO.Ports.ISerialPort.IsOpen { get => IsOpen; }
        string OpenNETCF.IO.Ports.ISerialPort.NewLine { get => NewLine; set => NewLine = value; }
        byte OpenNETCF.IO.Ports.ISerialPort.ParityReplace { get => ParityReplace; set => ParityReplace = value; }
        string OpenNETCF.IO.Ports.ISerialPort.PortName { get => PortName; set => PortName = value; }
        int OpenNETCF.IO.Ports.ISerialPort.ReadBufferSize { get => ReadBufferSize; set => ReadBufferSize = value; }
        int OpenNETCF.IO.Ports.ISerialPort.ReadTimeout { get => ReadTimeout; set => ReadTimeout = value; }
        int OpenNETCF.IO.Ports.ISerialPort.ReceivedBytesThreshold { get => ReceivedBytesThreshold; set => ReceivedBytesThreshold = value; }
        bool OpenNETCF.IO.Ports.ISerialPort.RtsEnable { get => RtsEnable; set => RtsEnable = value; }
        int OpenNETCF.IO.Ports.ISerialPort.WriteBufferSize { get => WriteBufferSize; set => WriteBufferSize = value; }
        int OpenNETCF.IO.Ports.ISerialPort.WriteTimeout { get => WriteTimeout; set => WriteTimeout = value; }

        /// <summary>
        /// Methods forward the same way. Reads and writes need Open first and honour ReadTimeout
        /// and WriteTimeout.
        /// </summary>
        void OpenNETCF.IO.Ports.ISerialPort.Close() => Close();
        void OpenNETCF.IO.Ports.ISerialPort.DiscardInBuffer() => DiscardInBuffer();
        void OpenNETCF.IO.Ports.ISerialPort.DiscardOutBuffer() => DiscardOutBuffer();
        void OpenNETCF.IO.Ports.ISerialPort.Open() => Open();
        int OpenNETCF.IO.Ports.ISerialPort.Read(byte[] buffer, int offset, int count) => Read(buffer, offset, count);
        int OpenNETCF.IO.Ports.ISerialPort.Read(char[] buffer, int offset, int count) => Read(buffer, offset, count);
        int OpenNETCF.IO.Ports.ISerialPort.ReadByte() => ReadByte();
        int OpenNETCF.IO.Ports.ISerialPort.ReadChar() => ReadChar();
        string OpenNETCF.IO.Ports.ISerialPort.ReadExisting() => ReadExisting();
        string OpenNETCF.IO.Ports.ISerialPort.ReadLine() => ReadLine();
        string OpenNETCF.IO.Ports.ISerialPort.ReadTo(string value) => ReadTo(value);
        void OpenNETCF.IO.Ports.ISerialPort.Write(byte[] buffer, int offset, int count) => Write(buffer, offset, count);
        /// <summary>
        /// Appends NewLine and encodes with the port's Encoding.
        /// </summary>
        void OpenNETCF.IO.Ports.ISerialPort.WriteLine(string str) => WriteLine(str);
    }
}
