/*
 * Checks ContabilidadeManager against the in-process test server. Uploads and JSON posts must
 * reach the service named by the last path segment, and queries must carry the parameters that let
 * the server's filter keep the expected entries. The server keeps an array entry, or returns an
 * object, only when each top-level member has no request scalar or header of the same name (case
 * and underscores ignored), has an empty one, or has one with the same text; otherwise it replies
 * 404. Several tests therefore show which values a request sends by serving entries that differ in
 * just one member.
 */
using System.Linq;
using SysaVex.Models;
using SysaVex.Services;
using Xunit;

namespace SysaVex.Tests
{
    public class ContabilidadeManagerTests
    {
        private readonly ContabilidadeManager contabilidade = new ContabilidadeManager();

        /// <summary>
        /// Served as a single object, so only its top-level members, such as modulo ACD, can be
        /// matched; the entries of the disponibilidades array are never filtered.
        /// </summary>
        private const string Disponibilidades = """
            { "uo": "123456", "nif": 600000001, "ano": 2026, "mes": 11, "modulo": "ACD",
              "disponibilidades": [ { "id_disponibilidade": 1, "modulo": "ACD", "apoio": "ASE", "disponibilidade_funcionamento": 2750.5 },
                                    { "id_disponibilidade": 2, "modulo": "ACD", "apoio": "Transportes", "disponibilidade_funcionamento": 980.25 } ] }
            """;

        [Fact]
        public void EnviaOsFicheirosDeProducao()
        {
            using var norvirio = new NorvirioDeTeste();
            // Unlike the ref arguments in the other manager tests, an out argument can be declared
            // inside each lambda.
            norvirio.ConfirmaEnvio("requisicao_fundos", (p, f) => (contabilidade.EnviarRequisicaoFundos(p, f, out string m), m));
            norvirio.ConfirmaEnvio("guias_deposito", (p, f) => (contabilidade.EnviarGuiasDeposito(p, f, out string m), m));
            norvirio.ConfirmaEnvio("obrigacoes_por_pagar", (p, f) => (contabilidade.EnviarObrigacoesPorPagar(p, f, out string m), m));
            norvirio.ConfirmaEnvio("receitas_liq_p_cobrar", (p, f) => (contabilidade.EnviarRecLiqCobrar(p, f, out string m), m));
            norvirio.ConfirmaEnvio("pagamentos_atraso", (p, f) => (contabilidade.EnviarPagamentosAtraso(p, f, out string m), m));
            norvirio.ConfirmaEnvio("fundos_disponiveis", (p, f) => (contabilidade.EnviarFundosDisponiveis(p, f, out string m), m));
            norvirio.ConfirmaEnvio("bal_orcamental", (p, f) => (contabilidade.EnviarBalOrcamental(p, f, out string m), m));
            norvirio.ConfirmaEnvio("bal_financeiro", (p, f) => (contabilidade.EnviarBalFinanceiro(p, f, out string m), m));
            norvirio.ConfirmaEnvio("bal_analitico", (p, f) => (contabilidade.EnviarBalAnalitico(p, f, out string m), m));
            norvirio.ConfirmaEnvio("movimentos", (p, f) => (contabilidade.EnviarMovimentos(p, f, out string m), m));
            norvirio.ConfirmaEnvio("requisicao_fundos_det", (p, f) => (contabilidade.EnviarRequisicaoFundosDetalhes(p, f, out string m), m));
        }

        [Fact]
        public void EnviaUmFicheiroParaOServicoDeTestes()
        {
            using var norvirio = new NorvirioDeTeste();
            // Every base address points to the same server, so these checks prove the route that
            // each EndPoint value chooses, not which address was used.
            norvirio.ConfirmaEnvio("movimentos", (p, f) => (contabilidade.EnvioTestesFicheiro(ContabilidadeManager.EndPoint.Movimentos, p, f, out string m), m));
            norvirio.ConfirmaEnvio("bal_analitico", (p, f) => (contabilidade.EnvioTestesFicheiroServer2003(ContabilidadeManager.EndPoint.BalAnalitico, p, f, out string m), m));
        }

        [Fact]
        public void EnviaAPropostaDeOrcamentoEOAuxiliar()
        {
            using var norvirio = new NorvirioDeTeste();
            // Each upload to the same service replaces the saved file, so every check sees its own
            // send.
            norvirio.ConfirmaEnvio("setPropostaOrcamento", (p, f) => (contabilidade.EnvioPropostaOrcamento(p, f, out string m), m));
            norvirio.ConfirmaEnvio("setPropostaOrcamento", (p, f) => (contabilidade.EnvioTestesPropostaOrcamento(p, f, out string m), m));
            norvirio.ConfirmaEnvio("setPropostaOrcamento", (p, f) => (contabilidade.EnvioTestesPropostaOrcamentoServer2003(p, f, out string m), m));
            norvirio.ConfirmaEnvio("setPropostaOrcamentoAux", (p, f) => (contabilidade.EnvioPropostaOrcamentoAuxiliar(p, f, out string m), m));
            norvirio.ConfirmaEnvio("setPropostaOrcamentoAux", (p, f) => (contabilidade.EnvioTestesPropostaOrcamentoAuxiliar(p, f, out string m), m));
        }

        [Fact]
        public void ConsultaOOrcamentoAtribuidoDaUO()
        {
            using var norvirio = new NorvirioDeTeste();
            norvirio.Dados("getOrcamentoAtribuido", """
                [ { "ANO": "2026", "UO": "123456", "O_LINHAS": [ { "FOFI": "311", "ATRIB": 1000.5 }, { "FOFI": "513", "ATRIB": 20 } ] },
                  { "ANO": "2026", "UO": "654321", "O_LINHAS": [] } ]
                """);

            // Only UO tells the two entries apart, so Assert.Single shows that the request sends
            // uo as 123456. A text ANO of "2026" also matches a numeric 2026, because numbers are
            // compared by their JSON text.
            var orcamento = contabilidade.ConsultaOrcamentoAtribuido(2026, "123456", true, out string msg);

            var unico = Assert.Single(orcamento);
            Assert.Equal("123456", unico.UO);
            Assert.Equal(new[] { 1000.5, 20 }, unico.O_LINHAS.Select(l => l.ATRIB));
        }

        [Fact]
        public void PedeExcepcaoAoFechoDoMes()
        {
            using var norvirio = new NorvirioDeTeste();
            norvirio.Dados("getExcecaoEncerramento", """
                [ { "COD_UO": "123456", "NIF": "600000001", "ANO": "2026", "MES": "11", "TIPO": "REQ", "SUBTIPO": "FUN", "DATA": "2026-12-05" },
                  { "COD_UO": "123456", "NIF": "600000001", "ANO": "2026", "MES": "10", "TIPO": "REQ", "SUBTIPO": "FUN", "DATA": "2026-11-05" } ]
                """);

            // The two entries differ only in MES, so the single result dated 2026-12-05 shows that
            // month 11 goes out with the text 11.
            var resposta = contabilidade.PedidoExcepcaoFechoMes(123456, "600000001", 2026, 11, "REQ", "FUN", out string msg);

            Assert.Equal("2026-12-05", Assert.Single(resposta).DATA);
        }

        [Fact]
        public void ConsultaAsRequisicoesPagasDoMesComDoisDigitos()
        {
            using var norvirio = new NorvirioDeTeste();
            norvirio.Dados("getReqPagas", """{ "UO": "123456", "Ano": "2026", "Mes": "03", "RequisiçõesPagas": [ { "NReq": "7" }, { "NReq": "8" } ] }""");

            // The served object has Mes "03", so it comes back only if the month sent, if any,
            // reads exactly "03"; month 3 sent as "3" would get 404.
            var pagas = contabilidade.GetRequisicoesPagas("123456", 2026, 3, "600000001", out string msg);

            Assert.Equal(new[] { "7", "8" }, pagas.RequisiçõesPagas.Select(r => r.NReq));
        }

        [Fact]
        public void ConsultaOsPedidosDeCompromissoComESemSincronizacaoCompleta()
        {
            using var norvirio = new NorvirioDeTeste();
            norvirio.Dados("getPedidosCompromissoEscola", """
                { "id_ano_letivo": 2026, "nif": 600000001, "cod_uo": "123456",
                  "Pedidos": [ { "id_pedido": "P1", "valor": 12.5 }, { "id_pedido": "P2", "valor": 3 } ] }
                """);

            // The server ignores query strings, so both flag values must reach a route ending in
            // getPedidosCompromissoEscola, with year, NIF and UO values that match or are absent.
            foreach (bool completa in new[] { false, true })
            {
                var pedidos = contabilidade.GetPedidosCompromissos("123456", "2026", "600000001", false, completa);

                Assert.True(pedidos.Success, pedidos.Msg);
                Assert.Equal(new[] { "P1", "P2" }, pedidos.Dados.Pedidos.Select(p => p.id_pedido));
            }
        }

        [Fact]
        public void EnviaOsCompromissos()
        {
            using var norvirio = new NorvirioDeTeste();
            var compromissos = new EnvioCompromisso
            {
                id_ano_letivo = 2026,
                cod_uo = "123456",
                compromissos = new() { new() { id_pedido = "P1", num_compromisso = "C-1" }, new() { id_pedido = "P2", num_compromisso = "C-2" } }
            };

            // No data file exists yet, so the server stores the body and replies with its receipt
            // message, which Msg repeats.
            var resposta = norvirio.ConfirmaEnvioJSON("setNumeroCompromissoUO", "\"num_compromisso\":\"C-2\"",
                () => contabilidade.EnvioCompromissos("123456", "2026", "600000001", compromissos, false));

            Assert.StartsWith("setNumeroCompromissoUO: ", resposta.Msg);

            // Now the service has data, so the post is answered from the file: a JSON string
            // holding the escaped reply object, returned unfiltered because it is not an object.
            norvirio.Dados("setNumeroCompromissoUO", """ "{\"ws_id\":9,\"messages\":[{\"cod_msg\":\"0\",\"msg\":\"aceite\"}]}" """);
            var entreAspas = contabilidade.EnvioCompromissos("123456", "2026", "600000001", compromissos, false);
            // The manager must unwrap the quoted reply and read its messages, which gives success
            // and the one message text.
            Assert.Equal((true, "aceite"), (entreAspas.Success, entreAspas.Msg));
        }

        [Fact]
        public void EnviaAReconciliacaoBancaria()
        {
            using var norvirio = new NorvirioDeTeste();
            var reconciliacao = new ReconcBancaria
            {
                uo = "123456",
                ano = 2026,
                periodo = 11,
                linhas = new() { new() { banco = "CGD", saldo_banco = 10.5 }, new() { banco = "BPI", saldo_banco = 2 } }
            };

            var resposta = norvirio.ConfirmaEnvioJSON("reconciliacao_bancaria", "\"banco\":\"BPI\"", () => contabilidade.EnviaReconciliacaoBancaria(reconciliacao, false));

            Assert.StartsWith("reconciliacao_bancaria: ", resposta.Msg);

            // With the flag set, the send still succeeds after the Contabilidade production
            // credential has been removed from the list, and the new body replaces the first.
            NorvirioDeTeste.SemCredencialDeProducao(Credenciais.Programa.Contabilidade, () =>
                norvirio.ConfirmaEnvioJSON("reconciliacao_bancaria", "\"banco\":\"CGD\"", () => contabilidade.EnviaReconciliacaoBancaria(reconciliacao, true)));
        }

        [Fact]
        public void ConsultaUmDocumentoDeReceita()
        {
            using var norvirio = new NorvirioDeTeste();
            norvirio.Dados("get_doc_receita", """
                { "uo": "123456", "nif": 600000001, "ano": 2026,
                  "guias": [ { "n_doc": "GR-1", "duc": { "val_pag": 40.5 } }, { "n_doc": "GR-2", "duc": { "val_pag": 9 } } ] }
                """);

            // Nested arrays are never filtered, so both guias come back although only one document
            // number is asked for; the test checks the nested duc values, not the selection.
            var documento = contabilidade.GetDocumentoReceita("123456", 2026, 600000001, "GR-1");

            Assert.True(documento.Success, documento.Msg);
            Assert.Equal(new[] { 40.5, 9 }, documento.Dados.guias.Select(g => g.duc.val_pag));
        }

        [Fact]
        public void ConsultaAsDisponibilidades()
        {
            using var norvirio = new NorvirioDeTeste();
            norvirio.Dados("get_disponibilidades", Disponibilidades);

            var resultado = contabilidade.GetDisponibilidades("123456", 2026, 11, 600000001, ModuloDisponibilidades.ACD, false);

            Assert.True(resultado.Success, resultado.Msg);
            Assert.Equal(new[] { "ASE", "Transportes" }, resultado.Dados.disponibilidades.Select(d => d.apoio));
        }

        [Fact]
        public void DisponibilidadesERedesPedeACDETodosNaoFiltraOModulo()
        {
            using var norvirio = new NorvirioDeTeste();
            norvirio.Dados("get_disponibilidades", Disponibilidades);

            Assert.True(contabilidade.GetDisponibilidades("123456", 2026, 11, 600000001, ModuloDisponibilidades.ERedes, false).Success);
            Assert.True(contabilidade.GetDisponibilidades("123456", 2026, 11, 600000001, ModuloDisponibilidades.TODOS, false).Success);
            Assert.False(contabilidade.GetDisponibilidades("123456", 2026, 11, 600000001, ModuloDisponibilidades.DE, false).Success);
        }
    }
}
