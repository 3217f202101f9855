using System.Collections.Generic;
using System.Linq;

namespace SysaVex.Services
{
    public class AlunosManager
    {
        public bool EnviarPlanosCurriculares(string Path, string FileName, ref string Msg)
        {
            FileManager f = new FileManager();

            bool lServe2003 = Utils.IsWindowsServer2003();

            string baseUrl = EndPointManager.BaseUrlProducao;
            string endpoint = "ords/norvirio/ent/";
            if (lServe2003)
            {
                baseUrl = EndPointManager.BaseUrlInvovar;
                endpoint = "norvirio/";
            }

            SysaVex.Models.Credenciais credenciaisAlunos = Services.CredentialManager.GetCredencialPrograma(SysaVex.Models.Credenciais.Programa.Alunos);

            if (credenciaisAlunos == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }
            else
                return f.EnviarFicheiro(baseUrl, endpoint + Utils.GetEnumDescription(AlunosManager.EndPoint.PlanosCurriculares), credenciaisAlunos, Path, FileName, lServe2003, out Msg);
        }

        public bool EnviarTurmasSalas(string Path, string FileName, ref string Msg)
        {
            FileManager f = new FileManager();

            bool lServe2003 = Utils.IsWindowsServer2003();

            string baseUrl = EndPointManager.BaseUrlProducao;
            string endpoint = "ords/norvirio/ent/";
            if (lServe2003)
            {
                baseUrl = EndPointManager.BaseUrlInvovar;
                endpoint = "norvirio/";
            }

            SysaVex.Models.Credenciais credenciaisAlunos = CredentialManager.GetCredencialPrograma(SysaVex.Models.Credenciais.Programa.Alunos);

            if (credenciaisAlunos == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }
            else
                return f.EnviarFicheiro(baseUrl, endpoint + Utils.GetEnumDescription(AlunosManager.EndPoint.Turmas), credenciaisAlunos, Path, FileName, lServe2003, out Msg);
        }

        public bool EnviarAlunos(string Path, string FileName, ref string Msg)
        {
            FileManager f = new FileManager();

            bool lServe2003 = Utils.IsWindowsServer2003();

            string baseUrl = EndPointManager.BaseUrlProducao;
            string endpoint = "ords/norvirio/ent/";
            if (lServe2003)
            {
                baseUrl = EndPointManager.BaseUrlInvovar;
                endpoint = "norvirio/";
            }

            SysaVex.Models.Credenciais credenciaisAlunos = Services.CredentialManager.GetCredencialPrograma(SysaVex.Models.Credenciais.Programa.Alunos);

            if (credenciaisAlunos == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }
            else
                return f.EnviarFicheiro(baseUrl, endpoint + Utils.GetEnumDescription(AlunosManager.EndPoint.Alunos), credenciaisAlunos, Path, FileName, lServe2003, out Msg);
        }

        public bool EnviarProfessores(string Path, string FileName, ref string Msg)
        {
            FileManager f = new FileManager();

            bool lServe2003 = Utils.IsWindowsServer2003();

            string baseUrl = EndPointManager.BaseUrlProducao;
            string endpoint = "ords/norvirio/ent/";
            if (lServe2003)
            {
                baseUrl = EndPointManager.BaseUrlInvovar;
                endpoint = "norvirio/";
            }

            SysaVex.Models.Credenciais credenciaisAlunos = Services.CredentialManager.GetCredencialPrograma(SysaVex.Models.Credenciais.Programa.Alunos);

            if (credenciaisAlunos == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }
            else
                return f.EnviarFicheiro(baseUrl, endpoint + Utils.GetEnumDescription(AlunosManager.EndPoint.Professores), credenciaisAlunos, Path, FileName, lServe2003, out Msg);
        }

        public bool EnvioTestesFicheiro(EndPoint Ep, string Path, string FileName, ref string Msg)
        {
            FileManager f = new FileManager();

            SysaVex.Models.Credenciais credenciaisAlunos = Services.CredentialManager.GetCredencialPrograma(SysaVex.Models.Credenciais.Programa.Alunos, true);

            if (credenciaisAlunos == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }
            else
            {
                string baseUrl = EndPointManager.BaseUrlTestes;
                string endpoint = "ords/norvirio/ent/";

                return f.EnviarFicheiro(baseUrl, endpoint + Utils.GetEnumDescription(Ep), credenciaisAlunos, Path, FileName, false, out Msg);
            }
        }

        public bool EnvioTestesFicheiroServer2003(EndPoint Ep, string Path, string FileName, ref string Msg)
        {
            FileManager f = new FileManager();

            SysaVex.Models.Credenciais credenciaisAlunos = Services.CredentialManager.GetCredencialPrograma(SysaVex.Models.Credenciais.Programa.Alunos, true);

            if (credenciaisAlunos == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }
            else
                return f.EnviarFicheiro(EndPointManager.BaseUrlInvovar, "igefetest/" + Utils.GetEnumDescription(Ep), credenciaisAlunos, Path, FileName, true, out Msg);
        }
        
        public SysaVex.Models.Resultado<SysaVex.Models.RespostaEnvio> SetAlunosFinalistas(SysaVex.Models.AlunosFinalistas dados, bool testes)
        {
            SysaVex.Models.Credenciais credenciais = CredentialManager.GetCredencialPrograma(SysaVex.Models.Credenciais.Programa.Alunos, testes);

            if (credenciais == null)
            {
                return new SysaVex.Models.Resultado<SysaVex.Models.RespostaEnvio>()
                {
                    Msg = "As credenciais são inválidas"
                };
            }

            Dictionary<string, string> des = new Dictionary<string, string>();
            des.Add("username", credenciais.UserName);
            des.Add("password", credenciais.Password);

            SysaVex.Models.Resultado<SysaVex.Models.RespostaEnvio> r = SysaVex.Services.Utils.POSTdados("ords/norvirio/ent/alunos_finalistas", dados, testes, des);
            return r;
        }

        public SysaVex.Models.Resultado<SysaVex.Models.RespostaRegistoAluno> RegistoAluno(SysaVex.Models.RegistoAluno dados, bool testes)
        {
            EndPointManager.BaseUrlTestesNew = "https://itetp24.norvirio.mec.pt/";

            SysaVex.Models.Credenciais credenciais = CredentialManager.GetCredencialPrograma(SysaVex.Models.Credenciais.Programa.Alunos, testes);

            if (credenciais == null)
            {
                return new SysaVex.Models.Resultado<SysaVex.Models.RespostaRegistoAluno>()
                {
                    Msg = "As credenciais são inválidas"
                };
            }

            Dictionary<string, string> des = new Dictionary<string, string>();
            des.Add("username", credenciais.UserName);
            des.Add("password", credenciais.Password);

            var r = SysaVex.Services.Utils.POSTdadosV2<SysaVex.Models.RespostaRegistoAluno>("ords/norvirio/alunos/registo_aluno", dados, testes, des);
            return r;
        }

        public SysaVex.Models.Resultado<SysaVex.Models.RespostaRegistoAluno> RegistoAluno(string json, bool testes)
        {
            EndPointManager.BaseUrlTestesNew = "https://itetp24.norvirio.mec.pt/";

            SysaVex.Models.Credenciais credenciais = CredentialManager.GetCredencialPrograma(SysaVex.Models.Credenciais.Programa.Alunos, testes);

            if (credenciais == null)
            {
                return new SysaVex.Models.Resultado<SysaVex.Models.RespostaRegistoAluno>()
                {
                    Msg = "As credenciais são inválidas"
                };
            }

            Dictionary<string, string> des = new Dictionary<string, string>();
            des.Add("username", credenciais.UserName);
            des.Add("password", credenciais.Password);

            var r = SysaVex.Services.Utils.POSTdadosV3<SysaVex.Models.RespostaRegistoAluno>("ords/norvirio/alunos/registo_aluno", json, testes, des);

            if (r.Success == false && r.Dados != null && r.Dados.messages != null)
            {
                foreach (var item in r.Dados.messages)
                {
                    r.Msg += "Alunos, STATUS: " + r.StatusDescription + "\r\n" + item.msg + "\r\n";
                }
            }
            else
                r.Msg = "";

            return r;
        }

        public SysaVex.Models.Resultado<SysaVex.Models.RespostaEnvio> MatriculaAluno(SysaVex.Models.MatriculaAluno dados, bool testes)
        {
            EndPointManager.BaseUrlTestesNew = "https://itetp24.norvirio.mec.pt/";

            SysaVex.Models.Credenciais credenciais = CredentialManager.GetCredencialPrograma(SysaVex.Models.Credenciais.Programa.Alunos, testes);

            if (credenciais == null)
            {
                return new SysaVex.Models.Resultado<SysaVex.Models.RespostaEnvio>()
                {
                    Msg = "As credenciais são inválidas"
                };
            }

            Dictionary<string, string> des = new Dictionary<string, string>();
            des.Add("username", credenciais.UserName);
            des.Add("password", credenciais.Password);

            SysaVex.Models.Resultado<SysaVex.Models.RespostaEnvio> r = SysaVex.Services.Utils.POSTdadosV2<SysaVex.Models.RespostaEnvio>("ords/norvirio/alunos/matricula_aluno", dados, testes, des);
            return r;
        }

        public SysaVex.Models.Resultado<SysaVex.Models.RespostaEnvio> MatriculaAluno(string json, bool testes)
        {
            EndPointManager.BaseUrlTestesNew = "https://itetp24.norvirio.mec.pt/";

            SysaVex.Models.Credenciais credenciais = CredentialManager.GetCredencialPrograma(SysaVex.Models.Credenciais.Programa.Alunos, testes);

            if (credenciais == null)
            {
                return new SysaVex.Models.Resultado<SysaVex.Models.RespostaEnvio>()
                {
                    Msg = "As credenciais são inválidas"
                };
            }

            Dictionary<string, string> des = new Dictionary<string, string>();
            des.Add("username", credenciais.UserName);
            des.Add("password", credenciais.Password);

            var r = SysaVex.Services.Utils.POSTdadosV3<SysaVex.Models.RespostaEnvio>("ords/norvirio/alunos/matricula_aluno", json, testes, des);

            if (r.Success == false && r.Dados != null && r.Dados.messages != null)
            {
                foreach (var item in r.Dados.messages)
                {
                    r.Msg += "Matriculas, STATUS: " + r.StatusDescription + "\r\n" + item.msg + "\r\n";
                }
            }
            else
                r.Msg = "";

            return r;
        }

        public SysaVex.Models.Resultado<SysaVex.Models.RespostaEnvio> AulasEscola(SysaVex.Models.AulasEscola dados, bool testes)
        {
            EndPointManager.BaseUrlTestesNew = "https://itetp24.norvirio.mec.pt/";

            SysaVex.Models.Credenciais credenciais = CredentialManager.GetCredencialPrograma(SysaVex.Models.Credenciais.Programa.Alunos, testes);

            if (credenciais == null)
            {
                return new SysaVex.Models.Resultado<SysaVex.Models.RespostaEnvio>()
                {
                    Msg = "As credenciais são inválidas"
                };
            }

            Dictionary<string, string> des = new Dictionary<string, string>();
            des.Add("username", credenciais.UserName);
            des.Add("password", credenciais.Password);

            SysaVex.Models.Resultado<SysaVex.Models.RespostaEnvio> r = SysaVex.Services.Utils.POSTdadosV2<SysaVex.Models.RespostaEnvio>("ords/norvirio/alunos/aulas_escola", dados, testes, des);
            return r;
        }

        public SysaVex.Models.Resultado<SysaVex.Models.RespostaEnvio> AulasEscola(string json, bool testes)
        {
            EndPointManager.BaseUrlTestesNew = "https://itetp24.norvirio.mec.pt/";

            SysaVex.Models.Credenciais credenciais = CredentialManager.GetCredencialPrograma(SysaVex.Models.Credenciais.Programa.Alunos, testes);

            if (credenciais == null)
            {
                return new SysaVex.Models.Resultado<SysaVex.Models.RespostaEnvio>()
                {
                    Msg = "As credenciais são inválidas"
                };
            }

            Dictionary<string, string> des = new Dictionary<string, string>();
            des.Add("username", credenciais.UserName);
            des.Add("password", credenciais.Password);

            var r = SysaVex.Services.Utils.POSTdadosV3<SysaVex.Models.RespostaEnvio>("ords/norvirio/alunos/aulas_escola", json, testes, des);

            if (!r.Success && r.Dados != null && r.Dados.messages != null && r.Dados.messages.Any())
            {
                r.Msg += "Aulas, STATUS: " + r.StatusDescription + "\r\n";
                foreach (var item in r.Dados.messages.Select(x => x.msg).Distinct())
                {
                    r.Msg += item + "\r\n";
                }
            }
            else
                r.Msg = "";

            return r;
        }

        public enum EndPoint
        {
            [System.ComponentModel.Description("planos_curriculares")]
            PlanosCurriculares = 0,
            [System.ComponentModel.Description("turmas")]
            Turmas,
            [System.ComponentModel.Description("alunos")]
            Alunos,
            [System.ComponentModel.Description("professores")]
            Professores
        }

    }
}
