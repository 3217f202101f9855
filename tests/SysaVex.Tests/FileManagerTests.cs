/*
 * Checks FileManager behaviour that the managers rely on: moving on when the first address does
 * not answer, rejecting an empty endpoint, refusing to send without a credential, and reading
 * replies wrapped in a JSON string.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SysaVex.Models;
using SysaVex.Services;
using Xunit;

namespace SysaVex.Tests
{
    public class FileManagerTests
    {
        /// <summary>
        /// A loopback address on port 1, where these tests expect no service to answer.
        /// </summary>
        private const string SemServico = "http://127.0.0.1:1/";

        [Fact]
        public void SemRespostaDoPrimeiroEnderecoSegueARotaInovar()
        {
            using var norvirio = new NorvirioDeTeste();
            norvirio.Dados("getSepaErros", """[ { "cabecalho": { "ESTADO_ORG": "ACCP" } } ]""");
            // Only BaseUrlProducao_Old and BaseUrlInvovar still reach the test server, so the
            // successes below show that the calls go on to one of those when the first address
            // fails. The next NorvirioDeTeste resets all five addresses.
            EndPointManager.BaseUrlProducao = SemServico;
            EndPointManager.BaseUrlTestes = SemServico;
            EndPointManager.BaseUrlTestesNew = SemServico;
            var contabilidade = new ContabilidadeManager();

            norvirio.ConfirmaEnvio("movimentos", (p, f) => (contabilidade.EnviarMovimentos(p, f, out string m), m));
            norvirio.ConfirmaEnvio("bal_financeiro", (p, f) => (contabilidade.EnvioTestesFicheiro(ContabilidadeManager.EndPoint.BalFinanceiro, p, f, out string m), m));
            var erros = new PessoalManager().GetSEPAErros(123456, 2026, 11, true);
            Assert.Equal("ACCP", Assert.Single(erros.Dados).cabecalho.ESTADO_ORG);
        }

        [Fact]
        public void EnvioSemEndPointPelaRotaServer2003EUrlInvalido()
        {
            var credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade);

            // The file does not exist and nothing listens on SemServico, yet the expected message
            // is about the URL, so the empty endpoint is the error reported.
            bool enviado = new FileManager().EnviarFicheiro(SemServico, "", credenciais, "nenhum.csv", "nenhum.csv", true, out string msg);

            Assert.False(enviado);
            Assert.StartsWith("Url inválido", msg);
        }

        [Fact]
        public void ProgramaSemCredencialNaoEnviaNada()
        {
            using var norvirio = new NorvirioDeTeste();
            NorvirioDeTeste.SemCredencialDeProducao(Credenciais.Programa.Contabilidade, () =>
            {
                bool enviado = new ContabilidadeManager().EnviarMovimentos(Path.Combine(norvirio.Pasta, "movimentos.csv"), "movimentos.csv", out string msg);

                Assert.False(enviado);
                Assert.Equal("As credenciais são inválidas", msg);
                // The server creates recebidos on any upload, so its absence shows that nothing
                // was sent.
                Assert.False(Directory.Exists(Path.Combine(norvirio.Pasta, "recebidos")));
            });
        }

        [Fact]
        public void DesserializaARespostaEntreAspasEBarrasDaRotaServer2003()
        {
            // A JSON string holding the escaped reply object; both helpers must unwrap it before
            // mapping.
            string conteudo = "\"{\\\"ws_id\\\":7,\\\"ws_name\\\":\\\"movimentos\\\",\\\"messages\\\":[{\\\"cod_msg\\\":\\\"0\\\",\\\"msg\\\":\\\"ok\\\"}]}\"";

            var resposta = Utils.Deserialize(new RestSharp.RestResponse(), conteudo);
            var lista = Utils.DeserializeObj<List<Disponibilidade>>(new RestSharp.RestResponse(), "\"[{\\\"apoio\\\":\\\"ASE\\\"},{\\\"apoio\\\":\\\"CTE\\\"}]\"");

            Assert.Equal((7, "movimentos", "ok"), (resposta.ws_id, resposta.ws_name, Assert.Single(resposta.messages).msg));
            Assert.Equal(new[] { "ASE", "CTE" }, lista.Select(d => d.apoio));
        }
    }
}
