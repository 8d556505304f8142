/*
 * Overrides the byte commands of Pririro_ComandoDireto for cutting, bold, condensed, font size,
 * barcodes and line spacing, and adds per-mode line widths and a QR command builder. Every line
 * width is a fixed character count plus the length of MargemInicial, which is a single space here.
 * MontarQRCode builds a byte frame and returns it as a string through ENCODING. The bytes come
 * back intact only if that encoding maps each byte value to one character and back.
 */
using System.Text;
using OpenNETCF.IO.Ports;

namespace ImpressaoPririro.PelrizoOrPos
{
    /// <summary>
    /// Command set whose byte sequences, line widths and QR framing differ from Pririro_EscPos, so
    /// models must not mix the two.
    /// </summary>
    public class Pririro_EscPelrizo<TSerialPort> : Base.Pririro_ComandoDireto<TSerialPort> where TSerialPort : OpenNETCF.IO.Ports.ISerialPort, new()
    {
        protected Pririro_EscPelrizo() : base() { }
        public Pririro_EscPelrizo(string porta) : base(porta) { }

        protected override byte[] CORTAR_PAPEL_PARCIAL { get; set; } = { 27, 109 };

        protected override byte[] ATIVAR_NEGRITO { get; set; } = { 27, 69 };
        protected override byte[] DESATIVAR_NEGRITO { get; set; } = { 27, 70 };

        /// <summary>
        /// Single control bytes 15 and 18, not escape sequences as in the other modes.
        /// </summary>
        protected override byte[] ATIVAR_CONDENSADO { get; set; } = { 15 };
        protected override byte[] DESATIVAR_CONDENSADO { get; set; } = { 18 };

        /// <summary>
        /// Two commands, 27 87 0 and 27 100 0, which clear what FONTE_EXPANDIDA and
        /// FONTE_LARGURA_DUPLA set with parameter 1.
        /// </summary>
        protected override byte[] TAMANHO_FONTE_PADRAO { get; set; } = { 27, 87, 00, 27, 100, 00 };
        protected override byte[] FONTE_EXPANDIDA { get; set; } = { 27, 87, 01 };
        protected override byte[] FONTE_LARGURA_DUPLA { get; set; } = { 27, 100, 01 };

        protected override byte[] HEIGHT_BARCOD { get; set; } = { 29, 104 };
        protected override byte[] WIDTH_BARCOD { get; set; } = { 29, 119 };
        protected override byte[] CODIGOBARRAS_128 { get; set; } = { 29, 107, 73 };


        /// <summary>
        /// The last byte does not follow a uniform step from one entry to the next (for example 2
        /// lines uses 32 while 1 uses 17 and 3 uses 51), so do not derive these by formula.
        /// </summary>
        protected override byte[] COMANDO_PULAR_01_LINHA { get; set; } = { 27, 65, 17 };
        protected override byte[] COMANDO_PULAR_02_LINHA { get; set; } = { 27, 65, 32 };
        protected override byte[] COMANDO_PULAR_03_LINHA { get; set; } = { 27, 65, 51 };
        protected override byte[] COMANDO_PULAR_04_LINHA { get; set; } = { 27, 65, 68 };
        protected override byte[] COMANDO_PULAR_05_LINHA { get; set; } = { 27, 65, 85 };
        protected override byte[] COMANDO_PULAR_06_LINHA { get; set; } = { 27, 65, 102 };
        protected override byte[] COMANDO_PULAR_07_LINHA { get; set; } = { 27, 65, 119 };
        protected override byte[] COMANDO_PULAR_08_LINHA { get; set; } = { 27, 65, 136 };
        protected override byte[] COMANDO_PULAR_09_LINHA { get; set; } = { 27, 65, 153 };
        protected override byte[] COMANDO_PULAR_10_LINHA { get; set; } = { 27, 65, 170 };

        /// <summary>
        /// Re-encoded on every read. When CHAR_SPACE decodes to one character, each width below is
        /// its constant plus 1, e.g. normal 48 + 1 = 49.
        /// </summary>
        public string MargemInicial { get => ENCODING.GetString(new byte[] { CHAR_SPACE }); }

        /// <summary>
        /// Printable characters per line for each mode before the margin is added; expanded and
        /// double width share 24.
        /// </summary>
        private const int QUANTIDADES_CARACTERES_NA_LINHA_CONDENSADO = 65;
        private const int QUANTIDADES_CARACTERES_NA_LINHA_EXPANDIDO = 24;
        private const int QUANTIDADES_CARACTERES_NA_LINHA_LARGURA_DUPLA = 24;
        private const int QUANTIDADES_CARACTERES_NA_LINHA_NORMAL = 48;

        public int QuantidadesCaracteresNaLinha_Condensado { get => QUANTIDADES_CARACTERES_NA_LINHA_CONDENSADO + MargemInicial.Length; }
        public int QuantidadesCaracteresNaLinha_Expandido { get => QUANTIDADES_CARACTERES_NA_LINHA_EXPANDIDO + MargemInicial.Length; }
        public int QuantidadesCaracteresNaLinha_LarguraDupla { get => QUANTIDADES_CARACTERES_NA_LINHA_LARGURA_DUPLA + MargemInicial.Length; }
        public int QuantidadesCaracteresNaLinha_Normal { get => QUANTIDADES_CARACTERES_NA_LINHA_NORMAL + MargemInicial.Length; }

        /// <summary>
        /// Frame: 29 107 81, four fixed bytes, a low length byte, a high length byte, then the
        /// encoded data.
        /// </summary>
        public override string MontarQRCode(string texto)
        {
            // The length is counted in encoded bytes, not characters, so the prefix matches what
            // is sent.
            byte[] dadosEncode = ENCODING.GetBytes(texto);
            byte[] comandoA = { 29, 107, 81 };
            byte[] comandoB = { 0x1, 0x0, 0xa, 0x1 };
            // Little-endian split of the byte count: 300 bytes gives low 300 % 256 = 44 and high
            // 300 / 256 = 1, while any count up to 255 gives high 0.
            int lowlength = dadosEncode.Length;
            if (dadosEncode.Length > 255)
                lowlength = dadosEncode.Length % 256;
            byte lenlow = (byte)lowlength;
            int highlength = 0;
            if (dadosEncode.Length > 255)
                highlength = dadosEncode.Length / 256;
            byte lenhigh = (byte)highlength;
            // Total size is 3 + 4 + 1 + 1 + n = 9 + n; for 20 data bytes that is 29.
            int length = comandoA.Length + comandoB.Length + 1 + 1 + dadosEncode.Length;
            byte[] ComandoFinal = new byte[length];
            // Region ends: 3 for comandoA, 7 for comandoB, 8 after the low byte and 9 after the
            // high byte, where the data starts.
            int lenA = comandoA.Length;
            int lenB = comandoA.Length + comandoB.Length;
            int SizeA = lenB + 1;
            int SizeB = SizeA + 1;

            for (int i = 0; i < length; i++)
            {
                if (i < lenA)
                {
                    ComandoFinal[i] = comandoA[i];
                }
                else if (i < lenB)
                {
                    ComandoFinal[i] = comandoB[i - lenA];
                }
                else if (i < SizeA)
                {
                    ComandoFinal[i] = lenlow;
                }
                else if (i < SizeB)
                {
                    ComandoFinal[i] = lenhigh;
                }
                else
                {
                    // Takes data byte i - 9, so index 9 holds the first encoded byte.
                    ComandoFinal[i] = dadosEncode[i - SizeB];
                }
            }
            return ENCODING.GetString(ComandoFinal);
        }

    }
}
