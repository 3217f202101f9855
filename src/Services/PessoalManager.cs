/*
 * Sends personnel files and reads personnel and SEPA data using the Pessoal program credentials.
 * The Enviar methods choose a base address and path prefix, switching to BaseUrlInvovar with a
 * shorter prefix when Utils.IsWindowsServer2003 returns true. They then hand the upload to
 * FileManager.EnviarFicheiro, which may retry elsewhere when the first attempt yields no data. The
 * Get and Set methods instead put the credentials and query values into request headers and call
 * Utils.GETdados or Utils.POSTdados with a test flag. Every method stops with "As credenciais são
 * inválidas" when no credentials are returned.
 */
using System.Collections.Generic;
using System.ComponentModel;
using SysaVex.Models;

namespace SysaVex.Services
{
    public class PessoalManager
    {
        /// <summary>
        /// Each member carries a final endpoint segment in its Description. The upload methods
        /// append that segment to their path prefix through Utils.GetEnumDescription.
        /// </summary>
        public enum EndPoint
        {
            [Description("addnd_assiduidade")] Assiduidade,
            [Description("addnd_pessoas")] Pessoas,
            [Description("addnd_tempos_servico")] TemposServico,
            [Description("addnd_recibos")] Recibos
        }
        


        /// <summary>
        /// The default target is BaseUrlProducao_Old with the "apex/norvirio/addnd/" prefix. The
        /// IsWindowsServer2003 result is passed on as UsarWserver2003, so FileManager's fallback to
        /// BaseUrlInvovar happens only when that result is false.
        /// </summary>
        public bool EnviarAssiduidade(string Path, string FileName, ref string Msg)
        {
            FileManager F = new FileManager();
            var MachineWindowsServer2003 = Utils.IsWindowsServer2003();
            var BaseUrl = EndPointManager.BaseUrlProducao_Old;
            var epUrl = "apex/norvirio/addnd/";

            // Address and prefix switch together, matching the "norvirio/" form that FileManager's
            // own fallback also builds.
            if (MachineWindowsServer2003)
            {
                BaseUrl = EndPointManager.BaseUrlInvovar;
                epUrl = "norvirio/";
            }

            Credenciais Credprog = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Pessoal);

            if (Credprog == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            // Msg is a ref parameter but is passed as out here, so the caller's incoming text is
            // always replaced.
            return F.EnviarFicheiro(BaseUrl, epUrl + Utils.GetEnumDescription(EndPoint.Assiduidade), Credprog,
                Path, FileName, MachineWindowsServer2003, out Msg);
        }

        /// <summary>
        /// Same steps as EnviarAssiduidade, differing only in the endpoint segment.
        /// </summary>
        public bool EnviarPessoas(string Path, string FileName, ref string Msg)
        {
            FileManager F = new FileManager();
            var MachineWindowsServer2003 = Utils.IsWindowsServer2003();
            var BaseUrl = EndPointManager.BaseUrlProducao_Old;
            var epUrl = "apex/norvirio/addnd/";
            if (MachineWindowsServer2003)
            {
                BaseUrl = EndPointManager.BaseUrlInvovar;
                epUrl = "norvirio/";
            }

            Credenciais Credprog = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Pessoal);

            if (Credprog == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            return F.EnviarFicheiro(BaseUrl, epUrl + Utils.GetEnumDescription(EndPoint.Pessoas), Credprog,
                Path, FileName, MachineWindowsServer2003, out Msg);
        }

        /// <summary>
        /// Same steps as EnviarAssiduidade, for the TemposServico segment.
        /// </summary>
        public bool EnviarTempoServico(string Path, string FileName, ref string Msg)
        {
            FileManager F = new FileManager();
            var MachineWindowsServer2003 = Utils.IsWindowsServer2003();
            var BaseUrl = EndPointManager.BaseUrlProducao_Old;
            var epUrl = "apex/norvirio/addnd/";

            if (MachineWindowsServer2003)
            {
                BaseUrl = EndPointManager.BaseUrlInvovar;
                epUrl = "norvirio/";
            }

            Credenciais Credprog = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Pessoal);

            if (Credprog == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            return F.EnviarFicheiro(BaseUrl, epUrl + Utils.GetEnumDescription(EndPoint.TemposServico), Credprog,
                Path, FileName, MachineWindowsServer2003, out Msg);
        }

        /// <summary>
        /// Same steps as EnviarAssiduidade, for the Recibos segment.
        /// </summary>
        public bool EnviarRecibos(string Path, string FileName, ref string Msg)
        {
            FileManager F = new FileManager();
            var MachineWindowsServer2003 = Utils.IsWindowsServer2003();
            var BaseUrl = EndPointManager.BaseUrlProducao_Old;
            var epUrl = "apex/norvirio/addnd/";

            if (MachineWindowsServer2003)
            {
                BaseUrl = EndPointManager.BaseUrlInvovar;
                epUrl = "norvirio/";
            }

            Credenciais Credprog = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Pessoal);

            if (Credprog == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            return F.EnviarFicheiro(BaseUrl, epUrl + Utils.GetEnumDescription(EndPoint.Recibos), Credprog,
                Path, FileName, MachineWindowsServer2003, out Msg);
        }

        /// <summary>
        /// Uploads to BaseUrlTestes for any EndPoint member. UsarWserver2003 is false, so a
        /// response with no data triggers FileManager's retry against BaseUrlInvovar.
        /// </summary>
        public bool EnvioTestesFicheiro(EndPoint Ep, string Path, string FileName, ref string Msg)
        {
            // The true argument sits where the other methods pass their test switch.
            Credenciais Credprog = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Pessoal, true);

            if (Credprog == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            FileManager F = new FileManager();
            var BaseUrl = EndPointManager.BaseUrlTestes;
            var epUrl = "ords/norvirio/addnd/";
            return F.EnviarFicheiro(BaseUrl, epUrl + Utils.GetEnumDescription(Ep), Credprog,
                Path, FileName, false, out Msg);
        }

        /// <summary>
        /// Sends the test upload straight to BaseUrlInvovar under "igefetest/". Passing true for
        /// UsarWserver2003 both turns on the alternate deserialization and rules out the retry.
        /// </summary>
        public bool EnvioTestesFicheiroServer2003(EndPoint Ep, string Path, string FileName, ref string Msg)
        {
            Credenciais Credprog = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Pessoal, true);

            if (Credprog == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            FileManager F = new FileManager();
            var BaseUrl = EndPointManager.BaseUrlInvovar;
            var epUrl = "igefetest/";

            return F.EnviarFicheiro(BaseUrl, epUrl + Utils.GetEnumDescription(Ep), Credprog,
                Path, FileName, true, out Msg);
        }

        /// <summary>
        /// Posts the SEPA file data as the body, with only the credentials sent in headers. When no
        /// credentials are returned, the Resultado has only Msg set.
        /// </summary>
        public Resultado<RespostaEnvio> SetFicheirosSEPA(DadosFicheiroSEPA Dados, bool Testes)
        {
            Credenciais Credprog = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Pessoal, Testes);
            if (Credprog == null)
            {
                return new Resultado<RespostaEnvio>()
                {
                    Msg = "As credenciais são inválidas"
                };
            }
            var headers = new Dictionary<string, string>();
            headers.Add("username", Credprog.UserName);
            headers.Add("password", Credprog.Password);
            var epUrl = "ords/norvirio/sepa/setFicheiroSepa";
            
            // Testes is forwarded to Utils.POSTdados, and the relative path is the same in both
            // modes.
            return Utils.POSTdados(epUrl, Dados, Testes, headers);
        }

        /// <summary>
        /// Filters are sent as headers rather than in the query string, each integer converted with
        /// ToString; for example, Mes 3 becomes "3".
        /// </summary>
        public Resultado<List<DadosSEPA>> GetSEPA(int UO, int Ano, int Mes, int numReq, bool Testes)
        {
            Credenciais Credprog = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Pessoal, Testes);
            if (Credprog == null)
            {
                return new Resultado<List<DadosSEPA>>()
                {
                    Msg = "As credenciais são inválidas"
                };
            }
            var headers = new Dictionary<string, string>();
            headers.Add("username", Credprog.UserName);
            headers.Add("password", Credprog.Password);

            headers.Add("uo", UO.ToString());
            headers.Add("ano", Ano.ToString());
            headers.Add("mes", Mes.ToString());
            headers.Add("n_req", numReq.ToString());

            var epUrl = "ords/norvirio/sepa/getSepa";
            return Utils.GETdados<List<DadosSEPA>>(epUrl, Testes, headers);
        }

        /// <summary>
        /// Uses the same header scheme as GetSEPA, without the request number.
        /// </summary>
        public Resultado<List<DadosSEPAerros>> GetSEPAErros(int UO, int Ano, int Mes, bool Testes)
        {
            Credenciais Credprog = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Pessoal, Testes);
            if (Credprog == null)
            {
                return new Resultado<List<DadosSEPAerros>>()
                {
                    Msg = "As credenciais são inválidas"
                };
            }
            var headers = new Dictionary<string, string>();
            headers.Add("username", Credprog.UserName);
            headers.Add("password", Credprog.Password);
            headers.Add("uo", UO.ToString());
            headers.Add("ano", Ano.ToString());
            headers.Add("mes", Mes.ToString());

            var epUrl = "ords/norvirio/sepa/getSepaErros";
            return Utils.GETdados<List<DadosSEPAerros>>(epUrl, Testes, headers);
        }

        /// <summary>
        /// Chooses the target from two switches. Production uses BaseUrlProducao with
        /// "ords/norvirio/addnd/" and test uses BaseUrlTestesNew with "apex/norvirio/addnd/". When
        /// IsWindowsServer2003 is true, BaseUrlInvovar with "norvirio/" or "igefetest/" overrides
        /// either one. The segment here is a literal rather than an EndPoint member.
        /// </summary>
        public bool EnviarCessacaoFuncoes(string Path, string FileName, bool EnvioParaEnderecoTestes, ref string Msg)
        {
            FileManager F = new FileManager();
            bool MachineWindowsServer2003 = Utils.IsWindowsServer2003();
            var BaseUrl = EndPointManager.BaseUrlProducao;
            var epUrl = "ords/norvirio/addnd/";

            if (EnvioParaEnderecoTestes)
            {
                // BaseUrlTestesNew is a shared mutable field that DisciplinasManager.LoadData
                // reassigns, so the test address depends on whether that method has already run.
                BaseUrl = EndPointManager.BaseUrlTestesNew;
                epUrl = "apex/norvirio/addnd/";
            }

            if (MachineWindowsServer2003)
            {
                BaseUrl = EndPointManager.BaseUrlInvovar;
                epUrl = "norvirio/";
                if (EnvioParaEnderecoTestes)
                    epUrl = "igefetest/";
            }

            // Credentials follow the same test switch as the address.
            Credenciais Credprog = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Pessoal, EnvioParaEnderecoTestes);

            if (Credprog == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            // The IsWindowsServer2003 result again decides whether FileManager may retry against
            // BaseUrlInvovar after a response with no data.
            return F.EnviarFicheiro(BaseUrl, epUrl + "addnd_cessacao_funcoes", Credprog,
                Path, FileName, MachineWindowsServer2003, out Msg);
        }

        
        /// <summary>
        /// Fetches one DocenteRecupTempo result for the given UO, nif and ano. UO is sent as given,
        /// while nif and ano are converted with ToString.
        /// </summary>
        public Resultado<DocenteRecupTempo> GetDocentesRecuperacaoTempo(string UO, int nif, int ano, bool testes)
        {
            Credenciais Credprog = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Pessoal, testes);
            if (Credprog == null)
            {
                return new Resultado<DocenteRecupTempo>()
                {
                    Msg = "As credenciais são inválidas"
                };
            }
            
            var headers = new Dictionary<string, string>();
            headers.Add("username", Credprog.UserName);
            headers.Add("password", Credprog.Password);
            headers.Add("uo", UO);
            headers.Add("ano", ano.ToString());
            headers.Add("nif", nif.ToString());

            var epUrl = "ords/norvirio/addnd/addnd_docentes_recuperacao";
            return Utils.GETdados<DocenteRecupTempo>(epUrl, testes, headers);
        }

        /// <summary>
        /// Besides the program credentials, this forwards the caller-supplied utz_norvirio and
        /// pwd_norvirio values as separate headers, so both pairs travel in the same request.
        /// </summary>
        public Resultado<DadosPessoa> GetDadosPessoa(string UO, int nifpessoa, string utz_norvirio, string pwd_norvirio, bool testes)
        {
            Credenciais Credprog = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Pessoal, testes);
            if (Credprog == null)
            {
                return new Resultado<DadosPessoa>()
                {
                    Msg = "As credenciais são inválidas"
                };
            }

            var headers = new Dictionary<string, string>();
            headers.Add("username", Credprog.UserName);
            headers.Add("password", Credprog.Password);
            headers.Add("uo", UO);
            headers.Add("nif_pes", nifpessoa.ToString());
            headers.Add("utz_norvirio", utz_norvirio);
            headers.Add("pwd_norvirio", pwd_norvirio);

            var epUrl = "ords/norvirio/addnd/get_pessoa";
            return Utils.GETdados<DadosPessoa>(epUrl, testes, headers);
        }

    }
}
