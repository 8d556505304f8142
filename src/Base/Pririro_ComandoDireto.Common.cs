/*
 * Holds the shared constants of the partial printer command class: paper-feed counts, line-count
 * limits and a table of single-byte character codes kept as ints. PularLinhas and
 * InserirQuebraDeLinha in the other part of the class reject any count outside
 * QUANTIDADE_MINIMA_LINHA..QUANTIDADE_MAXIMA_LINHA, so only keys 1 to 10 of the feed dictionary
 * can be reached. The character table runs from 0 to 127 in ASCII order, then adds three values
 * above 127. Since they are int, using them as bytes needs an explicit cast.
 */
namespace ImpressaoPririro.Base
{
	public partial class Pririro_ComandoDireto<TSerialPort>
	{
		/// <summary>
		/// Alimenta o papel sem acrescentar linhas em branco.
		/// </summary>
		protected const int SEM_DESLOCAMENTO = 0;
		/// <summary>
		/// Cinco quebras de linha em branco
		/// </summary>
		protected const int CINCO_LINHAS = 5;

		#region Limitadores de quebra de linha
		/// <summary>
		/// Quantidade mínima de linhas que podem ser alimentadas de uma vez.
		/// </summary>
		protected const int QUANTIDADE_MINIMA_LINHA = 1;
		/// <summary>
		/// Quantidade máxima de linhas que podem ser alimentadas de uma vez.
		/// </summary>
		protected const int QUANTIDADE_MAXIMA_LINHA = 10;
		#endregion

		#region Caracteres
		/// <summary>
		/// Codes 0 to 31 are the ASCII control characters, and each constant equals its ASCII
		/// value; for example CHAR_LF is 10 and CHAR_CR is 13.
		/// </summary>
		protected const int CHAR_NUL = 0;
		protected const int CHAR_SOH = 1;
		protected const int CHAR_STX = 2;
		protected const int CHAR_ETX = 3;
		protected const int CHAR_EOT = 4;
		protected const int CHAR_ENQ = 5;
		protected const int CHAR_ACK = 6;
		protected const int CHAR_BEL = 7;
		protected const int CHAR_BS = 8;
		protected const int CHAR_TAB = 9;
		protected const int CHAR_LF = 10;
		protected const int CHAR_VT = 11;
		protected const int CHAR_FF = 12;
		protected const int CHAR_CR = 13;
		protected const int CHAR_SO = 14;
		protected const int CHAR_SI = 15;
		protected const int CHAR_DLE = 16;
		protected const int CHAR_DC1 = 17;
		protected const int CHAR_DC2 = 18;
		protected const int CHAR_DC3 = 19;
		protected const int CHAR_DC4 = 20;
		protected const int CHAR_NAK = 21;
		protected const int CHAR_SYN = 22;
		protected const int CHAR_ETB = 23;
		protected const int CHAR_CAN = 24;
		protected const int CHAR_EM = 25;
		protected const int CHAR_SUB = 26;
		/// <summary>
		/// CHAR_ESC equals 27, the same first byte found in the alignment arrays ({27, 97, n}) and
		/// in LIMPAR_BUFFER ({27, 64}); CHAR_ARROBA is 64, the second byte of that reset sequence.
		/// </summary>
		protected const int CHAR_ESC = 27;
		protected const int CHAR_FS = 28;
		protected const int CHAR_GS = 29;
		protected const int CHAR_RS = 30;
		protected const int CHAR_US = 31;
		/// <summary>
		/// Printable ASCII starts here at 32 and runs through 126 (CHAR_ACENTO_TIL).
		/// </summary>
		protected const int CHAR_SPACE = 32;
		protected const int CHAR_EXCLAMACAO = 33;
		protected const int CHAR_ASPAS_DUPLA = 34;
		protected const int CHAR_CERQUILHA = 35;
		protected const int CHAR_CIFRAO = 36;
		protected const int CHAR_PORCENTAGEM = 37;
		protected const int CHAR_E_COMERCIAL = 38;
		protected const int CHAR_ASPAS_SIMPLES = 39;
		protected const int CHAR_ABRIR_PARENTESES = 40;
		protected const int CHAR_FECHAR_PARENTESES = 41;
		protected const int CHAR_VEZES = 42;
		protected const int CHAR_MAIS = 43;
		protected const int CHAR_VIRGULA = 44;
		protected const int CHAR_TRACO = 45;
		protected const int CHAR_PONTO = 46;
		protected const int CHAR_BARRA = 47;
		/// <summary>
		/// The ten digits are contiguous, so CHAR_0 + d yields digit d; for example 48 + 7 = 55 =
		/// CHAR_7.
		/// </summary>
		protected const int CHAR_0 = 48;
		protected const int CHAR_1 = 49;
		protected const int CHAR_2 = 50;
		protected const int CHAR_3 = 51;
		protected const int CHAR_4 = 52;
		protected const int CHAR_5 = 53;
		protected const int CHAR_6 = 54;
		protected const int CHAR_7 = 55;
		protected const int CHAR_8 = 56;
		protected const int CHAR_9 = 57;
		protected const int CHAR_DOIS_PONTOS = 58;
		protected const int CHAR_PONTO_E_VIRGULA = 59;
		protected const int CHAR_MENOR_QUE = 60;
		protected const int CHAR_IGUAL = 61;
		protected const int CHAR_MAIOR_QUE = 62;
		protected const int CHAR_INTERROGACAO = 63;
		protected const int CHAR_ARROBA = 64;
		/// <summary>
		/// Uppercase letters span 65 to 90, so CHAR_A_UPPER + i gives the i-th letter; for example
		/// 65 + 25 = 90 = CHAR_Z_UPPER.
		/// </summary>
		protected const int CHAR_A_UPPER = 65;
		protected const int CHAR_B_UPPER = 66;
		protected const int CHAR_C_UPPER = 67;
		protected const int CHAR_D_UPPER = 68;
		protected const int CHAR_E_UPPER = 69;
		protected const int CHAR_F_UPPER = 70;
		protected const int CHAR_G_UPPER = 71;
		protected const int CHAR_H_UPPER = 72;
		protected const int CHAR_I_UPPER = 73;
		protected const int CHAR_J_UPPER = 74;
		protected const int CHAR_K_UPPER = 75;
		protected const int CHAR_L_UPPER = 76;
		protected const int CHAR_M_UPPER = 77;
		protected const int CHAR_N_UPPER = 78;
		protected const int CHAR_O_UPPER = 79;
		protected const int CHAR_P_UPPER = 80;
		protected const int CHAR_Q_UPPER = 81;
		protected const int CHAR_R_UPPER = 82;
		protected const int CHAR_S_UPPER = 83;
		protected const int CHAR_T_UPPER = 84;
		protected const int CHAR_U_UPPER = 85;
		protected const int CHAR_V_UPPER = 86;
		protected const int CHAR_W_UPPER = 87;
		protected const int CHAR_X_UPPER = 88;
		protected const int CHAR_Y_UPPER = 89;
		protected const int CHAR_Z_UPPER = 90;
		protected const int CHAR_ABRIR_COLCHETES = 91;
		protected const int CHAR_CONTRA_BARRAS = 92;
		protected const int CHAR_FECHAR_COLCHETES = 93;
		protected const int CHAR_ACENTO_CIRCUNFLEXO = 94;
		protected const int CHAR_UNDERLINE = 95;
		protected const int CHAR_ACENTO_AGUDO = 96;
		/// <summary>
		/// Each lowercase letter is its uppercase code plus 32; for example CHAR_A_LOWER 97 -
		/// CHAR_A_UPPER 65 = 32.
		/// </summary>
		protected const int CHAR_A_LOWER = 97;
		protected const int CHAR_B_LOWER = 98;
		protected const int CHAR_C_LOWER = 99;
		protected const int CHAR_D_LOWER = 100;
		protected const int CHAR_E_LOWER = 101;
		protected const int CHAR_F_LOWER = 102;
		protected const int CHAR_G_LOWER = 103;
		protected const int CHAR_H_LOWER = 104;
		protected const int CHAR_I_LOWER = 105;
		protected const int CHAR_J_LOWER = 106;
		protected const int CHAR_K_LOWER = 107;
		protected const int CHAR_L_LOWER = 108;
		protected const int CHAR_M_LOWER = 109;
		protected const int CHAR_N_LOWER = 110;
		protected const int CHAR_O_LOWER = 111;
		protected const int CHAR_P_LOWER = 112;
		protected const int CHAR_Q_LOWER = 113;
		protected const int CHAR_R_LOWER = 114;
		protected const int CHAR_S_LOWER = 115;
		protected const int CHAR_T_LOWER = 116;
		protected const int CHAR_U_LOWER = 117;
		protected const int CHAR_V_LOWER = 118;
		protected const int CHAR_W_LOWER = 119;
		protected const int CHAR_X_LOWER = 120;
		protected const int CHAR_Y_LOWER = 121;
		protected const int CHAR_Z_LOWER = 122;
		protected const int CHAR_ABRIR_CHAVES = 123;
		protected const int CHAR_PIPE = 124;
		protected const int CHAR_FECHAR_CHAVES = 125;
		protected const int CHAR_ACENTO_TIL = 126;
		/// <summary>
		/// CHAR_DEL, 127, is the last 7-bit ASCII code and is not printable.
		/// </summary>
		protected const int CHAR_DEL = 127;
		/// <summary>
		/// The next three values are above 127, outside ASCII, so what they print depends on the
		/// printer's active code page. Run through the class's iso-8859-1 ENCODING, each byte
		/// decodes to the char with the same number (153 gives U+0099), which may not match the
		/// glyph the printer shows for that byte.
		/// </summary>
		protected const int CHAR_O_TREMA = 153;
		protected const int CHAR_O_AGUDO = 162;
		protected const int CHAR_NEGATION_SIGN = 170;
		#endregion
	}
}
