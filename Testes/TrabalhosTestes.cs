/*
 * Opens each printer model on a virtual serial port, lets it print a string built by its own
 * formatting methods, and compares the bytes the port received, as lowercase hex, with the
 * expected sequence. The Imprimir helper checks the reset that opening and disposing each send and
 * strips it, so most tests compare only the payload. The other tests read the port settings
 * through stty, check the exceptions for a missing port and out-of-range line counts, compare the
 * per-model line widths, and verify that a double Dispose sends one reset and leaves no open
 * descriptor.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ImpressaoPririro.Interfaces;
using ImpressaoPririro.Modelos;
using Xunit;

namespace ImpressaoPririro.Testes
{
    /// <summary>
    /// Um teste por trabalho (../shared/jobs.md): cada modelo é aberto numa porta virtual e os
    /// bytes que chegam à impressora são comparados.
    /// </summary>
    public class TrabalhosTestes
    {
        /// <summary>
        /// Any name other than the first three falls through to 4000TH.
        /// </summary>
        private static IPririro Abrir(string modelo, string porta) => modelo switch
        {
            "2800TH" => new Pririro_2800TH(porta),
            "2100TH" => new Pririro_2100TH(porta),
            "4200TH" => new Pririro_4200TH(porta),
            _ => new Pririro_4000TH(porta),
        };

        /// <summary>
        /// Imprime o texto que <paramref name="montar"/> devolve e retorna, em hex, o que a
        /// impressora recebeu entre o reset da abertura e o do Dispose.
        /// </summary>
        private static string Imprimir(string modelo, Func<IPririro, string> montar)
        {
            // The port is declared first so it outlives the printer; the printer's inner using
            // ends before Recebido, so the closing reset is already in the captured file.
            using var porta = new PortaVirtual();
            using (var impressora = Abrir(modelo, porta.Nome))
                impressora.Imprimir(montar(impressora));
            string recebido = porta.Recebido();
            Assert.StartsWith("1b 40 ", recebido);
            Assert.EndsWith(" 1b 40", recebido);
            // Each reset marker is six characters long, so "1b 40 4f 1b 40" leaves "4f".
            return recebido[6..^6];
        }

        [Theory]
        [InlineData("2800TH")]
        [InlineData("4000TH")]
        public void Abrir_Configura115200_8N1EEnviaReset(string modelo)
        {
            using var porta = new PortaVirtual();
            using (Abrir(modelo, porta.Nome))
            {
                // stty runs inside the using, while the printer still holds the port open with its
                // settings applied.
                var stty = Process.Start(new ProcessStartInfo("stty", $"-F {porta.Nome} -a") { RedirectStandardOutput = true });
                // Splitting on spaces, newlines and semicolons turns stty output like "speed
                // 115200 baud;" into separate tokens, so each option can be matched exactly.
                string[] configuracao = stty.StandardOutput.ReadToEnd().Split(' ', '\n', ';');
                foreach (string opcao in new[] { "115200", "cs8", "-parenb", "-cstopb", "-crtscts", "-ixon", "-ixoff" })
                    Assert.Contains(opcao, configuracao);
            }
            // Only the opening and closing resets arrive, because nothing is printed in between.
            Assert.Equal("1b 40 1b 40", porta.Recebido());
        }

        [Fact]
        public void Abrir_PortaInexistente_Lanca()
        {
            Assert.ThrowsAny<Exception>(() => new Pririro_2800TH("/tmp/porta-inexistente"));
        }

        [Fact]
        public void Imprimir_EnviaUmByteIso88591PorCaractere()
        {
            // In ISO-8859-1, á is e1 and ç is e7, a single byte each rather than two UTF-8 bytes.
            Assert.Equal("4f 6c e1 20 e7", Imprimir("2100TH", i => "Olá ç"));
        }

        [Fact]
        public void Alinhamento()
        {
            // Centralizado and AlinhadoADireita wrap their text in the alignment command and then
            // restore left alignment (1b 61 00).
            Assert.Equal("1b 61 00 1b 61 01 1b 61 02 1b 61 01 61 1b 61 00 1b 61 02 62 1b 61 00",
                Imprimir("2800TH", i => i.FixarAlinhamentoEsquerda() + i.FixarAlinhamentoCentralizado()
                    + i.FixarAlinhamentoDireita() + i.Centralizado("a") + i.AlinhadoADireita("b")));
        }

        [Theory]
        [InlineData("2800TH", "1b 21 08 1b 21 00 1b 21 08 78 1b 21 00")]
        [InlineData("2100TH", "1b 45 1b 46 1b 45 78 1b 46")]
        public void Negrito(string modelo, string esperado)
        {
            // The two models use different bold commands: ESC ! with 08 and 00 on 2800TH, and ESC
            // E and ESC F on 2100TH.
            Assert.Equal(esperado, Imprimir(modelo, i => i.AtivarNegrito() + i.DesativarNegrito() + i.Negrito("x")));
        }

        [Theory]
        [InlineData("2800TH", "1b 4d 01 1b 21 00 1d 21 00 1b 4d 01 78 1b 21 00 1d 21 00")]
        [InlineData("2100TH", "0f 12 0f 78 12")]
        public void Condensado(string modelo, string esperado)
        {
            Assert.Equal(esperado, Imprimir(modelo, i => i.AtivarCondensando() + i.DesativarCondensando() + i.Condensando("x")));
        }

        [Theory]
        [InlineData("2800TH", "1d 21 10 1d 21 10 78 1d 21 00 1b 21 10 1b 21 10 79 1d 21 00 1d 21 00")]
        [InlineData("2100TH", "1b 57 01 1b 57 01 78 1b 57 00 1b 64 00 1b 64 01 1b 64 01 79 1b 57 00 1b 64 00 1b 57 00 1b 64 00")]
        public void TamanhoDaFonte(string modelo, string esperado)
        {
            Assert.Equal(esperado, Imprimir(modelo, i => i.AtivarFonteExpandida() + i.FonteExpandida("x")
                + i.AtivarFonteLarguraDupla() + i.FonteLarguraDupla("y") + i.TamanhoFontePadrao()));
        }

        [Theory]
        [InlineData("2800TH", "1b 64 01 1b 64 02 1b 64 03 1b 64 04 1b 64 05 1b 64 06 1b 64 07 1b 64 08 1b 64 09 1b 64 0a")]
        [InlineData("2100TH", "1b 41 11 1b 41 20 1b 41 33 1b 41 44 1b 41 55 1b 41 66 1b 41 77 1b 41 88 1b 41 99 1b 41 aa")]
        public void QuebraDeLinha(string modelo, string esperado)
        {
            // The method group gets the counts 1 through 10 in order, so each model's full
            // accepted range is checked.
            Assert.Equal(esperado, Imprimir(modelo, i => string.Concat(Enumerable.Range(1, 10).Select(i.InserirQuebraDeLinha))));
        }

        [Fact]
        public void QuebraDeLinha_ForaDe1A10_Lanca()
        {
            using var porta = new PortaVirtual();
            using var impressora = new Pririro_2800TH(porta.Nome);
            // 0 and 11 are the first values outside the accepted range of 1 to 10.
            Assert.Throws<ArgumentOutOfRangeException>(() => impressora.InserirQuebraDeLinha(0));
            Assert.Throws<ArgumentOutOfRangeException>(() => impressora.InserirQuebraDeLinha(11));
        }

        [Fact]
        public void Guilhotina()
        {
            Assert.Equal("1b 69", Imprimir("2100TH", i => i.AtivarGuilhotina()));
        }

        [Theory]
        [InlineData("2800TH", "1d 28 6b 04 00 31 50 30 61 1d 28 6b 03 00 31 51 30")]
        [InlineData("4200TH", "1d 6b 51 01 00 0a 01 01 00 61")]
        [InlineData("4000TH", "61")]
        public void QRCode(string modelo, string qr)
        {
            // The same QR sequence appears four times: plain, centred with a reset after it, after
            // a left-alignment prefix with no reset, and right-aligned with a reset.
            Assert.Equal($"{qr} 1b 61 01 {qr} 1b 61 00 1b 61 00 {qr} 1b 61 02 {qr} 1b 61 00",
                Imprimir(modelo, i => i.MontarQRCode("a") + i.MontarQRCode_Centralizado("a")
                    + i.MontarQRCode_AlinhadoEsquerda("a") + i.MontarQRCode_AlinhadoDireita("a")));
        }

        [Fact]
        public void QRCodePelrizo_MaisDe255Bytes_DivideOTamanhoEmBaixoEAlto()
        {
            using var porta = new PortaVirtual();
            using var impressora = new Pririro_4200TH(porta.Nome);
            string qr = impressora.MontarQRCode(new string('a', 300));
            Assert.Equal(9 + 300, qr.Length);
            // For 300 bytes, the length is split as 300 = 44 + 1×256, so the low byte 44 and the
            // high byte 1 sit at positions 7 and 8, after which the data follows.
            Assert.Equal(new[] { (char)44, (char)1 }, qr.Substring(7, 2));
        }

        [Theory]
        [InlineData("2800TH")]
        [InlineData("2100TH")]
        public void CodigoDeBarras128(string modelo)
        {
            // 3c is the height 60, 03 is the width 3 and 05 is the length of "{B123"; both models
            // send identical bytes.
            Assert.Equal("1b 61 01 1d 68 3c 1d 77 03 1d 6b 49 05 7b 42 31 32 33 1b 61 00",
                Imprimir(modelo, i => i.MontarCod128("{B123", 60, 3)));
        }

        [Theory]
        [InlineData("2800TH", 48, 64, 24, 48, "")]
        [InlineData("2100TH", 49, 66, 25, 25, " ")]
        public void LargurasDaLinha(string modelo, int normal, int condensado, int expandido, int larguraDupla, string margem)
        {
            using var porta = new PortaVirtual();
            using var impressora = Abrir(modelo, porta.Nome);
            Assert.Equal((normal, condensado, expandido, larguraDupla, margem),
                (impressora.QuantidadesCaracteresNaLinha_Normal, impressora.QuantidadesCaracteresNaLinha_Condensado,
                impressora.QuantidadesCaracteresNaLinha_Expandido, impressora.QuantidadesCaracteresNaLinha_LarguraDupla,
                impressora.MargemInicial));
        }

        [Fact]
        public void Dispose_EnviaResetUmaVezELiberaAPorta()
        {
            using var porta = new PortaVirtual();
            // The pty device the symlink points to is recorded before the printer opens it.
            string dispositivo = new FileInfo(porta.Nome).LinkTarget;
            var impressora = new Pririro_2100TH(porta.Nome);
            impressora.Dispose();
            impressora.Dispose();
            Assert.Equal("1b 40 1b 40", porta.Recebido());
            // Each entry in /proc/self/fd links to a file the process holds open, so the device
            // must not appear there after Dispose.
            Assert.DoesNotContain(dispositivo, Directory.GetFiles("/proc/self/fd").Select(fd => new FileInfo(fd).LinkTarget));
            // A model built without a port must also dispose without throwing.
            new SemPorta().Dispose();
        }

        /// <summary>
        /// Modelo criado pelo construtor protegido, sem porta serial.
        /// </summary>
        private class SemPorta : Pririro_2100TH { }
    }
}
