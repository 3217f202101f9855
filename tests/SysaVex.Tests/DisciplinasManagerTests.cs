/*
 * Checks DisciplinasManager's static discipline list, first with a list set directly and then with
 * one loaded from the test server. Because the list is shared static state, each test sets it
 * before using it. The assembly-wide setting in NorvirioDeTeste.cs stops tests from running in
 * parallel.
 */
using System.Collections.Generic;
using System.Linq;
using MilaLia.Core.Shared;
using SysaVex.Models;
using SysaVex.Services;
using Xunit;

namespace SysaVex.Tests
{
    public class DisciplinasManagerTests
    {
        private static Disciplina NovaDisciplina(string cod, string descricao, string tipoEnsino, string codMisi)
        {
            return new Disciplina
            {
                cod_disciplina = cod,
                des_disciplina = descricao,
                tipo_ensino = tipoEnsino,
                ano_escolar = "10",
                misi = new List<Disciplina.Misi> { new Disciplina.Misi { cod_disc_misi = codMisi } }
            };
        }

        [Fact]
        public void ProcuraIgnoraAcentosECaixaEDistingueRegularDeProfissional()
        {
            var matematica = NovaDisciplina("MAT", "Matemática A", "Regular", "100");
            var ufcd = NovaDisciplina("UFCD0349", "Ambiente, segurança", "Profissional", "100");
            DisciplinasManager.SetListaDisciplinas(new List<Disciplina> { matematica, ufcd });

            // Accents and case are ignored on both sides: matemÁtica finds Matemática A, and
            // SEGURANCA finds segurança.
            Assert.Equal(new[] { matematica }, DisciplinasManager.SearchDisciplina("matemÁtica"));
            Assert.Equal(new[] { ufcd }, DisciplinasManager.SearchDisciplina("SEGURANCA"));
            // Both entries share MISI code 100 and year 10, so the AppItem value alone decides
            // which one is returned.
            Assert.Same(matematica, DisciplinasManager.GetDisciplina("100", "10", AppItem.Regular));
            Assert.Same(ufcd, DisciplinasManager.GetDisciplina("100", "10", AppItem.Profissional));
        }

        [Fact]
        public void CarregaAsDisciplinasDoServicoEProcuraPorModuloEUFCD()
        {
            using var norvirio = new NorvirioDeTeste();
            // With no get_disciplinas data file, the server has nothing to give, and the lookups
            // return null or empty instead of throwing.
            DisciplinasManager.SetListaDisciplinas(null);
            Assert.Null(DisciplinasManager.GetDisciplina("mat"));
            Assert.Empty(DisciplinasManager.SearchDisciplina("mat"));

            norvirio.Dados("get_disciplinas", """
                [ { "tipo_ensino": "Profissional", "cod_disciplina": "UFCD0349", "des_disciplina": "Ambiente", "ano_escolar": "10", "misi": [] },
                  { "tipo_ensino": "Regular", "cod_disciplina": "MAT", "des_disciplina": "Matemática", "ano_escolar": "10", "misi": [] } ]
                """);
            // The list is set to null again after the file is written; the lookups that follow see
            // both served entries in served order and match the code mat against MAT.
            DisciplinasManager.SetListaDisciplinas(null);

            Assert.Equal(new[] { "UFCD0349", "MAT" }, DisciplinasManager.GetListaDisciplinas().Select(d => d.cod_disciplina));
            Assert.Equal("Matemática", DisciplinasManager.GetDisciplina("mat").des_disciplina);
            Assert.Equal("Ambiente", Assert.Single(DisciplinasManager.SearchUFCD("UFCD0349")).des_disciplina);
        }
    }
}
