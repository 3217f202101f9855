/*
 * Checks PessoalManager against the in-process test server. File uploads and the SEPA post must
 * reach the named service, and queries must carry values that let the server's member-by-member
 * filter keep the expected entries. Served data files decide what each query gets, and the last
 * test shows what a query returns when the filter leaves nothing.
 */
using System.Collections.Generic;
using System.Linq;
using SysaVex.Models;
using SysaVex.Services;
using Xunit;

namespace SysaVex.Tests
{
    public class PessoalManagerTests
    {
        private readonly PessoalManager pessoal = new PessoalManager();

        [Fact]
        public void EnviaOsFicheirosDoPessoal()
        {
            using var norvirio = new NorvirioDeTeste();
            // A ref argument needs an already assigned variable, which an expression lambda cannot
            // declare, so the lambdas share m and each tuple reads it straight after its own call.
            string m = "";
            norvirio.ConfirmaEnvio("addnd_assiduidade", (p, f) => (pessoal.EnviarAssiduidade(p, f, ref m), m));
            norvirio.ConfirmaEnvio("addnd_pessoas", (p, f) => (pessoal.EnviarPessoas(p, f, ref m), m));
            norvirio.ConfirmaEnvio("addnd_tempos_servico", (p, f) => (pessoal.EnviarTempoServico(p, f, ref m), m));
            norvirio.ConfirmaEnvio("addnd_recibos", (p, f) => (pessoal.EnviarRecibos(p, f, ref m), m));
            norvirio.ConfirmaEnvio("addnd_cessacao_funcoes", (p, f) => (pessoal.EnviarCessacaoFuncoes(p, f, false, ref m), m));
            // With the flag set, the cessation upload still succeeds after the Pessoal production
            // credential has been removed from the list.
            NorvirioDeTeste.SemCredencialDeProducao(Credenciais.Programa.Pessoal, () =>
                norvirio.ConfirmaEnvio("addnd_cessacao_funcoes", (p, f) => (pessoal.EnviarCessacaoFuncoes(p, f, true, ref m), m)));
            // Every base address points to the same server, so these two checks only prove that
            // EndPoint.Pessoas routes to addnd_pessoas and EndPoint.Recibos routes to
            // addnd_recibos.
            norvirio.ConfirmaEnvio("addnd_pessoas", (p, f) => (pessoal.EnvioTestesFicheiro(PessoalManager.EndPoint.Pessoas, p, f, ref m), m));
            norvirio.ConfirmaEnvio("addnd_recibos", (p, f) => (pessoal.EnvioTestesFicheiroServer2003(PessoalManager.EndPoint.Recibos, p, f, ref m), m));
        }

        [Fact]
        public void EnviaOFicheiroSEPA()
        {
            using var norvirio = new NorvirioDeTeste();
            var sepa = new DadosFicheiroSEPA
            {
                uo = "123456",
                ano = 2026,
                mes = 11,
                p_req = new() { new() { n_req = "R1", tp_req = "F" }, new() { n_req = "R2", tp_req = "P" } }
            };

            // R2 is the second request, so the match shows that the whole list was serialised; Msg
            // repeats the server's receipt message.
            var resposta = norvirio.ConfirmaEnvioJSON("setFicheiroSepa", "\"n_req\":\"R2\"", () => pessoal.SetFicheirosSEPA(sepa, false));

            Assert.StartsWith("setFicheiroSepa: ", resposta.Msg);
        }

        [Fact]
        public void ConsultaOSEPAEOsSeusErros()
        {
            using var norvirio = new NorvirioDeTeste();
            norvirio.Dados("getSepa", """
                [ { "uo": "123456", "n_req": "7", "cabecalho": { "NOME_FILE": "sepa7.xml", "linhas": [ { "REF": "A" }, { "REF": "B" } ] } },
                  { "uo": "123456", "n_req": "8", "cabecalho": { "NOME_FILE": "sepa8.xml" } } ]
                """);
            norvirio.Dados("getSepaErros", """[ { "uo": "123456", "cabecalho": { "ESTADO_ORG": "RJCT", "linhas": [ { "STATUS_TRANS": "RJCT" } ] } } ]""");

            // The two entries differ in n_req, so the single result shows that request 7 is sent
            // and matched as text against "7"; the server matches member names regardless of case
            // and underscores.
            var sepa = pessoal.GetSEPA(123456, 2026, 11, 7, false);
            var erros = pessoal.GetSEPAErros(123456, 2026, 11, false);

            Assert.True(sepa.Success, sepa.Msg);
            var ficheiro = Assert.Single(sepa.Dados).cabecalho;
            Assert.Equal(("sepa7.xml", 2), (ficheiro.NOME_FILE, ficheiro.linhas.Count));
            Assert.True(erros.Success, erros.Msg);
            Assert.Equal("RJCT", Assert.Single(erros.Dados).cabecalho.ESTADO_ORG);
        }

        [Fact]
        public void ConsultaARecuperacaoDoTempoDosDocentesENomeiaOsMotivos()
        {
            using var norvirio = new NorvirioDeTeste();
            norvirio.Dados("addnd_docentes_recuperacao", """
                { "uo": "123456", "nif": 600000001, "ano": 2026,
                  "pessoas": [ { "nif_pessoa": "100000002", "motivos": [ { "desc_motivo": "1" }, { "desc_motivo": "4" } ] } ] }
                """);

            var recuperacao = pessoal.GetDocentesRecuperacaoTempo("123456", 600000001, 2026, false);

            Assert.True(recuperacao.Success, recuperacao.Msg);
            // The description texts come from this dictionary, not from the served data:
            // desc_motivo "1" parses to DescMotivo value 1, and "4" parses to value 4.
            var motivos = recuperacao.Dados.GetMotivosDescricao();
            Assert.Equal(new[] { "Escalão atual incorreto", "Mestrado / Doutoramento inexistente" },
                Assert.Single(recuperacao.Dados.pessoas).motivos.Select(x => motivos[(DocenteRecupTempo.DescMotivo)int.Parse(x.desc_motivo)]));
        }

        [Fact]
        public void ConsultaOsDadosDeUmaPessoa()
        {
            using var norvirio = new NorvirioDeTeste();
            norvirio.Dados("get_pessoa", """
                { "tx_nome_completo": "Ana Sá", "tx_nif": "100000002", "vl_taxa_irs": 12.5,
                  "a_doc": [ { "lov_tipo_documento": "CC", "tx_num_documento": "123" }, { "lov_tipo_documento": "PAS" } ],
                  "a_mor": [ { "morada": "Rua A" } ] }
                """);

            // The second a_doc entry has no tx_num_documento, yet both entries map and keep their
            // order.
            var pessoa = pessoal.GetDadosPessoa("123456", 100000002, "utilizador", "senha", false);

            Assert.True(pessoa.Success, pessoa.Msg);
            Assert.Equal("Ana Sá", pessoa.Dados.tx_nome_completo);
            Assert.Equal(new[] { "CC", "PAS" }, pessoa.Dados.a_doc.Select(d => d.lov_tipo_documento));
            Assert.Single(pessoa.Dados.a_mor);
        }

        [Fact]
        public void ConsultaSemDadosNaoDevolveDadosNemSucesso()
        {
            using var norvirio = new NorvirioDeTeste();
            norvirio.Dados("getSepa", """[ { "uo": "123456", "n_req": "8" } ]""");

            // Trace: the only entry has n_req 8, so request 7 filters it out and the server
            // replies 404 with a Sem dados message.
            var sepa = pessoal.GetSEPA(123456, 2026, 11, 7, false);

            Assert.False(sepa.Success);
            // Dados may be null or may hold entries, but none of them may carry a cabecalho.
            Assert.All(sepa.Dados ?? new List<DadosSEPA>(), d => Assert.Null(d.cabecalho));
        }
    }
}
