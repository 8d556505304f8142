using OpenNETCF.IO.Ports;
using System;
using System.Collections.Generic;
using System.Text;

namespace ImpressaoPririro.Base
{
	public partial class Pririro_ComandoDireto<TSerialPort> : IDisposable
		where TSerialPort : ISerialPort, new()
	{
		protected Pririro_ComandoDireto() { }

		public Pririro_ComandoDireto(string porta)
		{
			// Destravar Porta
			SerialPort?.Close();

			// The port runs at 115200 baud, 8N1, with no handshake. These settings must match the
			// printer's own serial setup, or it receives garbled bytes. The 500 ms ReadTimeout
			// only affects reads, and this class never reads.
			this.SerialPort = new TSerialPort()
			{
				PortName = porta
				,BaudRate = 115200
				,Parity = OpenNETCF.IO.Ports.Parity.None
				,StopBits = OpenNETCF.IO.Ports.StopBits.One
				,DataBits = 8
				,Handshake = OpenNETCF.IO.Ports.Handshake.None
				,ReadTimeout = 500
				,DtrEnable = true
			};

			// Open fails if the port name does not exist or another process holds the port. In
			// that case the constructor throws and no instance is created.
			this.SerialPort.Open();

			// The reset is sent right after opening, so any formatting state left from a previous
			// job is cleared before the first text arrives.
			LimparBuffer();
		}

		#region Constantes
		/// <summary>
		/// Id do CODE de Page.
		/// </summary>
		private const string ENCODE_NAME = "iso-8859-1";
		#endregion

		#region Comandos
		#region Comandos de modo

		#region Modo programação

		#region Modo negrito
		#region Alinhamento
		protected virtual byte[] ALINHAMENTO_ESQUERDA { get; set; } = new byte[3] { 27, 97, 0 };
		protected virtual byte[] ALINHAMENTO_CENTRALIZADO { get; set; } = new byte[3] { 27, 97, 1 };
		protected virtual byte[] ALINHAMENTO_DIREITA { get; set; } = new byte[3] { 27, 97, 2 };
		#endregion

		#region Atributos
		protected virtual byte[] LIMPAR_BUFFER { get; set; } = new byte[2] { 27, 64 };
		protected virtual byte[] CORTAR_PAPEL_TOTAL { get; set; } = new byte[2] { 27, 105 };
		protected virtual byte[] CORTAR_PAPEL_PARCIAL { get; set; }
		#endregion

		#region Fonte
		protected virtual byte[] ATIVAR_NEGRITO { get; set; }
		protected virtual byte[] DESATIVAR_NEGRITO { get; set; }
		protected virtual byte[] ATIVAR_CONDENSADO { get; set; }
		protected virtual byte[] DESATIVAR_CONDENSADO { get; set; }
		protected virtual byte[] TAMANHO_FONTE_PADRAO { get; set; }
		protected virtual byte[] FONTE_EXPANDIDA { get; set; }
		protected virtual byte[] FONTE_LARGURA_DUPLA { get; set; }

		#region Códigos de Barra
		protected virtual byte[] HEIGHT_BARCOD { get; set; }
		protected virtual byte[] WIDTH_BARCOD { get; set; }
		protected virtual byte[] CODIGOBARRAS_128 { get; set; }
		#endregion
		#endregion

		#region Alimentar Papel
		protected virtual byte[] COMANDO_PULAR_01_LINHA { get; set; }
		protected virtual byte[] COMANDO_PULAR_02_LINHA { get; set; }
		protected virtual byte[] COMANDO_PULAR_03_LINHA { get; set; }
		protected virtual byte[] COMANDO_PULAR_04_LINHA { get; set; }
		protected virtual byte[] COMANDO_PULAR_05_LINHA { get; set; }
		protected virtual byte[] COMANDO_PULAR_06_LINHA { get; set; }
		protected virtual byte[] COMANDO_PULAR_07_LINHA { get; set; }
		protected virtual byte[] COMANDO_PULAR_08_LINHA { get; set; }
		protected virtual byte[] COMANDO_PULAR_09_LINHA { get; set; }
		protected virtual byte[] COMANDO_PULAR_10_LINHA { get; set; }
		#endregion
		#endregion

		#endregion
		#endregion

		/// <summary>
		/// Porta a qual o dispositivo esta configurado
		/// </summary>
		protected ISerialPort SerialPort { get; set; }

		protected virtual Dictionary<int, byte[]> AlimentarPapelComQuantidadeDeLinhas
		{
			// Each read builds a new dictionary from the current property values, so a subclass
			// that sets the COMANDO_PULAR_ arrays later is still picked up. An entry whose array
			// was never set is null.
			get => new Dictionary<int, byte[]>
			{
				 { 1, this.COMANDO_PULAR_01_LINHA }
				, { 2, this.COMANDO_PULAR_02_LINHA }
				, { 3, this.COMANDO_PULAR_03_LINHA }
				, { 4, this.COMANDO_PULAR_04_LINHA }
				, { 5, this.COMANDO_PULAR_05_LINHA }
				, { 6, this.COMANDO_PULAR_06_LINHA }
				, { 7, this.COMANDO_PULAR_07_LINHA }
				, { 8, this.COMANDO_PULAR_08_LINHA }
				, { 9, this.COMANDO_PULAR_09_LINHA }
				, { 10, this.COMANDO_PULAR_10_LINHA }
			};
		}

		/// <summary>
		/// Realiza a alimentação do papel com o número de <paramref name="quantidadeLinhas"/> indicado.
		/// </summary>
		/// <param name="quantidadeLinhas">Quantidade de linhas que devem ser ploduzidas.</param>
		protected void PularLinhas(int quantidadeLinhas)
		{
			// Only 1 to 10 lines are accepted, because the dictionary only has keys 1 to 10. Zero,
			// negative or larger counts throw before anything is written.
			if (quantidadeLinhas < QUANTIDADE_MINIMA_LINHA || quantidadeLinhas > QUANTIDADE_MAXIMA_LINHA)
			{
				throw new ArgumentOutOfRangeException(string.Format("Quantidade de linhas para pular deve ser entre {0} e {1}"
					, QUANTIDADE_MINIMA_LINHA, QUANTIDADE_MAXIMA_LINHA));
			}

			// This is never a missing key, because the range was checked above. The value is null
			// if the subclass left that COMANDO_PULAR_ property unset.
			var quantidadeLinhasParaSair = this.AlimentarPapelComQuantidadeDeLinhas[quantidadeLinhas];

			// The bytes go straight to the port, unlike InserirQuebraDeLinha, which returns them
			// as a string.
			this.SerialPort.Write(quantidadeLinhasParaSair, 0, quantidadeLinhasParaSair.Length);
		}

		/// <summary>
		/// Limpa o Buffer da impressora.
		/// </summary>
		protected void LimparBuffer()
		{
			// Limpar Buffer
			this.SerialPort?.Write(this.LIMPAR_BUFFER, 0, this.LIMPAR_BUFFER.Length);
		}

		/// <summary>
		/// Realiza o corte total do papel.
		/// </summary>
		protected void CortarPapelTotal()
		{
			// The null-conditional lets this run on an instance built with the protected
			// constructor. In that case nothing is sent.
			this.SerialPort?.Write(this.CORTAR_PAPEL_TOTAL, 0, this.CORTAR_PAPEL_TOTAL.Length);
		}

		/// <summary>
		/// Obtém o bite de um caractere.
		/// </summary>
		public static readonly Encoding ENCODING = Encoding.GetEncoding(ENCODE_NAME);

		private bool disposed = false;

		public virtual string MontarQRCode(string texto) { return string.Empty; }

		protected virtual void Dispose(bool disposing)
		{
			// Repeated Dispose calls return here, so the port is reset and disposed only once.
			if (disposed)
			{
				return;
			}
			// The reset is sent before the port is disposed, because writing after Dispose is not
			// possible.
			if (disposing)
			{
				// Limpar Buffer
				try
				{
					this.LimparBuffer();
				}
				finally
				{
					this.SerialPort?.Dispose();
				}
			}
			disposed = true;
		}
		#endregion

		#region Interface

		/// <summary>
		/// Realiza a imrpessão de uma linha do texto.
		/// </summary>
		/// <param name="texto"></param>
		public void Imprimir(string texto)
		{
			// ISO-8859-1 turns each character into exactly one byte. Characters outside Latin-1
			// are replaced by the encoder's fallback character instead of throwing.
			byte[] bytes = ENCODING.GetBytes(texto);

			// Imprimir
			this.SerialPort.Write(bytes, 0, bytes.Length);
		}
		/// <summary>
		/// Ativa a guilhotina para corta o papel.
		/// </summary>
		/// <returns><see cref="string"/> do Comando.</returns>
		public string AtivarGuilhotina()
		{
			// Every byte from 0 to 255 maps to exactly one ISO-8859-1 character. So these command
			// strings turn back into the same bytes when Imprimir encodes them. A multi-byte
			// encoding would break this round trip.
			return ENCODING.GetString(this.CORTAR_PAPEL_TOTAL);
		}
		/// <summary>
		/// Insere uma quebra de linha na string.
		/// </summary>
		/// <param name="quantidadeLinhas"> Quantidade de quebras de linha deve ter na string resultante.</param>
		/// <returns><see cref="string"/> contendo a quanitdade de quebras de linha indicada em <paramref name="quantidadeLinhas"/></returns>
		public string InserirQuebraDeLinha(int quantidadeLinhas)
		{
			// Same 1 to 10 range as PularLinhas, for the same reason.
			if (quantidadeLinhas < QUANTIDADE_MINIMA_LINHA 
				|| quantidadeLinhas > QUANTIDADE_MAXIMA_LINHA)
			{
				throw new ArgumentOutOfRangeException(string.Format("Quantidade de linhas para pular deve ser entre {0} e {1}"
					, QUANTIDADE_MINIMA_LINHA, QUANTIDADE_MAXIMA_LINHA));
			}

			var quantidadeLinhasParaSair = AlimentarPapelComQuantidadeDeLinhas[quantidadeLinhas];
			return ENCODING.GetString(quantidadeLinhasParaSair);
		}
		/// <summary>
		/// Insere um comando na string para fixar o alinhamento a esquerda dos próximos caracteres.
		/// </summary>
		/// <returns><see cref="string"/> contendo o comando para fixar o alinhamento a esquerda dos próximos caracteres,</returns>
		public string FixarAlinhamentoEsquerda()
		{
			return ENCODING.GetString(this.ALINHAMENTO_ESQUERDA);
		}
		/// <summary>
		/// Insere um comando na string para fixar o alinhamento centralizado dos próximos caracteres.
		/// </summary>
		/// <returns><see cref="string"/> contendo o comando para fixar o alinhamento centralizado dos próximos caracteres,</returns>
		public string FixarAlinhamentoCentralizado()
		{
			return ENCODING.GetString(this.ALINHAMENTO_CENTRALIZADO);
		}
		/// <summary>
		/// Insere um comando na string para fixar o alinhamento a direita dos próximos caracteres.
		/// </summary>
		/// <returns><see cref="string"/> contendo o comando para fixar o alinhamento a direita dos próximos caracteres,</returns>
		public string FixarAlinhamentoDireita()
		{
			return ENCODING.GetString(this.ALINHAMENTO_DIREITA);
		}
		/// <summary>
		/// Centraliza o texto passado no parâmetro.
		/// Ao final é fixado o alinhamento esquerdo.
		/// </summary>
		/// <param name="texto">Se deseja centralizar</param>
		/// <returns>O texto passado, porém alinhado centralizado na string retornada.</returns>
		public string Centralizado(string texto)
		{
			// The text is wrapped in center alignment, then left alignment is restored. Any text
			// concatenated after this call therefore starts left-aligned.
			var txtFinal = string.Empty;

			txtFinal += FixarAlinhamentoCentralizado();
			txtFinal += texto;
			txtFinal += FixarAlinhamentoEsquerda();

			return txtFinal;
		}

		/// <summary>
		/// Alinha os caracteres a direita.
		/// Ao final é fixado o alinhamento esquerdo.
		/// </summary>
		/// <param name="texto">Caracteres que deseja deixar alinhados a direita.</param>
		/// <returns></returns>
		public string AlinhadoADireita(string texto)
		{
			// Right alignment is switched off again after the text, so it does not carry over into
			// later output.
			var txtFinal = string.Empty;

			txtFinal += FixarAlinhamentoDireita();
			txtFinal += texto;
			txtFinal += FixarAlinhamentoEsquerda();

			return txtFinal;
		}

		/// <summary>
		/// Inserer comando para ativar o negrito.
		/// </summary>
		public string AtivarNegrito() => ENCODING.GetString(this.ATIVAR_NEGRITO);
		/// <summary>
		/// Inserer comando para desativar o negrito.
		/// </summary>
		public string DesativarNegrito() => ENCODING.GetString(this.DESATIVAR_NEGRITO);
		/// <summary>
		/// Realiza a formatação do texto para que seja ativado o negrito durante a impressão da string.
		/// </summary>
		/// <param name="texto">Texto que deseja deixar em negrito.</param>
		/// <returns></returns>
		public string Negrito(string texto)
		{
			// The off command is always appended, so the bold state does not leak into text
			// concatenated afterwards.
			var txtFinal = string.Empty;

			txtFinal += AtivarNegrito();
			txtFinal += texto;
			txtFinal += DesativarNegrito();

			return txtFinal;
		}

		/// <summary>
		/// Inserer comando para ativar o condensado.
		/// </summary>
		public string AtivarCondensando() => ENCODING.GetString(this.ATIVAR_CONDENSADO);
		/// <summary>
		/// Inserer comando para desativar o condensado.
		/// </summary>
		public string DesativarCondensando() => ENCODING.GetString(this.DESATIVAR_CONDENSADO);
		/// <summary>
		/// Realiza a formatação do texto para que seja ativado o condensado durante a impressão da string.
		/// </summary>
		/// <param name="texto">Texto que deseja deixar em condensado.</param>
		/// <returns></returns>
		public string Condensando(string texto)
		{
			// The condensed mode is turned off after the text, in the same way as Negrito.
			var txtFinal = string.Empty;

			txtFinal += AtivarCondensando();
			txtFinal += texto;
			txtFinal += DesativarCondensando();

			return txtFinal;
		}
		/// <summary>
		/// Insere o comando para utilizar o tamanho da fonte padrão.
		/// </summary>
		public string TamanhoFontePadrao()
		{
			return ENCODING.GetString(this.TAMANHO_FONTE_PADRAO);
		}
		/// <summary>
		/// Insere o comando para imprimir a fonte expandida.
		/// </summary>
		public string AtivarFonteExpandida() => ENCODING.GetString(this.FONTE_EXPANDIDA);
		/// <summary>
		/// Realiza a formatação do texto para que seja imprimida a fonte expandida durante a impressão da string.
		/// </summary>
		/// <param name="texto">Texto que deseja imprimir na fonte expandida.</param>
		/// <returns></returns>
		public string FonteExpandida(string texto)
		{
			// This ends with the standard size command, not an "expanded off" command. It
			// therefore also resets any other size set earlier.
			var txtFinal = string.Empty;

			txtFinal += AtivarFonteExpandida();
			txtFinal += texto;
			txtFinal += TamanhoFontePadrao();

			return txtFinal;
		}
		/// <summary>
		/// Insere o comando para imprimir a fonte com largura dupla.
		/// </summary>
		public string AtivarFonteLarguraDupla() => ENCODING.GetString(this.FONTE_LARGURA_DUPLA);
		/// <summary>
		/// Realiza a formatação do texto para que seja imprimida a fonte com largura dupla durante a impressão da string.
		/// </summary>
		/// <param name="texto">Texto que deseja imprimir na fonte com largura dupla.</param>
		/// <returns></returns>
		public string FonteLarguraDupla(string texto)
		{
			// This also ends with TamanhoFontePadrao, which resets any other size in effect.
			var txtFinal = string.Empty;

			txtFinal += AtivarFonteLarguraDupla();
			txtFinal += texto;
			txtFinal += TamanhoFontePadrao();

			return txtFinal;
		}
		#region QR Code
		public string MontarQRCode_Centralizado(string texto) => Centralizado(MontarQRCode(texto));
		public string MontarQRCode_AlinhadoEsquerda(string texto) => FixarAlinhamentoEsquerda() + MontarQRCode(texto);
		public string MontarQRCode_AlinhadoDireita(string texto) => AlinhadoADireita(MontarQRCode(texto));
		#endregion

		#region Código de Barra
		/// <summary>
		/// Código de barra tipo 128
		/// </summary>
		/// <param name="texto">Texto que deve ser impresso.</param>
		/// <param name="height">Altura do código de barra.</param>
		/// <param name="width">Largura da barra.</param>
		/// <returns><see cref="string"/> da sequência a ser impressa.</returns>
		public string MontarCod128(string texto, byte height = 60, byte width = 3)
		{
			string codBarra = string.Empty;

			// Each parameter command is followed by its single value byte: height 60 gives the
			// bytes of HEIGHT_BARCOD followed by 60.
			codBarra += ENCODING.GetString(HEIGHT_BARCOD) + ENCODING.GetString(new byte[] { height });
			codBarra += ENCODING.GetString(WIDTH_BARCOD) + ENCODING.GetString(new byte[] { width });
			// The length is sent as one byte. Under ISO-8859-1 the character count equals the byte
			// count. A length above 255 wraps around, so 300 characters send 44.
			codBarra += ENCODING.GetString(CODIGOBARRAS_128) + ENCODING.GetString(new byte[] { (byte)texto.Length });
			codBarra += texto;

			// The whole barcode sequence, including its setup commands, is placed between center
			// and left alignment.
			return Centralizado(codBarra);
		}
		#endregion

		public void Dispose()
		{
			// This releases the port deterministically. No finalizer is defined, so the port stays
			// open until Dispose is called.
			Dispose(true);
		}
		#endregion
	}
}
