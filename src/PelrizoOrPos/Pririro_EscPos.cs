/*
 * Overrides the Pririro_ComandoDireto commands with a set built on mode bytes. Bold, condensed and
 * sizes use 27 33 and 29 33 with a parameter, and line spacing uses 27 100 with the count itself.
 * There is no margin, so each width equals its constant. MontarQRCode takes whatever the base
 * builds and appends a store command carrying the text, then a print command.
 */
using System;
using System.IO.Ports;
using System.Text;
using OpenNETCF.IO.Ports;

namespace ImpressaoPririro.PelrizoOrPos
{
    public class Pririro_EscPos<TSerialPort> : Base.Pririro_ComandoDireto<TSerialPort> where TSerialPort : OpenNETCF.IO.Ports.ISerialPort, new()
    {
        protected Pririro_EscPos() : base() { }
        public Pririro_EscPos(string porta) : base(porta) { }

        protected override byte[] CORTAR_PAPEL_PARCIAL { get; set; } = { 27, 105 };

        /// <summary>
        /// Bold and FONTE_LARGURA_DUPLA both send 27 33, with parameters 8 and 16. Each one
        /// replaces the whole parameter, so 27 33 0 leaves neither set.
        /// </summary>
        protected override byte[] ATIVAR_NEGRITO { get; set; } = { 27, 33, 8 };
        protected override byte[] DESATIVAR_NEGRITO { get; set; } = { 27, 33, 0 };

        protected override byte[] ATIVAR_CONDENSADO { get; set; } = { 27, 77, 1 };
        /// <summary>
        /// Turns off condensed by zeroing both mode bytes, which also clears bold and any size set
        /// through 27 33 or 29 33.
        /// </summary>
        protected override byte[] DESATIVAR_CONDENSADO { get; set; } = { 27, 33, 0, 29, 33, 0 };

        protected override byte[] TAMANHO_FONTE_PADRAO { get; set; } = { 29, 33, 0 };
        protected override byte[] FONTE_EXPANDIDA { get; set; } = { 29, 33, 16 };
        protected override byte[] FONTE_LARGURA_DUPLA { get; set; } = { 27, 33, 16 };

        protected override byte[] HEIGHT_BARCOD { get; set; } = { 29, 104 };
        protected override byte[] WIDTH_BARCOD { get; set; } = { 29, 119 };
        protected override byte[] CODIGOBARRAS_128 { get; set; } = { 29, 107, 73 };

        /// <summary>
        /// The last byte is the line count itself, from 1 to 10.
        /// </summary>
        protected override byte[] COMANDO_PULAR_01_LINHA { get; set; } = { 27, 100, 1 };
        protected override byte[] COMANDO_PULAR_02_LINHA { get; set; } = { 27, 100, 2 };
        protected override byte[] COMANDO_PULAR_03_LINHA { get; set; } = { 27, 100, 3 };
        protected override byte[] COMANDO_PULAR_04_LINHA { get; set; } = { 27, 100, 4 };
        protected override byte[] COMANDO_PULAR_05_LINHA { get; set; } = { 27, 100, 5 };
        protected override byte[] COMANDO_PULAR_06_LINHA { get; set; } = { 27, 100, 6 };
        protected override byte[] COMANDO_PULAR_07_LINHA { get; set; } = { 27, 100, 7 };
        protected override byte[] COMANDO_PULAR_08_LINHA { get; set; } = { 27, 100, 8 };
        protected override byte[] COMANDO_PULAR_09_LINHA { get; set; } = { 27, 100, 9 };
        protected override byte[] COMANDO_PULAR_10_LINHA { get; set; } = { 27, 100, 10 };

        public  string MargemInicial { get => string.Empty; }

        private const int QUANTIDADES_CARACTERES_NA_LINHA_CONDENSADO = 64;
        private const int QUANTIDADES_CARACTERES_NA_LINHA_EXPANDIDO = 24;
        private const int QUANTIDADES_CARACTERES_NA_LINHA_LARGURA_DUPLA = 48;
        private const int QUANTIDADES_CARACTERES_NA_LINHA_NORMAL = 48;

        public int QuantidadesCaracteresNaLinha_Condensado { get => QUANTIDADES_CARACTERES_NA_LINHA_CONDENSADO + MargemInicial.Length; }
        public int QuantidadesCaracteresNaLinha_Expandido { get => QUANTIDADES_CARACTERES_NA_LINHA_EXPANDIDO + MargemInicial.Length; }
        public int QuantidadesCaracteresNaLinha_LarguraDupla { get => QUANTIDADES_CARACTERES_NA_LINHA_LARGURA_DUPLA + MargemInicial.Length; }
        public int QuantidadesCaracteresNaLinha_Normal { get => QUANTIDADES_CARACTERES_NA_LINHA_NORMAL + MargemInicial.Length; }

        public override string MontarQRCode(string texto)
        {
            string comandoQrCode = base.MontarQRCode(texto);

            // Inserindo informações de tamanho do buffer no comando de definição do QR Code
            Int32 tamanho = texto.Length + 3;

            byte ah, al;
            // 300 characters give 303, so al = 303 % 256 = 47 and ah = 303 / 256 = 1.
            al = (Byte)(tamanho % 256);
            ah = (Byte)(tamanho / 256);
            // Monta o comando que armazena os dados do QR Code
            comandoQrCode += ENCODING.GetString(new byte[] { 0x1D, 0x28, 0x6B, al, ah, 0x31, 0x50, 0x30 });

            comandoQrCode += texto;
            // Imprime
            comandoQrCode += ENCODING.GetString(new byte[] { 0x1D, 0x28, 0x6B, 0x3, 0x0, 0x31, 0x51, 0x30 });
            return comandoQrCode;
        }

    }
}
