using System;

namespace ImpressaoPririro.Interfaces
{
	/// <summary>
	/// This is the public printer contract. Every formatting method returns command text to
	/// concatenate, and only Imprimir writes to the port. The returned strings must be sent through
	/// an encoding that keeps one byte per character.
	/// </summary>
	public interface IPririro : IDisposable
	{
		#region Propriedades Calculadas
		/// <summary>
		/// Obtém a quantidade de caracteres que são permitidos em um linha da impressora no modo condensado.
		/// </summary>
		int QuantidadesCaracteresNaLinha_Condensado { get; }
		/// <summary>
		/// Obtém a quantidade de caracteres que são permitidos em um linha da impressora no modo expandido.
		/// </summary>
		int QuantidadesCaracteresNaLinha_Expandido { get; }
		/// <summary>
		/// Obtém a quantidade de caracteres que são permitidos em um linha da impressora no modo de largura dupla.
		/// </summary>
		int QuantidadesCaracteresNaLinha_LarguraDupla { get; }
		/// <summary>
		/// Obtém a quantidade de caracteres que são permitidos em um linha da impressora.
		/// </summary>
		int QuantidadesCaracteresNaLinha_Normal { get; }
		/// <summary>
		/// MargemInicial has no implementation in this base class, so each concrete printer must
		/// supply it.
		/// </summary>
		string MargemInicial { get; }
		#endregion

		/// <summary>
		/// Inserir comando para alinhar o próximos caracteres a esquerda.
		/// </summary>
		/// <returns>String para alinhar a esquerda</returns>
		string FixarAlinhamentoEsquerda();
		/// <summary>
		/// Inserir comando para alinhar o próximos caracteres a direita.
		/// </summary>
		/// <returns>String para alinhar a direita</returns>
		string FixarAlinhamentoDireita();
		/// <summary>
		/// Alinha os caracteres a direita no tamanho maxímo da impressora.
		/// Ao final é fixado o alinhamento esquerdo.
		/// </summary>
		/// <param name="texto">Caracteres a serem formatados a direita.</param>
		/// <returns></returns>
		string AlinhadoADireita(string texto);
		/// <summary>
		/// Inserir comando para centralizar o próximos caracteres.
		/// </summary>
		/// <returns>String para centralizar</returns>
		string FixarAlinhamentoCentralizado();
		/// <summary>
		/// Centraliza a string imprimida no tamanho total do papel.
		/// Ao final é fixado o alinhamento esquerdo.
		/// </summary>
		/// <param name="texto">String que deseja imprimir ceralizando.</param>
		/// <returns>String formatada com os comandos para a impressora.</returns>
		string Centralizado(string texto);
		/// <summary>
		/// Ativa o negrito.
		/// </summary>
		/// <returns>String correspondente ao comando</returns>
		string AtivarNegrito();
		/// <summary>
		/// Realiza a formatação do texto para que seja ativado o negrito durante a impressão da string.
		/// </summary>
		/// <param name="texto">Texto que deseja deixar em negrito.</param>
		/// <returns></returns>
		string Negrito(string texto);
		/// <summary>
		/// Realiza a formatação do texto para que a fonte permita imprimir letras mais comprimidas.
		/// </summary>
		/// <returns>Comando de condensamento da fonte.</returns>
		string AtivarCondensando();
		/// <summary>
		/// Realiza a formatação do texto para que a fonte permita imprimir letras mais comprimidas.
		/// </summary>
		/// <param name="texto">Texto que deseja deixar em condensado.</param>
		/// <returns></returns>
		string Condensando(string texto);
		/// <summary>
		/// Insere o comando para imprimir a fonte expandida.
		/// </summary>
		/// <returns>String correspondente ao comando.</returns>
		string AtivarFonteExpandida();
		/// <summary>
		/// Insere o comando para imprimir a fonte com largura dobrada.
		/// </summary>
		/// <returns>String correspondente ao comando.</returns>
		string AtivarFonteLarguraDupla();
		/// <summary>
		/// Insere o comando para imprimir a fonte no tamanho padrão.
		/// </summary>
		/// <returns>String correspondente ao comando.</returns>
		string TamanhoFontePadrao();
		/// <summary>
		/// Realiza a formatação do texto para que seja desativado o condensamento da fonte.
		/// </summary>
		/// <returns>String correspondente ao comando.</returns>
		string DesativarCondensando();
		/// <summary>
		/// Realiza a formatação do texto para que seja desativado o negrito.
		/// </summary>
		/// <returns>String correspondente ao comando.</returns>
		string DesativarNegrito();
		/// <summary>
		/// Insere o comando para acionar a guilhotina.
		/// </summary>
		/// <returns>String correspondente ao comando.</returns>
		string AtivarGuilhotina();
		/// <summary>
		/// Realiza a formatação do texto para que seja imprimida a fonte expandida durante a impressão da string.
		/// </summary>
		/// <param name="texto">Texto que deseja imprimir na fonte expandida.</param>
		/// <returns>String com o comando corespondente a impressão da fonte autlerada e o texto informado.</returns>
		string FonteExpandida(string texto);
		/// <summary>
		/// Realiza a formatação do texto para que seja imprimida a fonte com largura dupla durante a impressão da string.
		/// </summary>
		/// <param name="texto">Texto que deseja imprimir na fonte com largura dupla.</param>
		/// <returns>String com o comando corespondente a impressão da fonte autlerada e o texto informado.</returns>
		string FonteLarguraDupla(string texto);
		/// <summary>
		/// Realiza a inserção de quebra de linha na string.
		/// </summary>
		/// <param name="quantidadeLinhas">Quantidade de quebras de linha que deve ser inserida na string.</param>
		/// <returns>String corespondente ao número de quebras de linha.</returns>
		string InserirQuebraDeLinha(int quantidadeLinhas);
		/// <summary>
		/// Realiza a criação do QR Code para a impressora. 
		/// O mesmo será alinhado a direita.
		/// </summary>
		/// <param name="texto">Informações que deseja codificar no QR Code.</param>
		/// <returns></returns>
		string MontarQRCode_AlinhadoDireita(string texto);
		/// <summary>
		/// Realiza a criação do QR Code para a impressora. 
		/// O mesmo será alinhado a esquerda.
		/// </summary>
		/// <param name="texto">Informações que deseja codificar no QR Code.</param>
		/// <returns></returns>
		string MontarQRCode_AlinhadoEsquerda(string texto);
		/// <summary>
		/// Realiza a criação do QR Code para a impressora. 
		/// O mesmo será centralizado
		/// </summary>
		/// <param name="texto">Informações que deseja codificar no QR Code.</param>
		/// <returns></returns>
		string MontarQRCode_Centralizado(string texto);
		/// <summary>
		/// Realiza a criação do QR Code para a impressora
		/// </summary>
		/// <param name="texto">Informações que deseja codificar no QR Code.</param>
		/// <returns>String contendo o comando pare impressão do Código apenas.</returns>
		string MontarQRCode(string texto);
		/// <summary>
		/// Realiza a criação do código de barras cod_128
		/// </summary>
		/// <param name="texto">Texto que deve ser impresso.</param>
		/// <param name="height">Altura do código de barra.</param>
		/// <param name="width">Largura da barra.</param>
		/// <returns><see cref="string"/> da sequência a ser impressa.</returns>
		string MontarCod128(string texto, byte height = 60, byte width = 3);
		/// <summary>
		/// Realiza a imrpessão de uma linha do texto.
		/// </summary>
		/// <param name="texto"></param>
		void Imprimir(string texto);
	}
}
