using SysaVex.Models;
using RestSharp;
using ServiceStack.Text;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SysaVex.Services
{
    /// <summary>
    /// Classe para os métodos da Contabilidade
    /// </summary>
    public class ContabilidadeManager
    {
        /// <summary>
        /// Enumerador com a lista dos EndPoints para Testes do módulo da Contabilidade
        /// </summary>
        public enum EndPoint
        {
            /// <summary>
            /// The Description strings form URL segments; those beginning controloorcamental/ add a
            /// sub-path. Values follow declaration order from zero, so reordering members renumbers
            /// them.
            /// </summary>
            [Description("requisicao_fundos")]
            RequisicaoFundos,

            [Description("guias_deposito")]
            GuiasDeposito,

            [Description("obrigacoes_por_pagar")]
            ObrigacoesPorPagar,

            [Description("receitas_liq_p_cobrar")]
            RecLiqCobrar,

            [Description("pagamentos_atraso")]
            PagamentosAtraso,

            [Description("fundos_disponiveis")]
            FundosDisponiveis,

            [Description("bal_orcamental")]
            BalOrcamental,

            [Description("bal_financeiro")]
            BalFinanceiro,

            [Description("bal_analitico")]
            BalAnalitico,

            [Description("movimentos")]
            Movimentos,

            /// <summary>
            /// The test and apex routes below read this description; the Server 2003 routes send
            /// setPropostaOrcamento without the controloorcamental/ prefix.
            /// </summary>
            [Description("controloorcamental/setPropostaOrcamento")]
            ControloOrcamentalPropostaOrcamento,

            [Description("controloorcamental/setPropostaOrcamentoAux")]
            ControloOrcamentalPropostaOrcamentoAux,

            [Description("controloorcamental/getOrcamentoAtribuido")]
            ControloOrcamentalConsultaOrcamentoAtribuido
        }

        /// <summary>
        /// Envia o ficheiro Requisição de Fundos para a ORACLE
        /// </summary>
        /// <param name="Path">Caminho para o ficheiro</param>
        /// <param name="FileName">Nome do ficheiro</param>
        /// <param name="Msg">Resposta após o envio</param>
        /// <returns>Verdadeiro se o envio for bem sucedido</returns>
        public bool EnviarRequisicaoFundos(string Path, string FileName, out string Msg)
        {
            // Production path is the production base plus sync/requisicao_fundos; on Server 2003
            // it is the Invovar base plus norvirio/requisicao_fundos. The segment is a literal, so
            // editing the EndPoint enum does not change it.
            FileManager f = new FileManager();

            //Se for windows server 2003 ( se tiver a Invovar )
            bool IsServer2003 = Utils.IsWindowsServer2003();
            string BaseUrl = EndPointManager.BaseUrlProducao;
            string BaseEndPoint = "sync/";
            // The flag later passed to EnviarFicheiro must match the base URL chosen here.
            if (IsServer2003)
            {
                BaseUrl = EndPointManager.BaseUrlInvovar;
                BaseEndPoint = "norvirio/";
            }

            //Credencial
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, false);
            // false selects production credentials. Msg is assigned on every return path, as an
            // out parameter requires.
            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            return f.EnviarFicheiro(BaseUrl, BaseEndPoint + "requisicao_fundos", credenciais, Path, FileName, IsServer2003, out Msg);

        }

        /// <summary>
        /// Envia o ficheiro Guias de Depósito para a ORACLE
        /// </summary>
        /// <param name="Path">Caminho para o ficheiro</param>
        /// <param name="FileName">Nome do ficheiro</param>
        /// <param name="Msg">Resposta após o envio</param>
        /// <returns>Verdadeiro se o envio for bem sucedido</returns>
        public bool EnviarGuiasDeposito(string Path, string FileName, out string Msg)
        {
            // Same routing as EnviarRequisicaoFundos with the literal guias_deposito segment.
            FileManager f = new FileManager();

            //Se for windows server 2003 ( se tiver a Invovar )
            bool IsServer2003 = Utils.IsWindowsServer2003();
            string BaseUrl = EndPointManager.BaseUrlProducao;
            string BaseEndPoint = "sync/";
            if (IsServer2003)
            {
                BaseUrl = EndPointManager.BaseUrlInvovar;
                BaseEndPoint = "norvirio/";
            }

            //Credencial
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, false);
            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            return f.EnviarFicheiro(BaseUrl, BaseEndPoint + "guias_deposito", credenciais, Path, FileName, IsServer2003, out Msg);

        }

        /// <summary>
        /// Envia o ficheiro Obrigações por Pagar para a ORACLE
        /// </summary>
        /// <param name="Path">Caminho para o ficheiro</param>
        /// <param name="FileName">Nome do ficheiro</param>
        /// <param name="Msg">Resposta após o envio</param>
        /// <returns>Verdadeiro se o envio for bem sucedido</returns>
        public bool EnviarObrigacoesPorPagar(string Path, string FileName, out string Msg)
        {
            // Same routing as EnviarRequisicaoFundos with the literal obrigacoes_por_pagar
            // segment.
            FileManager f = new FileManager();

            //Se for windows server 2003 ( se tiver a Invovar )
            bool IsServer2003 = Utils.IsWindowsServer2003();
            string BaseUrl = EndPointManager.BaseUrlProducao;
            string BaseEndPoint = "sync/";
            if (IsServer2003)
            {
                BaseUrl = EndPointManager.BaseUrlInvovar;
                BaseEndPoint = "norvirio/";
            }

            //Credencial
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, false);
            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            return f.EnviarFicheiro(BaseUrl, BaseEndPoint + "obrigacoes_por_pagar", credenciais, Path, FileName, IsServer2003, out Msg);

        }

        /// <summary>
        /// Envia o ficheiro Receitas Liq P Cobrar para a ORACLE
        /// </summary>
        /// <param name="Path">Caminho para o ficheiro</param>
        /// <param name="FileName">Nome do ficheiro</param>
        /// <param name="Msg">Resposta após o envio</param>
        /// <returns>Verdadeiro se o envio for bem sucedido</returns>
        public bool EnviarRecLiqCobrar(string Path, string FileName, out string Msg)
        {
            // Same routing as EnviarRequisicaoFundos with the literal receitas_liq_p_cobrar
            // segment.
            FileManager f = new FileManager();

            //Se for windows server 2003 ( se tiver a Invovar )
            bool IsServer2003 = Utils.IsWindowsServer2003();
            string BaseUrl = EndPointManager.BaseUrlProducao;
            string BaseEndPoint = "sync/";
            if (IsServer2003)
            {
                BaseUrl = EndPointManager.BaseUrlInvovar;
                BaseEndPoint = "norvirio/";
            }

            //Credencial
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, false);
            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            return f.EnviarFicheiro(BaseUrl, BaseEndPoint + "receitas_liq_p_cobrar", credenciais, Path, FileName, IsServer2003, out Msg);

        }

        /// <summary>
        /// Envia o ficheiro Pagamentos em Atraso para a ORACLE
        /// </summary>
        /// <param name="Path">Caminho para o ficheiro</param>
        /// <param name="FileName">Nome do ficheiro</param>
        /// <param name="Msg">Resposta após o envio</param>
        /// <returns>Verdadeiro se o envio for bem sucedido</returns>
        public bool EnviarPagamentosAtraso(string Path, string FileName, out string Msg)
        {
            // Same routing as EnviarRequisicaoFundos with the literal pagamentos_atraso segment.
            FileManager f = new FileManager();

            //Se for windows server 2003 ( se tiver a Invovar )
            bool IsServer2003 = Utils.IsWindowsServer2003();
            string BaseUrl = EndPointManager.BaseUrlProducao;
            string BaseEndPoint = "sync/";
            if (IsServer2003)
            {
                BaseUrl = EndPointManager.BaseUrlInvovar;
                BaseEndPoint = "norvirio/";
            }

            //Credencial
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, false);
            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            return f.EnviarFicheiro(BaseUrl, BaseEndPoint + "pagamentos_atraso", credenciais, Path, FileName, IsServer2003, out Msg);

        }

        /// <summary>
        /// Envia o ficheiro Fundos Disponíveis para a ORACLE
        /// </summary>
        /// <param name="Path">Caminho para o ficheiro</param>
        /// <param name="FileName">Nome do ficheiro</param>
        /// <param name="Msg">Resposta após o envio</param>
        /// <returns>Verdadeiro se o envio for bem sucedido</returns>
        public bool EnviarFundosDisponiveis(string Path, string FileName, out string Msg)
        {
            // Same routing as EnviarRequisicaoFundos with the literal fundos_disponiveis segment.
            FileManager f = new FileManager();

            //Se for windows server 2003 ( se tiver a Invovar )
            bool IsServer2003 = Utils.IsWindowsServer2003();
            string BaseUrl = EndPointManager.BaseUrlProducao;
            string BaseEndPoint = "sync/";
            if (IsServer2003)
            {
                BaseUrl = EndPointManager.BaseUrlInvovar;
                BaseEndPoint = "norvirio/";
            }

            //Credencial
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, false);
            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            return f.EnviarFicheiro(BaseUrl, BaseEndPoint + "fundos_disponiveis", credenciais, Path, FileName, IsServer2003, out Msg);

        }

        /// <summary>
        /// Envia o ficheiro Balancete Orçamental para a ORACLE
        /// </summary>
        /// <param name="Path">Caminho para o ficheiro</param>
        /// <param name="FileName">Nome do ficheiro</param>
        /// <param name="Msg">Resposta após o envio</param>
        /// <returns>Verdadeiro se o envio for bem sucedido</returns>
        public bool EnviarBalOrcamental(string Path, string FileName, out string Msg)
        {
            // Same routing as EnviarRequisicaoFundos with the literal bal_orcamental segment.
            FileManager f = new FileManager();

            //Se for windows server 2003 ( se tiver a Invovar )
            bool IsServer2003 = Utils.IsWindowsServer2003();
            string BaseUrl = EndPointManager.BaseUrlProducao;
            string BaseEndPoint = "sync/";
            if (IsServer2003)
            {
                BaseUrl = EndPointManager.BaseUrlInvovar;
                BaseEndPoint = "norvirio/";
            }

            //Credencial
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, false);
            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            return f.EnviarFicheiro(BaseUrl, BaseEndPoint + "bal_orcamental", credenciais, Path, FileName, IsServer2003, out Msg);

        }

        /// <summary>
        /// Envia o ficheiro Balancete Financeiro para a ORACLE
        /// </summary>
        /// <param name="Path">Caminho para o ficheiro</param>
        /// <param name="FileName">Nome do ficheiro</param>
        /// <param name="Msg">Resposta após o envio</param>
        /// <returns>Verdadeiro se o envio for bem sucedido</returns>
        public bool EnviarBalFinanceiro(string Path, string FileName, out string Msg)
        {
            // Same routing as EnviarRequisicaoFundos with the literal bal_financeiro segment.
            FileManager f = new FileManager();

            //Se for windows server 2003 ( se tiver a Invovar )
            bool IsServer2003 = Utils.IsWindowsServer2003();
            string BaseUrl = EndPointManager.BaseUrlProducao;
            string BaseEndPoint = "sync/";
            if (IsServer2003)
            {
                BaseUrl = EndPointManager.BaseUrlInvovar;
                BaseEndPoint = "norvirio/";
            }

            //Credencial
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, false);

            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            return f.EnviarFicheiro(BaseUrl, BaseEndPoint + "bal_financeiro", credenciais, Path, FileName, IsServer2003, out Msg);

        }

        /// <summary>
        /// Envia o ficheiro Balancete Analítico para a ORACLE
        /// </summary>
        /// <param name="Path">Caminho para o ficheiro</param>
        /// <param name="FileName">Nome do ficheiro</param>
        /// <param name="Msg">Resposta após o envio</param>
        /// <returns>Verdadeiro se o envio for bem sucedido</returns>
        public bool EnviarBalAnalitico(string Path, string FileName, out string Msg)
        {
            // Same routing as EnviarRequisicaoFundos with the literal bal_analitico segment.
            FileManager f = new FileManager();

            //Se for windows server 2003 ( se tiver a Invovar )
            bool IsServer2003 = Utils.IsWindowsServer2003();
            string BaseUrl = EndPointManager.BaseUrlProducao;
            string BaseEndPoint = "sync/";
            if (IsServer2003)
            {
                BaseUrl = EndPointManager.BaseUrlInvovar;
                BaseEndPoint = "norvirio/";
            }

            //Credencial
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, false);

            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            return f.EnviarFicheiro(BaseUrl, BaseEndPoint + "bal_analitico", credenciais, Path, FileName, IsServer2003, out Msg);

        }

        /// <summary>
        /// Envia o ficheiro Movimentos para a ORACLE
        /// </summary>
        /// <param name="Path">Caminho para o ficheiro</param>
        /// <param name="FileName">Nome do ficheiro</param>
        /// <param name="Msg">Resposta após o envio</param>
        /// <returns>Verdadeiro se o envio for bem sucedido</returns>
        public bool EnviarMovimentos(string Path, string FileName, out string Msg)
        {
            // Same routing as EnviarRequisicaoFundos with the literal movimentos segment.
            FileManager f = new FileManager();

            //Se for windows server 2003 ( se tiver Invovar )
            bool IsServer2003 = Utils.IsWindowsServer2003();
            string BaseUrl = EndPointManager.BaseUrlProducao;
            string BaseEndPoint = "sync/";
            if (IsServer2003)
            {
                BaseUrl = EndPointManager.BaseUrlInvovar;
                BaseEndPoint = "norvirio/";
            }

            //Credencial
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, false);

            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            return f.EnviarFicheiro(BaseUrl, BaseEndPoint + "movimentos", credenciais, Path, FileName, IsServer2003, out Msg);

        }

        #region Métodos de Testes

        /// <summary>
        /// Envia o ficheiro para um dos EndPoints de Testes
        /// </summary>
        /// <param name="Ep">EndPoint para Testes do Manual</param>
        /// <param name="Path">Caminho para o ficheiro</param>
        /// <param name="FileName">Nome do ficheiro</param>
        /// <param name="Msg">Resposta após o envio</param>
        /// <returns>Verdadeiro se o envio for bem sucedido</returns>
        public bool EnvioTestesFicheiro(EndPoint Ep, String Path, String FileName, out string Msg)
        {
            // Test route is BaseUrlTestes plus ords/norvirio/sync/ and the enum description, for
            // example ords/norvirio/sync/movimentos. The Server 2003 flag is always false here.
            FileManager f = new FileManager();

            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, true);
            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            string BaseUrl = EndPointManager.BaseUrlTestes;
            string BaseEndPoint = "ords/norvirio/sync/";

            // For the controloorcamental members the description adds a sub-path, giving
            // ords/norvirio/sync/controloorcamental/setPropostaOrcamento.
            return f.EnviarFicheiro(BaseUrl, BaseEndPoint + Utils.GetEnumDescription(Ep), credenciais, Path, FileName, false, out Msg);
        }

        /// <summary>
        /// Envia o ficheiro para um dos EndPoints de Testes
        /// </summary>
        /// <param name="Ep">EndPoint para Testes do Manual</param>
        /// <param name="Path">Caminho para o ficheiro</param>
        /// <param name="FileName">Nome do ficheiro</param>
        /// <param name="Msg">Resposta após o envio</param>
        /// <returns>Verdadeiro se o envio for bem sucedido</returns>
        public bool EnvioTestesFicheiroServer2003(EndPoint Ep, String Path, String FileName, out string Msg)
        {
            // Server 2003 test route: the Invovar base plus igefetest/ and the description, with
            // the flag forced to true.
            FileManager f = new FileManager();

            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, true);
            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            string BaseUrl = EndPointManager.BaseUrlInvovar;
            string BaseEndPoint = "igefetest/";

            return f.EnviarFicheiro(BaseUrl, BaseEndPoint + Utils.GetEnumDescription(Ep), credenciais, Path, FileName, true, out Msg);
        }

        /// <summary>
        /// Envia a proposta orçamental para a ORACLE
        /// </summary>
        /// <param name="Path">Caminho para o ficheiro</param>
        /// <param name="FileName">Nome do ficheiro</param>
        /// <param name="Msg">Resposta após o envio</param>
        /// <returns>Verdadeiro se o envio for bem sucedido</returns>
        public bool EnvioTestesPropostaOrcamentoServer2003(string Path, string FileName, out string Msg)
        {
            // Uses the literal setPropostaOrcamento without the controloorcamental/ prefix that
            // the enum description carries, so the path is igefetest/setPropostaOrcamento.
            FileManager f = new FileManager();

            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, true);
            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            string BaseUrl = EndPointManager.BaseUrlInvovar;
            string BaseEndPoint = "igefetest/";

            return f.EnviarFicheiro(BaseUrl, BaseEndPoint + "setPropostaOrcamento", credenciais, Path, FileName, true, out Msg);
        }

        /// <summary>
        /// Envia a proposta orçamental para a ORACLE
        /// </summary>
        /// <param name="Path">Caminho para o ficheiro</param>
        /// <param name="FileName">Nome do ficheiro</param>
        /// <param name="Msg">Resposta após o envio</param>
        /// <returns>Verdadeiro se o envio for bem sucedido</returns>
        public bool EnvioTestesPropostaOrcamento(string Path, string FileName, out string Msg)
        {
            // Posts to ords/norvirio/controloorcamental/setPropostaOrcamento on the test base, not
            // under sync/, with the Server 2003 flag false.
            FileManager f = new FileManager();

            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, true);
            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            string BaseUrl = EndPointManager.BaseUrlTestes;
            string BaseEndPoint = "ords/norvirio/";

            return f.EnviarFicheiro(BaseUrl, BaseEndPoint + Utils.GetEnumDescription(EndPoint.ControloOrcamentalPropostaOrcamento), credenciais, Path, FileName, false, out Msg);
        }

        /// <summary>
        /// Envia a proposta orçamental para a ORACLE
        /// </summary>
        /// <param name="Path">Caminho para o ficheiro</param>
        /// <param name="FileName">Nome do ficheiro</param>
        /// <param name="Msg">Resposta após o envio</param>
        /// <returns>Verdadeiro se o envio for bem sucedido</returns>
        public bool EnvioPropostaOrcamento(string Path, string FileName, out string Msg)
        {
            // Normally posts to apex/norvirio/controloorcamental/setPropostaOrcamento on the
            // production base. On Server 2003 it posts to norvirio/setPropostaOrcamento on the
            // Invovar base. The OS check runs before the credential check but only takes effect
            // after it.
            FileManager f = new FileManager();

            //Se for windows server 2003 ( se tiver a Invovar )
            bool IsServer2003 = Utils.IsWindowsServer2003();
            string BaseUrl = EndPointManager.BaseUrlProducao;
            string BaseEndPoint = "apex/norvirio/";

            //Credencial
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, false);

            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            // The base URL and prefix are replaced only in this branch, so the else branch keeps
            // the apex/ values set above.
            if (IsServer2003)
            {
                BaseUrl = EndPointManager.BaseUrlInvovar;
                BaseEndPoint = "norvirio/";
                return f.EnviarFicheiro(BaseUrl, BaseEndPoint + "setPropostaOrcamento", credenciais, Path, FileName, IsServer2003, out Msg);
            }
            else
            {
                return f.EnviarFicheiro(BaseUrl, BaseEndPoint + Utils.GetEnumDescription(EndPoint.ControloOrcamentalPropostaOrcamento), credenciais, Path, FileName, IsServer2003, out Msg);
            }
        }

        /// <summary>
        /// Envia a proposta orçamental Auxiliar para a ORACLE
        /// </summary>
        /// <param name="Path">Caminho para o ficheiro</param>
        /// <param name="FileName">Nome do ficheiro</param>
        /// <param name="Msg">Resposta após o envio</param>
        /// <returns>Verdadeiro se o envio for bem sucedido</returns>
        public bool EnvioTestesPropostaOrcamentoAuxiliar(string Path, string FileName, out string Msg)
        {
            // Test route is ords/norvirio/controloorcamental/setPropostaOrcamentoAux on the test
            // base, with the Server 2003 flag false.
            FileManager f = new FileManager();

            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, true);

            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            string BaseUrl = EndPointManager.BaseUrlTestes;
            string BaseEndPoint = "ords/norvirio/";

            return f.EnviarFicheiro(BaseUrl, BaseEndPoint + Utils.GetEnumDescription(EndPoint.ControloOrcamentalPropostaOrcamentoAux), credenciais, Path, FileName, false, out Msg);
        }

        /// <summary>
        /// Envia a proposta orçamental Auxiliar para a ORACLE
        /// </summary>
        /// <param name="Path">Caminho para o ficheiro</param>
        /// <param name="FileName">Nome do ficheiro</param>
        /// <param name="Msg">Resposta após o envio</param>
        /// <returns>Verdadeiro se o envio for bem sucedido</returns>
        public bool EnvioPropostaOrcamentoAuxiliar(string Path, string FileName, out string Msg)
        {
            // Same split as EnvioPropostaOrcamento for the Aux segment:
            // apex/norvirio/controloorcamental/setPropostaOrcamentoAux normally,
            // norvirio/setPropostaOrcamentoAux on Server 2003.
            FileManager f = new FileManager();

            //Se for windows server 2003 ( se tiver a Invovar )
            bool IsServer2003 = Utils.IsWindowsServer2003();
            string BaseUrl = EndPointManager.BaseUrlProducao;
            string BaseEndPoint = "apex/norvirio/";

            //Credencial
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, false);

            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            if (IsServer2003)
            {
                BaseUrl = EndPointManager.BaseUrlInvovar;
                BaseEndPoint = "norvirio/";
                return f.EnviarFicheiro(BaseUrl, BaseEndPoint + "setPropostaOrcamentoAux", credenciais, Path, FileName, IsServer2003, out Msg);
            }
            else
            {
                return f.EnviarFicheiro(BaseUrl, BaseEndPoint + Utils.GetEnumDescription(EndPoint.ControloOrcamentalPropostaOrcamentoAux), credenciais, Path, FileName, IsServer2003, out Msg);
            }
        }

        /// <summary>
        /// Obtém o orçamento atribuído 
        /// </summary>
        /// <param name="ano">Ano</param>
        /// <param name="uo">UO</param>
        /// <param name="Producao">True -> Ambiente de Produção | False -> Ambiente de Testes</param>
        /// <param name="Msg">Resposta após o pedido</param>
        /// <returns>Lista com o orçamento atribuído</returns>
        public List<OrcamentoAtribuido> ConsultaOrcamentoAtribuido(int ano, string uo, bool Producao, out string Msg)
        {
            // Producao is inverted here and again for GETdados; both must stay in step so the
            // credentials match the environment queried. Missing credentials return null with Msg
            // set.
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, !Producao);
            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return null;
            }

            // The local named EndPoint hides the nested enum, so the enum is reached by its full
            // name. The resulting path is apex/norvirio/controloorcamental/getOrcamentoAtribuido.
            string EndPoint = "apex/norvirio/" + Utils.GetEnumDescription(ContabilidadeManager.EndPoint.ControloOrcamentalConsultaOrcamentoAtribuido);
            // The keys must be distinct, since Dictionary.Add throws on a duplicate key.
            Dictionary<string, string> parametros = new Dictionary<string, string>();
            parametros.Add("username", credenciais.UserName);
            parametros.Add("password", credenciais.Password);
            parametros.Add("ano", ano.ToString());
            parametros.Add("uo", uo);

            var info = Utils.GETdados<List<OrcamentoAtribuido>>(EndPoint, !Producao, parametros);
            Msg = info.Msg;
            return info.Dados;
        }

        /// <summary>
        /// Pedido Excepção de validação do Mês
        /// </summary>
        /// <param name="UO">Uo</param>
        /// <param name="Nif">NIF</param>
        /// <param name="Ano">Ano</param>
        /// <param name="Mes">Mês</param>
        /// <param name="Tipo">Tipo</param>
        /// <param name="Subtipo">SubTipo</param>
        /// <param name="Msg">Resposta após o pedido</param>
        /// <returns>Lista com a resposta ao pedido</returns>
        public List<RespostaPedExBloqMes> PedidoExcepcaoFechoMes(int UO, string Nif, int Ano, int Mes, string Tipo, string Subtipo, out string Msg)
        {
            // Always uses production credentials and the production endpoint; there is no test
            // flag.
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, false);
            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return null;
            }

            Dictionary<string, string> parametros = new Dictionary<string, string>();
            parametros.Add("username", credenciais.UserName);
            parametros.Add("password", credenciais.Password);
            parametros.Add("uo", UO.ToString());
            parametros.Add("nif", Nif);
            parametros.Add("ano", Ano.ToString());
            // The month is sent unpadded (3 gives "3"), unlike GetRequisicoesPagas, which pads it.
            parametros.Add("mes", Mes.ToString());
            parametros.Add("tipo", Tipo);
            parametros.Add("sub_tipo", Subtipo);
            var info = Utils.GETdados<List<RespostaPedExBloqMes>>("apex/norvirio/controloorcamental/getExcecaoEncerramento", false, parametros);
            Msg = info.Msg;
            return info.Dados;
        }

        public RequisicoesPagas GetRequisicoesPagas(string UO, int Ano, int Mes, string NIF, out string Msg)
        {
            // Production only. Missing credentials return null with Msg set.
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, false);
            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return null;
            }

            Dictionary<string, string> parametros = new Dictionary<string, string>();
            parametros.Add("username", credenciais.UserName);
            parametros.Add("password", credenciais.Password);
            parametros.Add("uo", UO);
            parametros.Add("nif", NIF);
            parametros.Add("ano", Ano.ToString());
            // Pads the month to two digits: 3 gives "03", and 12 stays "12".
            parametros.Add("mes", Mes.ToString().PadLeft(2, '0'));
            var info = Utils.GETdados<RequisicoesPagas>("apex/norvirio/requisicoes/getReqPagas", false, parametros);
            Msg = info.Msg;
            return info.Dados;
        }

        public Resultado<PedidosCompromissos> GetPedidosCompromissos(string UO, string AnoLetivoFormatoYYYY, string NIF, bool Testes, bool SincronizacaoCompleta)
        {
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, Testes);
            if (credenciais == null)
            {
                var msg = "As credenciais são inválidas";
                // The error result carries the text "Unauthorized" from HttpStatusCode and null
                // data.
                return new Resultado<PedidosCompromissos>(msg, msg, System.Net.HttpStatusCode.Unauthorized.ToString(), "", null);
            }

            string Endpoint = "ords/norvirio/manuais/getPedidosCompromissoEscola";
            Dictionary<string, string> parametros = new Dictionary<string, string>();
            parametros.Add("username", credenciais.UserName);
            parametros.Add("password", credenciais.Password);
            parametros.Add("cod_uo", UO);
            parametros.Add("nif", NIF);
            parametros.Add("id_ano_letivo", AnoLetivoFormatoYYYY);
            // Sinc_completa is added only for a full sync; otherwise the key is absent rather than
            // sent with a negative value.
            if (SincronizacaoCompleta)
                parametros.Add("Sinc_completa", "S");

            return Utils.GETdados<PedidosCompromissos>(Endpoint, Testes, parametros);
        }

        /// <summary>
        /// Envia os compromissos
        /// </summary>
        /// <param name="UO">Uo</param>
        /// <param name="AnoLetivoFormatoYYYY">Ano Letivo YYYY</param>
        /// <param name="Nif">NIF</param>
        /// <param name="Compromissos">Compromissos</param>
        /// <returns>Retorna dados da Resposta da ORACLE</returns>
        public Resultado<RespostaEnvio> EnvioCompromissos(string UO, string AnoLetivoFormatoYYYY, string NIF, EnvioCompromisso Compromissos, bool Testes)
        {
            // Missing credentials return a result with only Msg set, unlike the Unauthorized
            // result in GetPedidosCompromissos.
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, Testes);
            if (credenciais == null)
            {
                var msg = "As credenciais são inválidas";
                return new Resultado<RespostaEnvio>() { Msg = msg };
            }

            Dictionary<string, string> parametros = new Dictionary<string, string>();
            parametros.Add("username", credenciais.UserName);
            parametros.Add("password", credenciais.Password);

            string BaseUrl = EndPointManager.BaseUrlProducao;
            // BaseUrlTestesNew is shared static state that several AlunosManager methods
            // overwrite, so the test target depends on what ran earlier in the process.
            if (Testes)
                BaseUrl = EndPointManager.BaseUrlTestesNew;

            bool IsServer2003 = Utils.IsWindowsServer2003();
            string BaseEndPoint = "ords/norvirio/manuais/setNumeroCompromissoUO";

            // Server 2003 replaces both parts: the endpoint is converted for the chosen
            // environment and the base becomes the Invovar URL.
            if (IsServer2003)
            {
                BaseEndPoint = Utils.ConverteParaEndPointInovar(Testes, BaseEndPoint);
                BaseUrl = EndPointManager.BaseUrlInvovar;
            }

            // The compromissos object is the body; credentials go in the separate parameter
            // dictionary.
            return Utils.POSTdadosV1(BaseUrl, BaseEndPoint, Compromissos, parametros);
        }

        /// <summary>
        /// Envia o ficheiro Requisição de Fundos Detalhes para a ORACLE
        /// </summary>
        /// <param name="Path">Caminho para o ficheiro</param>
        /// <param name="FileName">Nome do ficheiro</param>
        /// <param name="Msg">Resposta após o envio</param>
        /// <returns>Verdadeiro se o envio for bem sucedido</returns>
        public bool EnviarRequisicaoFundosDetalhes(string Path, string FileName, out string Msg)
        {
            // Always production, with the full ords/norvirio/sync/ path and no Server 2003 switch;
            // the flag passed is false.
            FileManager f = new FileManager();

            string BaseUrl = EndPointManager.BaseUrlProducao;

            //Credencial
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, false);
            if (credenciais == null)
            {
                Msg = "As credenciais são inválidas";
                return false;
            }

            return f.EnviarFicheiro(BaseUrl, "ords/norvirio/sync/requisicao_fundos_det", credenciais, Path, FileName, false, out Msg);

        }

        /// <summary>
        /// Envia os dados da reconciliação bancária
        /// </summary>
        /// <param name="Dados">Dados a enviar</param>
        /// <param name="EnvioParaTestes">True ou False</param>
        /// <returns>Obtém a resposta do Serviço Web</returns>
        public Resultado<RespostaEnvio> EnviaReconciliacaoBancaria(ReconcBancaria Dados, bool EnvioParaTestes)
        {
            //Obtem a credencial
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, EnvioParaTestes);
            if (credenciais == null)
            {
                return new Resultado<RespostaEnvio>() { Msg = "As credenciais são inválidas" };
            }

            //Set dos parametros para envio
            Dictionary<string, string> parametros = new Dictionary<string, string>();
            parametros.Add("username", credenciais.UserName);
            parametros.Add("password", credenciais.Password);

            //Verifica se é para ambiente de produção ou testes
            string BaseUrl = EndPointManager.BaseUrlProducao;
            // Routing matches EnvioCompromissos, including its dependence on the shared
            // BaseUrlTestesNew.
            if (EnvioParaTestes)
                BaseUrl = EndPointManager.BaseUrlTestesNew;

            bool IsServer2003 = Utils.IsWindowsServer2003();
            string BaseEndPoint = "ords/norvirio/sync/reconciliacao_bancaria";
            //Se for servidor 2003 troca BaseUrl e BaseEndPoint e devolve esses valores
            if (IsServer2003)
            {
                // Converts the endpoint for the test or production side before swapping to the
                // Invovar base.
                BaseEndPoint = Utils.ConverteParaEndPointInovar(EnvioParaTestes, BaseEndPoint);
                BaseUrl = EndPointManager.BaseUrlInvovar;
            }

            return Utils.POSTdadosV1(BaseUrl, BaseEndPoint, Dados, parametros);
        }

        /// <summary>
        /// Obtém os dados de um Documento de Receita
        /// </summary>
        /// <param name="UO">Código Uo</param>
        /// <param name="ano">Ano</param>
        /// <param name="nif">NIF</param>
        /// <param name="n_doc">Número do documento</param>
        /// <returns>Retorna os dados do documento de receita</returns>
        public Resultado<DocumentoReceita> GetDocumentoReceita(string UO, int ano, int nif, string n_doc)
        {
            // Production only. nif is an int, so it is sent without leading zeros.
            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, false);
            if (credenciais == null)
            {
                var msg = "As credenciais são inválidas";
                return new Resultado<DocumentoReceita>(msg, msg, System.Net.HttpStatusCode.Unauthorized.ToString(), "", null);
            }

            Dictionary<string, string> parametros = new Dictionary<string, string>();
            parametros.Add("username", credenciais.UserName);
            parametros.Add("password", credenciais.Password);
            parametros.Add("uo", UO);
            parametros.Add("nif", nif.ToString());
            parametros.Add("ano", ano.ToString());
            parametros.Add("n_doc", n_doc);
            return Utils.GETdados<DocumentoReceita>("ords/norvirio/sync/get_doc_receita", false, parametros);

        }

        /// <summary>
        /// Obtem os dados da consulta das disponibilidades
        /// </summary>
        /// <param name="uo">Uo</param>
        /// <param name="ano">Ano</param>
        /// <param name="mes">Mês</param>
        /// <param name="NIF">NIF</param>
        /// <param name="modulo">Módulo</param>
        /// <param name="testes"> testes </param>
        /// <returns>Retorna os dados das Disponibilidades</returns>
        public Resultado<DadosDisponibilidades> GetDisponibilidades(string uo, int ano, int mes, int NIF, ModuloDisponibilidades modulo, bool testes)
        {
            // ERedes is queried as ACD. The remap happens first, so a request never carries
            // ERedes.
            if (modulo == ModuloDisponibilidades.ERedes)
                modulo = ModuloDisponibilidades.ACD;

            Credenciais credenciais = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Contabilidade, testes);
            if (credenciais == null)
            {
                var msg = "As credenciais são inválidas";
                return new Resultado<DadosDisponibilidades>(msg, msg, System.Net.HttpStatusCode.Unauthorized.ToString(), "", null);
            }

            string Endpoint = "ords/norvirio/sync/get_disponibilidades";
            Dictionary<string, string> parametros = new Dictionary<string, string>();
            parametros.Add("username", credenciais.UserName);
            parametros.Add("password", credenciais.Password);
            parametros.Add("uo", uo);
            parametros.Add("nif", NIF.ToString());
            parametros.Add("ano", ano.ToString());
            parametros.Add("mes", mes.ToString());

            if (modulo == ModuloDisponibilidades.TODOS)
                parametros.Add("modulo", "");
            else
                parametros.Add("modulo", modulo.ToString());

            return Utils.GETdados<DadosDisponibilidades>(Endpoint, testes, parametros);

        }

        #endregion Métodos de Testes
    }
}
