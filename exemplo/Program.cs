// Exemplo: aponta o SysaVex para o endereço dado, envia um ficheiro de movimentos e consulta as disponibilidades.
using System;
using System.IO;
using SysaVex.Models;
using SysaVex.Services;

// Takes a server address and a movements file from the command line, points the five base URL
// settings at that address, then uploads the file and queries availabilities through one
// ContabilidadeManager.
string url = args[0];
EndPointManager.BaseUrlProducao = url;
EndPointManager.BaseUrlProducao_Old = url;
EndPointManager.BaseUrlTestes = url;
EndPointManager.BaseUrlTestesNew = url;
EndPointManager.BaseUrlInvovar = url;

var contabilidade = new ContabilidadeManager();
// A relative path resolves against the current working directory, and the bare file name is passed
// separately.
string ficheiro = Path.GetFullPath(args[1]);
bool enviado = contabilidade.EnviarMovimentos(ficheiro, Path.GetFileName(ficheiro), out string msg);
Console.WriteLine("Envio dos movimentos: " + (enviado ? "aceite" : "recusado") + Environment.NewLine + msg);

var resultado = contabilidade.GetDisponibilidades("123456", 2026, 11, 600000001, ModuloDisponibilidades.TODOS, false);
// On failure the program prints the message and exits without reading Dados.
if (!resultado.Success)
{
    Console.WriteLine("Sem disponibilidades: " + resultado.Msg);
    return;
}
Console.WriteLine("Disponibilidades da UO " + resultado.Dados.uo + ", " + resultado.Dados.mes + "/" + resultado.Dados.ano + ":");
foreach (Disponibilidade d in resultado.Dados.disponibilidades)
    Console.WriteLine("  " + d.modulo + " " + d.apoio + ": pessoal " + d.disponibilidade_pessoal + ", funcionamento " + d.disponibilidade_funcionamento);
