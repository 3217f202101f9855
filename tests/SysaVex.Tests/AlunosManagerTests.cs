/*
 * Checks that AlunosManager sends school data to the right service of the in-process test server
 * that NorvirioDeTeste starts and that every EndPointManager address points at. Uploads are
 * confirmed by the file saved under the last path segment of the request, and JSON sends by the
 * body saved for that segment. These tests therefore check routes and payloads, not which base
 * address was used. The last test serves a data file that filters out the request, to check how a
 * failed reply becomes the result message.
 */
using System.Collections.Generic;
using System.Linq;
using SysaVex.Models;
using SysaVex.Services;
using Xunit;

namespace SysaVex.Tests
{
    public class AlunosManagerTests
    {
        private readonly AlunosManager alunos = new AlunosManager();

        [Fact]
        public void EnviaOsFicheirosDosAlunos()
        {
            using var norvirio = new NorvirioDeTeste();
            // A ref argument needs an already assigned variable, which an expression lambda cannot
            // declare, so all six lambdas share m; each tuple reads it straight after its own
            // call.
            string m = "";
            norvirio.ConfirmaEnvio("planos_curriculares", (p, f) => (alunos.EnviarPlanosCurriculares(p, f, ref m), m));
            norvirio.ConfirmaEnvio("turmas", (p, f) => (alunos.EnviarTurmasSalas(p, f, ref m), m));
            norvirio.ConfirmaEnvio("alunos", (p, f) => (alunos.EnviarAlunos(p, f, ref m), m));
            norvirio.ConfirmaEnvio("professores", (p, f) => (alunos.EnviarProfessores(p, f, ref m), m));
            norvirio.ConfirmaEnvio("turmas", (p, f) => (alunos.EnvioTestesFicheiro(AlunosManager.EndPoint.Turmas, p, f, ref m), m));
            norvirio.ConfirmaEnvio("professores", (p, f) => (alunos.EnvioTestesFicheiroServer2003(AlunosManager.EndPoint.Professores, p, f, ref m), m));
        }

        [Fact]
        public void EnviaOsAlunosFinalistas()
        {
            using var norvirio = new NorvirioDeTeste();
            var finalistas = new AlunosFinalistas
            {
                uo = "123456",
                ano_let = "2026",
                p_esc = new() { new() { esc = "E1", p_alns = new() { new() { cod_al_me = "A1", concluiu = "S" }, new() { cod_al_me = "A2", concluiu = "N" } } } }
            };

            // "cod_al_me":"A2" belongs to the second pupil of the nested list, so the match shows
            // that the whole nested list was serialised, in compact form and with the field names
            // unchanged.
            var resposta = norvirio.ConfirmaEnvioJSON("alunos_finalistas", "\"cod_al_me\":\"A2\"", () => alunos.SetAlunosFinalistas(finalistas, false));

            // The test server answers a JSON post with the message "name: N bytes recebidos", so
            // this prefix shows that Msg carries the server's message text.
            Assert.StartsWith("alunos_finalistas: ", resposta.Msg);
        }

        [Fact]
        public void RegistaAlunosPorObjetoEPorTextoJSON()
        {
            using var norvirio = new NorvirioDeTeste();
            var registo = new RegistoAluno { uo = "123456", ano_let = "2026", p_alns = new() { new() { cod_al_me = "A1", nome = "Rui" }, new() { cod_al_me = "A2", nome = "Eva" } } };

            norvirio.ConfirmaEnvioJSON("registo_aluno", "\"nome\":\"Eva\"", () => alunos.RegistoAluno(registo, false));

            string json = """{"uo":"123456","p_alns":[{"cod_al_me":"A3"},{"cod_al_me":"A4"}]}""";
            // The whole text is the expected substring, so the string overload must post it
            // unchanged; its body overwrites the one saved by the first send.
            norvirio.ConfirmaEnvioJSON("registo_aluno", json, () => alunos.RegistoAluno(json, false));
        }

        [Fact]
        public void MatriculaAlunosPorObjetoEPorTextoJSON()
        {
            using var norvirio = new NorvirioDeTeste();
            var aluno = new MatriculaAluno.PAln { cod_al_me = "A1", ae = 10 };
            var matricula = new MatriculaAluno { uo = "123456", p_esc = new() { new() { esc = "E1", p_alns = new() { aluno, new() { cod_al_me = "A2" } } } } };

            norvirio.ConfirmaEnvioJSON("matricula_aluno", "\"cod_al_me\":\"A2\"", () => alunos.MatriculaAluno(matricula, false));

            string json = """{"uo":"123456","p_esc":[{"esc":"E2"}]}""";
            norvirio.ConfirmaEnvioJSON("matricula_aluno", json, () => alunos.MatriculaAluno(json, false));
        }

        [Fact]
        public void EnviaAsAulasDaEscolaPorObjetoEPorTextoJSON()
        {
            using var norvirio = new NorvirioDeTeste();
            var aula = new AulasEscola.PAula { cod_dscpl = "MAT", dur_aula = 50, p_sum = new() { new() { desc_sum = "Funções" } } };
            var aulas = new AulasEscola { uo = "123456", p_esc = new() { new() { esc = "E1", p_aula = new() { aula, new() { cod_dscpl = "POR" } } } } };

            norvirio.ConfirmaEnvioJSON("aulas_escola", "\"cod_dscpl\":\"POR\"", () => alunos.AulasEscola(aulas, false));

            string json = """{"uo":"123456","p_esc":[{"esc":"E2"}]}""";
            norvirio.ConfirmaEnvioJSON("aulas_escola", json, () => alunos.AulasEscola(json, false));
        }

        [Fact]
        public void RegistoPorTextoComErroJuntaAsMensagensDaResposta()
        {
            using var norvirio = new NorvirioDeTeste();
            // When a data file is present, the server answers even a post from that file, keeping
            // only the entries whose members match the request's scalars and headers.
            norvirio.Dados("registo_aluno", """[ { "uo": "999999" } ]""");

            var resposta = alunos.RegistoAluno("""{"uo":"123456"}""", false);

            Assert.False(resposta.Success);
            // Trace: the body's uo 123456 differs from the file's 999999, so no entry is left and
            // the server replies 404 with the message Sem dados: registo_aluno. The expected text
            // is "Alunos, STATUS: " and the status description, then that message, with each line
            // ending in CRLF.
            Assert.Equal("Alunos, STATUS: Not Found\r\nSem dados: registo_aluno\r\n", resposta.Msg);
        }
    }
}
