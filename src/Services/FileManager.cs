/*
 * Uploads one file with RestSharp as a POST carrying username and password headers, and turns the
 * response into a Resultado with a success flag and a readable message. The private EnviarFicheiro
 * makes a single attempt. The public overload calls it first. When that attempt returned no data
 * and the alternate deserialization was not already in use, it retries once against BaseUrlInvovar
 * with a rewritten endpoint.
 */
using System;
using System.IO;
using System.Net;
using RestSharp;
using SysaVex.Models;

namespace SysaVex.Services
{
    public class FileManager
    {
        private Resultado<RespostaEnvio> EnviarFicheiro(string BaseUrl, string EndPoint,
            string UserName, string Password,
            string Path, string FileName, bool UsarWserver2003)
        {
            var R = new Resultado<RespostaEnvio>("", "", HttpStatusCode.OK.ToString(), "", null);
            string Msg = "";

            // An empty endpoint returns before any request is made, with only the message set.
            if (string.IsNullOrWhiteSpace(EndPoint))
            {
                Msg = "Url inválido: " + EndPoint;
                R.Msg = Msg;
                return R;
            }

            var client = new RestClient(BaseUrl);
            var request = new RestRequest(EndPoint, Method.POST);
            // RestSharp takes this value in milliseconds, so the limit is about 16.7 minutes.
            request.Timeout = 1000000;
            request.RequestFormat = DataFormat.Json;
            request.AddHeader("username", UserName);
            request.AddHeader("password", Password);
            // FileName becomes the form field name and Path is the file that is read. The FileInfo
            // below is used only for the name and size shown in messages.
            request.AddFile(FileName, Path);
            FileInfo fi = new FileInfo(Path);
            var response = client.Execute<RespostaEnvio>(request);
            string statusDescription = "";
            string statusCode = "";
            string errorMSG = "";

            if (UsarWserver2003)
            {
                // Replaces RestSharp's own deserialization with Utils.Deserialize applied to the
                // raw content.
                response.Data = Utils.Deserialize(response, response.Content);
            }

            // This prefix is used only in the null-data branch below. A 5xx response that still
            // carries data keeps only the server messages.
            if (response.StatusCode == HttpStatusCode.InternalServerError ||
                response.StatusCode == HttpStatusCode.NotImplemented ||
                response.StatusCode == HttpStatusCode.BadGateway ||
                response.StatusCode == HttpStatusCode.GatewayTimeout ||
                response.StatusCode == HttpStatusCode.ServiceUnavailable)
            {
                errorMSG = "Foi encontrado um erro no servidor. Causas possiveis:\r\n";
                errorMSG += "Erro interno.\r\n";
                errorMSG += "Serviço indisponivel.\r\n";
                errorMSG += "O pedido não é suportado pelo servidor.\r\n" +
                            "Mais detalhes sobre o erro:\r\n\r\n";
            }

            //Se não existir dados de resposta
            if (response.Data == null)
            {
                statusCode = response.StatusCode.ToString();
                if (response.StatusDescription != null)
                    statusDescription = response.StatusDescription;
                string Stack = "";
                if (response.ErrorException != null)
                    Stack = response.ErrorException.StackTrace;
                Msg += errorMSG;
                Msg += "A resposta devolve nulo " + response.ErrorMessage + "\r\n" + Stack + "\r\nFileName:" + fi.Name +
                       "\r\nFileSize:" +
                       fi.Length +
                       " bytes";
                Msg = Msg + "\r\n" + response.Content;
                Msg += "\r\nStatusDescription=" + statusDescription + "\r\nStatusCode=" + statusCode;
                // Both message arguments receive the full text here, while the other results pass
                // an empty second message.
                R.SetValores(Msg, Msg, statusCode, statusDescription, response.Data, false);
                return R;
            }

            if (response.Data.messages != null)
            {
                foreach (Message mess in response.Data.messages)
                {
                    // Adds one entry per server message, each prefixed with the file name and the
                    // HTTP status description.
                    Msg += FileName + ", STATUS: " + response.StatusDescription + "\r\n" + mess.msg + "\r\n";
                }
            }

            statusCode = response.StatusCode.ToString();
            if (response.StatusDescription != null)
                statusDescription = response.StatusDescription;
            if (response.StatusCode != HttpStatusCode.OK)
            {
                // Builds a fallback description only when the server sent no messages.
                if (Msg == "")
                    Msg = "Erro: FileName:" + fi.Name + "\r\nFileSize:" + fi.Length +
                          " bytes\r\nStatusDescription=" + statusDescription + "\r\nStatusCode=" + statusCode;
                R.SetValores(Msg, "", statusCode, statusDescription, response.Data, false);
                return R;
            }

            R.SetValores(Msg, "", statusCode, statusDescription, response.Data, true);
            return R;
        }

        /// <summary>
        /// Returns the first attempt's result when it produced data or already used the alternate
        /// deserialization. Otherwise it keeps only the last path segment and resends the file to
        /// BaseUrlInvovar under "igefetest/" in test mode or "norvirio/" otherwise, with
        /// deserialization on. For example, "apex/norvirio/addnd/addnd_pessoas" becomes
        /// "norvirio/addnd_pessoas". Msg always reflects the last attempt.
        /// </summary>
        public bool EnviarFicheiro(string BaseUrl, string EndPoint, Credenciais Cred, string Path, string FileName,
            bool UsarWserver2003, out string Msg)
        {
            Resultado<RespostaEnvio> R = EnviarFicheiro(BaseUrl, EndPoint, Cred.UserName, Cred.Password, Path, FileName,
                UsarWserver2003);
            Msg = R.Msg;
            if (R.Dados != null)
                return R.Success;
            if (UsarWserver2003)
                return R.Success;

            var endpnt = "";
            // Test mode comes either from the credentials or from an endpoint that already
            // contains the test path.
            bool testes = Cred.Testes || EndPoint.Contains("igefetest/");
            string[] splitreg = EndPoint.Split(new char[] {'/'});
            if (splitreg.Length > 0) endpnt = splitreg[splitreg.Length - 1];
            EndPoint = "norvirio/" + endpnt;
            if (testes)
                EndPoint = "igefetest/" + endpnt;
            BaseUrl = EndPointManager.BaseUrlInvovar;
            R = EnviarFicheiro(BaseUrl, EndPoint, Cred.UserName, Cred.Password, Path, FileName, true);
            Msg = R.Msg;
            return R.Success;
        }
    }
}
