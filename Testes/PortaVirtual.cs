using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace ImpressaoPririro.Testes
{
    /// <summary>
    /// Porta serial virtual do dublê da impressora: o socat grava num arquivo cada byte que chega.
    /// O processo precisa de stubs/linhas_modem.so pré-carregado (stubs/preload.sh).
    /// </summary>
    sealed class PortaVirtual : IDisposable
    {
        private readonly string pasta = Directory.CreateTempSubdirectory().FullName;
        private readonly Process socat;

        public string Nome => Path.Combine(pasta, "porta");
        private string Arquivo => Path.Combine(pasta, "recebido");

        public PortaVirtual()
        {
            socat = Process.Start("socat", $"-u pty,raw,echo=0,link={Nome} OPEN:{Arquivo},creat");
            for (int i = 0; i < 100 && !File.Exists(Nome); i++)
                Thread.Sleep(20);
        }

        /// <summary>
        /// Bytes recebidos em hex ("1b 40 ..."), lidos quando o arquivo para de crescer.
        /// </summary>
        public string Recebido()
        {
            byte[] anterior, atual = File.ReadAllBytes(Arquivo);
            int tentativas = 0;
            do
            {
                anterior = atual;
                Thread.Sleep(250);
                atual = File.ReadAllBytes(Arquivo);
            } while ((atual.Length == 0 || atual.Length != anterior.Length) && ++tentativas < 50);
            return BitConverter.ToString(atual).Replace('-', ' ').ToLowerInvariant();
        }

        public void Dispose()
        {
            socat.Kill();
            socat.WaitForExit();
            Directory.Delete(pasta, true);
        }
    }
}
