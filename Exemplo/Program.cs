using System;
using ImpressaoPririro.Interfaces;
using ImpressaoPririro.Modelos;

// Exemplo: imprime um recibo curto no modelo e na porta indicados.
// Uso: Exemplo <2800TH|2100TH|4200TH|4000TH> <porta> [texto]
if (args.Length < 2)
{
    Console.Error.WriteLine("Uso: Exemplo <2800TH|2100TH|4200TH|4000TH> <porta> [texto]");
    return 2;
}
string texto = args.Length > 2 ? args[2] : "Recibo de exemplo";

try
{
    using IPririro impressora = args[0] switch
    {
        "2800TH" => new Pririro_2800TH(args[1]),
        "2100TH" => new Pririro_2100TH(args[1]),
        "4200TH" => new Pririro_4200TH(args[1]),
        "4000TH" => new Pririro_4000TH(args[1]),
        _ => throw new ArgumentException("Modelo desconhecido: " + args[0]),
    };
    impressora.Imprimir(impressora.Centralizado(impressora.Negrito(texto))
        + impressora.InserirQuebraDeLinha(1)
        + texto + impressora.InserirQuebraDeLinha(1)
        + impressora.MontarQRCode_Centralizado(texto)
        // "{B" escolhe o conjunto B do Code128.
        + impressora.MontarCod128("{B" + texto)
        + impressora.InserirQuebraDeLinha(5)
        + impressora.AtivarGuilhotina());
    return 0;
}
catch (Exception erro)
{
    Console.Error.WriteLine(erro.Message);
    return 1;
}
