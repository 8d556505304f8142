// Stand-in for the OpenNETCF.IO.Ports library, which no package registry serves. It holds only
// what the files under src/ use, written from those callers, and hands the real work on to
// System.IO.Ports.
using System;
using System.IO;
using System.Text;

namespace OpenNETCF.IO.Ports
{
    /// <summary>
    /// Controle de fluxo da porta; os nomes são os de System.IO.Ports.Handshake.
    /// </summary>
    public enum Handshake { None = System.IO.Ports.Handshake.None }

    /// <summary>
    /// Paridade da porta; os nomes são os de System.IO.Ports.Parity.
    /// </summary>
    public enum Parity { None = System.IO.Ports.Parity.None }

    /// <summary>
    /// Bits de parada da porta; os nomes são os de System.IO.Ports.StopBits.
    /// </summary>
    public enum StopBits { One = System.IO.Ports.StopBits.One }

    public delegate void SerialErrorEventHandler(object sender, EventArgs e);
    public delegate void SerialPinChangedEventHandler(object sender, EventArgs e);
    public delegate void SerialReceivedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Porta serial, com os membros que ImpressaoPririro.SerialPort implementa.
    /// </summary>
    public interface ISerialPort : IDisposable
    {
        Stream BaseStream { get; }
        int BaudRate { get; set; }
        bool BreakState { get; set; }
        int BytesToRead { get; }
        int BytesToWrite { get; }
        bool CDHolding { get; }
        bool CtsHolding { get; }
        int DataBits { get; set; }
        bool DiscardNull { get; set; }
        bool DsrHolding { get; }
        bool DtrEnable { get; set; }
        Encoding Encoding { get; set; }
        Handshake Handshake { get; set; }
        bool IsOpen { get; }
        string NewLine { get; set; }
        Parity Parity { get; set; }
        byte ParityReplace { get; set; }
        string PortName { get; set; }
        int ReadBufferSize { get; set; }
        int ReadTimeout { get; set; }
        int ReceivedBytesThreshold { get; set; }
        bool RtsEnable { get; set; }
        StopBits StopBits { get; set; }
        int WriteBufferSize { get; set; }
        int WriteTimeout { get; set; }

        void Close();
        void DiscardInBuffer();
        void DiscardOutBuffer();
        void Open();
        int Read(byte[] buffer, int offset, int count);
        int Read(char[] buffer, int offset, int count);
        int ReadByte();
        int ReadChar();
        string ReadExisting();
        string ReadLine();
        string ReadTo(string value);
        void Write(byte[] buffer, int offset, int count);
        void WriteLine(string str);
    }
}
