using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using SysaVex.Models;
using SysaVex.Services;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SysaVex.Tests
{
    /// <summary>
    /// O substituto dos serviços norvirio no próprio processo, numa pasta temporária, com todos os endereços do EndPointManager apontados para ele
    /// </summary>
    public sealed class NorvirioDeTeste : IDisposable
    {
        /// <summary>
        /// Each instance gets a new temporary folder, which Dispose deletes with its contents.
        /// </summary>
        public readonly string Pasta = Directory.CreateTempSubdirectory("norvirio").FullName;
        public readonly string Url;
        private readonly WebApplication app;

        public NorvirioDeTeste()
        {
            // Port 0 lets the system pick a free port. The bound address is read from app.Urls
            // after Start.
            app = ServidorNorvirio.Servidor.Construir(new[] { "--urls", "http://127.0.0.1:0", "--dados", Pasta, "--Logging:LogLevel:Default", "Warning" });
            app.Start();
            // The trailing slash lets service names be appended to the base.
            Url = app.Urls.First() + "/";
            // These are static, which is why the assembly disables test parallelization. Each
            // instance overwrites them.
            EndPointManager.BaseUrlProducao = Url;
            EndPointManager.BaseUrlProducao_Old = Url;
            EndPointManager.BaseUrlTestes = Url;
            EndPointManager.BaseUrlTestesNew = Url;
            EndPointManager.BaseUrlInvovar = Url;
        }

        public void Dados(string servico, string json)
        {
            File.WriteAllText(Path.Combine(Pasta, servico + ".json"), json);
        }

        public string Recebido(params string[] caminho)
        {
            return File.ReadAllText(Path.Combine(Pasta, "recebidos", Path.Combine(caminho)));
        }

        /// <summary>
        /// Envia um ficheiro pequeno e confirma que o substituto o recebeu no serviço indicado
        /// </summary>
        public void ConfirmaEnvio(string servico, Func<string, string, (bool, string)> enviar)
        {
            // Do not call Dados for this service first: with <service>.json present, the stub
            // answers from it and stores nothing.
            string nome = servico + ".csv";
            string conteudo = "1;" + servico;
            File.WriteAllText(Path.Combine(Pasta, nome), conteudo);

            var (enviado, msg) = enviar(Path.Combine(Pasta, nome), nome);

            Assert.True(enviado, msg);
            // Length counts chars, which equals the byte count the stub reports only because the
            // content is ASCII: "1;movimentos" is 12 chars and 12 bytes.
            Assert.Contains(nome + ": " + conteudo.Length + " bytes recebidos", msg);
            // The stub saves uploads as recebidos/<service>/<sent file name>, so the client must
            // send the name it was given.
            Assert.Equal(conteudo, Recebido(servico, nome));
        }

        /// <summary>
        /// Envia dados em JSON e confirma que o substituto recebeu o corpo no serviço indicado
        /// </summary>
        public Resultado<T> ConfirmaEnvioJSON<T>(string servico, string esperado, Func<Resultado<T>> enviar)
        {
            var resposta = enviar();

            Assert.True(resposta.Success, resposta.Msg);
            // The stub overwrites <service>.json on each JSON post, so this checks only the latest
            // body.
            Assert.Contains(esperado, Recebido(servico + ".json"));
            return resposta;
        }

        /// <summary>
        /// Corre a ação sem a credencial de produção do programa e repõe-na no fim
        /// </summary>
        public static void SemCredencialDeProducao(Credenciais.Programa programa, Action acao)
        {
            var lista = CredentialManager.GetListaCredenciais();
            var producao = CredentialManager.GetCredencialPrograma(programa);
            lista.Remove(producao);
            try
            {
                acao();
            }
            finally
            {
                // The credential is put back even when the action throws, so later tests still
                // find it.
                lista.Add(producao);
            }
        }

        public void Dispose()
        {
            // The server is stopped before the folder is deleted, so nothing is still writing into
            // it.
            app.StopAsync().GetAwaiter().GetResult();
            Directory.Delete(Pasta, true);
        }
    }
}
