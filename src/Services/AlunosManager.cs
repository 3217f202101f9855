/*
 * Sends school data to a remote service, either as files or as JSON or model posts, always using
 * the credentials stored for the Alunos program. Each file method picks a base URL and path
 * prefix, loads credentials, and hands the upload to FileManager.EnviarFicheiro. Each post method
 * loads credentials, puts them in a username/password dictionary and calls one of the
 * Utils.POSTdados helpers. Most post methods first overwrite the shared static
 * EndPointManager.BaseUrlTestesNew, so that value changes for the whole process whenever one of
 * them runs. The JSON overloads then turn the server's error messages into a single text in
 * Resultado.Msg.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using SysaVex.Models;

namespace SysaVex.Services
{
    /// <summary>
    /// Holds no fields, so every method builds its own FileManager and reads credentials again on
    /// each call; instances can be shared freely.
    /// </summary>
    public class AlunosManager
    {
        /// <summary>
        /// Uploads a file to the planos_curriculares endpoint; the three methods after it repeat
        /// this body and differ only in the EndPoint value.
        /// </summary>
        public bool EnviarPlanosCurriculares(string Path, string FileName, ref string Msg)
        {
            FileManager f = new FileManager();

            // This flag decides two things: the URL and path used here, and the last argument
            // passed to EnviarFicheiro.
            bool isServer2003 = Utils.IsWindowsServer2003();

            string baseUrl = EndPointManager.BaseUrlProducao;
            string endpoint = "ords/norvirio/ent/";
            // The URL and path prefix are swapped together: with the flag set, the call goes to
            // BaseUrlInvovar plus "norvirio/" instead of BaseUrlProducao plus
            // "ords/norvirio/ent/".
            if (isServer2003)
            {
                baseUrl = EndPointManager.BaseUrlInvovar;
                endpoint = "norvirio/";
            }

            Credenciais credenciaisAlunos = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos);

            // A null credential ends the call before any network work, with the Portuguese error
            // text placed in the caller's Msg.
            if (credenciaisAlunos == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }
            else
                return f.EnviarFicheiro(baseUrl, endpoint + Utils.GetEnumDescription(EndPoint.PlanosCurriculares), credenciaisAlunos, Path, FileName, isServer2003, out Msg);
        }

        /// <summary>
        /// Same steps as EnviarPlanosCurriculares, aimed at the "turmas" segment.
        /// </summary>
        public bool EnviarTurmasSalas(string Path, string FileName, ref string Msg)
        {
            FileManager f = new FileManager();

            bool isServer2003 = Utils.IsWindowsServer2003();

            string baseUrl = EndPointManager.BaseUrlProducao;
            string endpoint = "ords/norvirio/ent/";
            if (isServer2003)
            {
                baseUrl = EndPointManager.BaseUrlInvovar;
                endpoint = "norvirio/";
            }

            Credenciais credenciaisAlunos = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos);

            if (credenciaisAlunos == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }
            else
                return f.EnviarFicheiro(baseUrl, endpoint + Utils.GetEnumDescription(EndPoint.Turmas), credenciaisAlunos, Path, FileName, isServer2003, out Msg);
        }

        /// <summary>
        /// Same steps, aimed at the "alunos" segment.
        /// </summary>
        public bool EnviarAlunos(string Path, string FileName, ref string Msg)
        {
            FileManager f = new FileManager();

            bool isServer2003 = Utils.IsWindowsServer2003();

            string baseUrl = EndPointManager.BaseUrlProducao;
            string endpoint = "ords/norvirio/ent/";
            if (isServer2003)
            {
                baseUrl = EndPointManager.BaseUrlInvovar;
                endpoint = "norvirio/";
            }

            Credenciais credenciaisAlunos = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos);

            if (credenciaisAlunos == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }
            else
                return f.EnviarFicheiro(baseUrl, endpoint + Utils.GetEnumDescription(EndPoint.Alunos), credenciaisAlunos, Path, FileName, isServer2003, out Msg);
        }

        /// <summary>
        /// Same steps, aimed at the "professores" segment; it also uses the Alunos program's
        /// credentials.
        /// </summary>
        public bool EnviarProfessores(string Path, string FileName, ref string Msg)
        {
            FileManager f = new FileManager();

            bool isServer2003 = Utils.IsWindowsServer2003();

            string baseUrl = EndPointManager.BaseUrlProducao;
            string endpoint = "ords/norvirio/ent/";
            if (isServer2003)
            {
                baseUrl = EndPointManager.BaseUrlInvovar;
                endpoint = "norvirio/";
            }

            Credenciais credenciaisAlunos = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos);

            if (credenciaisAlunos == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }
            else
                return f.EnviarFicheiro(baseUrl, endpoint + Utils.GetEnumDescription(EndPoint.Professores), credenciaisAlunos, Path, FileName, isServer2003, out Msg);
        }

        /// <summary>
        /// Test upload to any EndPoint value given by the caller. It skips the Server 2003 check
        /// and always sends false as the flag.
        /// </summary>
        public bool EnvioTestesFicheiro(EndPoint Ep, string Path, string FileName, ref string Msg)
        {
            FileManager f = new FileManager();

            // The extra true fills the argument slot that the post methods fill with their testes
            // flag.
            Credenciais credenciaisAlunos = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos, true);

            if (credenciaisAlunos == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }
            else
            {
                // These values are set only after credentials are found, so a failed lookup never
                // touches the URL settings.
                string baseUrl = EndPointManager.BaseUrlTestes;
                string endpoint = "ords/norvirio/ent/";

                return f.EnviarFicheiro(baseUrl, endpoint + Utils.GetEnumDescription(Ep), credenciaisAlunos, Path, FileName, false, out Msg);
            }
        }

        /// <summary>
        /// Test upload for the Server 2003 route: it uses BaseUrlInvovar with the "igefetest/"
        /// prefix and always sends true as the flag.
        /// </summary>
        public bool EnvioTestesFicheiroServer2003(EndPoint Ep, string Path, string FileName, ref string Msg)
        {
            FileManager f = new FileManager();

            Credenciais credenciaisAlunos = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos, true);

            if (credenciaisAlunos == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }
            else
                return f.EnviarFicheiro(EndPointManager.BaseUrlInvovar, "igefetest/" + Utils.GetEnumDescription(Ep), credenciaisAlunos, Path, FileName, true, out Msg);
        }
        
        /// <summary>
        /// Posts finalist students through the original POSTdados helper. It is the only post
        /// method that leaves BaseUrlTestesNew unchanged.
        /// </summary>
        public Resultado<RespostaEnvio> SetAlunosFinalistas(AlunosFinalistas dados, bool testes)
        {
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos, testes);

            if (credenciais == null)
            {
                return new Resultado<RespostaEnvio>()
                {
                    Msg = "As credenciais são inválidas"
                };
            }

            // The helpers take credentials as this two-key dictionary. The Add calls would throw
            // only on duplicate keys, which cannot happen with these fixed names.
            Dictionary<string, string> des = new Dictionary<string, string>();
            des.Add("username", credenciais.UserName);
            des.Add("password", credenciais.Password);

            return Utils.POSTdados("ords/norvirio/ent/alunos_finalistas", dados, testes, des);
        }

        public Resultado<RespostaRegistoAluno> RegistoAluno(RegistoAluno dados, bool testes)
        {
            // This writes a static shared by the whole process and runs before the credential
            // check, so it takes effect even when the method returns early.
            EndPointManager.BaseUrlTestesNew = "https://itetp24.norvirio.mec.pt/";

            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos, testes);

            if (credenciais == null)
            {
                return new Resultado<RespostaRegistoAluno>()
                {
                    Msg = "As credenciais são inválidas"
                };
            }

            Dictionary<string, string> des = new Dictionary<string, string>();
            des.Add("username", credenciais.UserName);
            des.Add("password", credenciais.Password);

            // POSTdadosV2 takes the typed model. The JSON overload below sends a ready-made string
            // through POSTdadosV3 to the same path.
            return Utils.POSTdadosV2<RespostaRegistoAluno>("ords/norvirio/alunos/registo_aluno", dados, testes, des);
        }

        /// <summary>
        /// JSON variant of RegistoAluno. It also rewrites Msg from the response's message list.
        /// </summary>
        public Resultado<RespostaRegistoAluno> RegistoAluno(string json, bool testes)
        {
            EndPointManager.BaseUrlTestesNew = "https://itetp24.norvirio.mec.pt/";

            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos, testes);

            if (credenciais == null)
            {
                return new Resultado<RespostaRegistoAluno>()
                {
                    Msg = "As credenciais são inválidas"
                };
            }

            Dictionary<string, string> des = new Dictionary<string, string>();
            des.Add("username", credenciais.UserName);
            des.Add("password", credenciais.Password);

            var r = Utils.POSTdadosV3<RespostaRegistoAluno>("ords/norvirio/alunos/registo_aluno", json, testes, des);

            // Each server message adds one block, "Alunos, STATUS: " plus the status, a line
            // break, the text and another line break, appended to any Msg POSTdadosV3 already set.
            // An empty list on failure adds nothing and leaves that Msg as it was.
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

        /// <summary>
        /// Registers an enrolment from a typed model. Same credential and static URL steps as
        /// RegistoAluno.
        /// </summary>
        public Resultado<RespostaEnvio> MatriculaAluno(MatriculaAluno dados, bool testes)
        {
            EndPointManager.BaseUrlTestesNew = "https://itetp24.norvirio.mec.pt/";

            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos, testes);

            if (credenciais == null)
            {
                return new Resultado<RespostaEnvio>()
                {
                    Msg = "As credenciais são inválidas"
                };
            }

            Dictionary<string, string> des = new Dictionary<string, string>();
            des.Add("username", credenciais.UserName);
            des.Add("password", credenciais.Password);

            return Utils.POSTdadosV2<RespostaEnvio>("ords/norvirio/alunos/matricula_aluno", dados, testes, des);
        }

        /// <summary>
        /// JSON variant of MatriculaAluno, with the same Msg rules as the RegistoAluno JSON
        /// overload, labelled "Matriculas".
        /// </summary>
        public Resultado<RespostaEnvio> MatriculaAluno(string json, bool testes)
        {
            EndPointManager.BaseUrlTestesNew = "https://itetp24.norvirio.mec.pt/";

            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos, testes);

            if (credenciais == null)
            {
                return new Resultado<RespostaEnvio>()
                {
                    Msg = "As credenciais são inválidas"
                };
            }

            Dictionary<string, string> des = new Dictionary<string, string>();
            des.Add("username", credenciais.UserName);
            des.Add("password", credenciais.Password);

            var r = Utils.POSTdadosV3<RespostaEnvio>("ords/norvirio/alunos/matricula_aluno", json, testes, des);

            // Two messages produce two full header blocks here, one per message, unlike
            // AulasEscola, which writes the header once.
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

        /// <summary>
        /// Posts school lesson data from a typed model to aulas_escola.
        /// </summary>
        public Resultado<RespostaEnvio> AulasEscola(AulasEscola dados, bool testes)
        {
            EndPointManager.BaseUrlTestesNew = "https://itetp24.norvirio.mec.pt/";

            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos, testes);

            if (credenciais == null)
            {
                return new Resultado<RespostaEnvio>()
                {
                    Msg = "As credenciais são inválidas"
                };
            }

            Dictionary<string, string> des = new Dictionary<string, string>();
            des.Add("username", credenciais.UserName);
            des.Add("password", credenciais.Password);

            return Utils.POSTdadosV2<RespostaEnvio>("ords/norvirio/alunos/aulas_escola", dados, testes, des);
        }

        /// <summary>
        /// JSON variant of AulasEscola. Its error text differs from the other JSON overloads in two
        /// ways.
        /// </summary>
        public Resultado<RespostaEnvio> AulasEscola(string json, bool testes)
        {
            EndPointManager.BaseUrlTestesNew = "https://itetp24.norvirio.mec.pt/";

            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos, testes);

            if (credenciais == null)
            {
                return new Resultado<RespostaEnvio>()
                {
                    Msg = "As credenciais são inválidas"
                };
            }

            Dictionary<string, string> des = new Dictionary<string, string>();
            des.Add("username", credenciais.UserName);
            des.Add("password", credenciais.Password);

            var r = Utils.POSTdadosV3<RespostaEnvio>("ords/norvirio/alunos/aulas_escola", json, testes, des);

            // Any() sends an empty message list to the else branch, so a failure with no messages
            // ends with an empty Msg here rather than keeping POSTdadosV3's text.
            if (!r.Success && r.Dados != null && r.Dados.messages != null && r.Dados.messages.Any())
            {
                r.Msg += "Aulas, STATUS: " + r.StatusDescription + "\r\n";
                // The header is written once, then each distinct text once. For messages "A", "A",
                // "B" the result is the header line, then "A", then "B", each ending in a line
                // break.
                foreach (var item in r.Dados.messages.Select(x => x.msg).Distinct())
                {
                    r.Msg += item + "\r\n";
                }
            }
            else
                r.Msg = "";

            return r;
        }

        /// <summary>
        /// The Description strings, read by Utils.GetEnumDescription, are the URL path segments.
        /// Renaming a member is harmless, but editing a Description changes the target endpoint.
        /// </summary>
        public enum EndPoint
        {
            /// <summary>
            /// Only the first value is explicit; Turmas, Alunos and Professores take 1, 2 and 3 in
            /// declaration order.
            /// </summary>
            [Description("planos_curriculares")]
            PlanosCurriculares = 0,
            [Description("turmas")]
            Turmas,
            [Description("alunos")]
            Alunos,
            [Description("professores")]
            Professores
        }

    }
}
