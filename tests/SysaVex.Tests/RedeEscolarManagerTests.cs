/*
 * Tests RedeEscolarManager against canned JSON that each test registers on a NorvirioDeTeste under
 * an operation name such as getUo, then checks how the manager lists, filters and reports empty
 * results. The NorvirioDeTeste is created in a using declaration, so it is disposed when each test
 * method ends.
 */
using System.Linq;
using SysaVex.Models;
using SysaVex.Services;
using Xunit;

namespace SysaVex.Tests
{
    public class RedeEscolarManagerTests
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets its own manager.
        /// </summary>
        private readonly RedeEscolarManager rede = new RedeEscolarManager();

        [Fact]
        public void ListaAsUnidadesOrganicasSimplificadoComCODDSROpcional()
        {
            using var norvirio = new NorvirioDeTeste();
            norvirio.Dados("getUo", """[ { "COD_AGRUPAMENTO": "1", "CODDSR": "N" }, { "COD_AGRUPAMENTO": "2", "CODDSR": "C" }, { "COD_AGRUPAMENTO": "3", "CODDSR": "N" } ]""");
            string msg = "";

            Assert.Equal(new[] { "1", "2", "3" }, rede.ConsultaUnidadesOrganicasSimplificado(true, ref msg).Select(u => u.COD_AGRUPAMENTO));
            // Filtering by CODDSR "N" keeps records 1 and 3 and drops 2, whose CODDSR is "C".
            Assert.Equal(new[] { "1", "3" }, rede.ConsultaUnidadesOrganicasSimplificado(false, ref msg, "N").Select(u => u.COD_AGRUPAMENTO));
        }

        [Fact]
        public void ListaAsUnidadesOrganicasDetalhadoComUnidadeOpcional()
        {
            using var norvirio = new NorvirioDeTeste();
            norvirio.Dados("getUoDet", """[ { "COD_UO": "150", "CODUOME": "150", "NOME": "AE Norte" }, { "COD_UO": "160", "CODUOME": "160", "NOME": "AE Sul" } ]""");
            string msg = "";

            Assert.Equal(new[] { "AE Norte", "AE Sul" }, rede.ConsultaUnidadesOrganicasDetalhado(true, ref msg).Select(u => u.NOME));
            // Passing unit 160 leaves only the record whose COD_UO is 160, so Assert.Single
            // succeeds.
            Assert.Equal("AE Sul", Assert.Single(rede.ConsultaUnidadesOrganicasDetalhado(true, ref msg, 160)).NOME);
        }

        [Fact]
        public void DaAInformacaoDetalhadaDasEscolasDeUmaUnidade()
        {
            using var norvirio = new NorvirioDeTeste();
            norvirio.Dados("getEscolasDet", """
                [ { "COD_UO": "150", "CODESCME": "1501", "NOME": "EB Norte" }, { "COD_UO": "150", "CODESCME": "1502", "NOME": "ES Norte" },
                  { "COD_UO": "160", "CODESCME": "1601", "NOME": "EB Sul" } ]
                """);
            string msg = "";

            // Of the three records, only the two with COD_UO 150 come back, in input order.
            var escolas = rede.ConsultaInformacaoDetalhadaEscolas(true, 150, ref msg);

            Assert.Equal(new[] { "1501", "1502" }, escolas.Select(e => e.CODESCME));
        }

        [Fact]
        public void DaAInformacaoDetalhadaDasEscolasPorFiltro()
        {
            using var norvirio = new NorvirioDeTeste();
            norvirio.Dados("getEscolasDetBody", """
                [ { "CODESCME": "1501", "LOCALIDADE": "Braga" }, { "CODESCME": "1502", "LOCALIDADE": "Porto" }, { "CODESCME": "1503", "LOCALIDADE": "Braga" } ]
                """);

            var escolas = rede.GetInformacaoDetalhadaEscolas(new FiltroDetEscola { filtros = new Filtros { localidade = "Braga" } }, false);

            // Success is asserted first, with Msg as the failure text, so a failed query reports
            // the service message.
            Assert.True(escolas.Success, escolas.Msg);
            // The localidade "Braga" filter keeps 1501 and 1503 and drops Porto's 1502.
            Assert.Equal(new[] { "1501", "1503" }, escolas.Dados.Select(e => e.CODESCME));
        }

        [Fact]
        public void ConsultaSemDadosDevolveNuloComAMensagemDoServico()
        {
            using var norvirio = new NorvirioDeTeste();
            norvirio.Dados("getUo", """[ { "COD_AGRUPAMENTO": "1", "CODDSR": "N" } ]""");
            string msg = "";

            // No record has CODDSR "S", so the result is null rather than an empty list, and msg
            // receives the service's text.
            Assert.Null(rede.ConsultaUnidadesOrganicasSimplificado(true, ref msg, "S"));
            Assert.Contains("Sem dados: getUo", msg);
        }
    }
}
