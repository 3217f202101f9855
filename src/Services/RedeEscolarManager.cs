/*
 * Wraps HTTP calls to a remote REST service made with RestSharp: RedeEscolarManager issues three
 * GET lookups and one POST lookup, and Utils holds the shared request, deserialization and routing
 * helpers. Each GET lookup picks a base URL, a path and a credential from the production flag and
 * from whether the host reports Windows version 5.2, then hands off to ChamaEndPoint, which
 * reports failure by returning null and writing the ref Msg string. The Utils POST/GET helpers
 * instead return a Resultado with Success, Msg, StatusCode, StatusDescription and Dados, and their
 * public overloads retry once through the BaseUrlInvovar route when no data comes back. Before
 * sending, every request path replaces the process-wide ServicePointManager certificate callback,
 * and the V2 and V3 POST helpers also set a static ServiceStack serializer option.
 */
using SysaVex.Models;
using RestSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Security;


namespace SysaVex.Services
{
	/// <summary>
	/// Builds GET requests for the three EndPoint values and one POST request, choosing among
	/// BaseUrlTestes, BaseUrlProducao and BaseUrlInvovar.
	/// </summary>
	public class RedeEscolarManager
	{
		/// <summary>
		/// Each Description is a path fragment that GetEnumDescription reads back and appends after
		/// the "ords/norvirio/" or "apex/norvirio/" prefix. For example,
		/// ConsultaUnidadesOrganicasDetalhado becomes "rede/getUoDet". The BaseUrlInvovar route
		/// writes its paths by hand instead.
		/// </summary>
		public enum EndPoint
		{
			[Description("rede/getUo")]
			ConsultaUnidadesOrganicasSimplificado,
			[Description("rede/getUoDet")]
			ConsultaUnidadesOrganicasDetalhado,
			[Description("rede/getEscolasDet")]
			ConsultaInformacaoDetalhadaEscolas
		}

		/// <summary>
		/// Returns null when credentials are missing, when the body does not deserialize, or when
		/// the status is not OK, with the reason in Msg. An empty or whitespace CODDSR sends no
		/// filter at all.
		/// </summary>
		public List<RespostaUnidadesOrganicasSimplificado> ConsultaUnidadesOrganicasSimplificado(bool Producao, ref string Msg, string CODDSR = "")
		{
			// ServicePointManager is static, so this callback applies to every later HTTPS call in
			// the process. It accepts a certificate only when SslPolicyErrors is None.
			ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => errors == SslPolicyErrors.None;

			// É necessário via o Server2003
			bool YouAreOnWindowsServer2003 = Utils.IsWindowsServer2003();

			// These defaults are the non-production, non-5.2 route: BaseUrlTestes plus
			// "ords/norvirio/rede/getUo" with the test credential. Both branches below reassign
			// Cred, and the production branch also reassigns the path and URL.
			string EndP = "ords/norvirio/" + Utils.GetEnumDescription(EndPoint.ConsultaUnidadesOrganicasSimplificado);
			string BaseUrl = EndPointManager.BaseUrlTestes;
			Credenciais Cred = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos, true);
			// Four routes result: production on 5.2 gives BaseUrlInvovar + "norvirio/getUo";
			// production elsewhere gives BaseUrlProducao + "apex/norvirio/rede/getUo"; test on 5.2
			// gives BaseUrlInvovar + "igefetest/getUo"; test elsewhere keeps the defaults above.
			if (Producao)
			{
				if (YouAreOnWindowsServer2003)
				{
					EndP = "norvirio/getUo";
					BaseUrl = EndPointManager.BaseUrlInvovar;
				}
				else
				{
					EndP = "apex/norvirio/" + Utils.GetEnumDescription(EndPoint.ConsultaUnidadesOrganicasSimplificado);
					BaseUrl = EndPointManager.BaseUrlProducao;
				}

				// The second argument is false on the production path and true on the test path.
				// It is the only thing that makes the two paths use different credentials.
				Cred = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos, false);
			}
			else
			{
				if (YouAreOnWindowsServer2003)
				{
					EndP = "igefetest/getUo";
					BaseUrl = EndPointManager.BaseUrlInvovar;
				}

				Cred = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos, true);
			}

			// ChamaEndPoint adds these entries as HTTP headers, not as query parameters, so the
			// CODDSR filter travels in a header named CODDSR.
			Dictionary<string, string> DictParametros = new Dictionary<string, string>();
			if (!string.IsNullOrWhiteSpace(CODDSR))
				DictParametros["CODDSR"] = CODDSR;

			return ChamaEndPoint<List<RespostaUnidadesOrganicasSimplificado>>(Method.GET, BaseUrl, EndP, Cred, DictParametros, ref Msg);
		}

		/// <summary>
		/// Follows the same four-way route selection as ConsultaUnidadesOrganicasSimplificado, but
		/// with the getUoDet paths and the detailed response type.
		/// </summary>
		public List<RespostaUnidadesOrganicasDetalhado> ConsultaUnidadesOrganicasDetalhado(bool Producao, ref string Msg, int codAgrupamentoMISI = 0)
		{
			ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => errors == SslPolicyErrors.None;

			// É necessário via o Server2003
			bool YouAreOnWindowsServer2003 = Utils.IsWindowsServer2003();

			string EndP = "ords/norvirio/" + Utils.GetEnumDescription(EndPoint.ConsultaUnidadesOrganicasDetalhado);
			string BaseUrl = EndPointManager.BaseUrlTestes;
			Credenciais Cred = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos, true);
			if (Producao)
			{
				if (YouAreOnWindowsServer2003)
				{
					EndP = "norvirio/getUoDet";
					BaseUrl = EndPointManager.BaseUrlInvovar;
				}
				else
				{
					EndP = "apex/norvirio/" + Utils.GetEnumDescription(EndPoint.ConsultaUnidadesOrganicasDetalhado);
					BaseUrl = EndPointManager.BaseUrlProducao;
				}

				Cred = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos, false);
			}
			else
			{
				if (YouAreOnWindowsServer2003)
				{
					EndP = "igefetest/getUoDet";
					BaseUrl = EndPointManager.BaseUrlInvovar;
				}

				Cred = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos, true);
			}

			Dictionary<string, string> DictParametros = new Dictionary<string, string>();
			// Zero or a negative code adds no cod_uo header, so the service receives no unit
			// filter.
			if (codAgrupamentoMISI > 0)
				DictParametros["cod_uo"] = codAgrupamentoMISI.ToString();

			return ChamaEndPoint<List<RespostaUnidadesOrganicasDetalhado>>(Method.GET, BaseUrl, EndP, Cred, DictParametros, ref Msg);
		}

		/// <summary>
		/// Follows the same route selection with the getEscolasDet paths. Unlike the detailed unit
		/// lookup, codAgrupamentoMISI is always sent.
		/// </summary>
		public List<RespostaInformacaoDetalhadaEscolas> ConsultaInformacaoDetalhadaEscolas(bool Producao, int codAgrupamentoMISI, ref string Msg)
		{
			ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => errors == SslPolicyErrors.None;

			// É necessário via o Server2003
			bool YouAreOnWindowsServer2003 = Utils.IsWindowsServer2003();

			string EndP = "ords/norvirio/" + Utils.GetEnumDescription(EndPoint.ConsultaInformacaoDetalhadaEscolas);
			string BaseUrl = EndPointManager.BaseUrlTestes;
			Credenciais Cred = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos, true);
			if (Producao)
			{
				if (YouAreOnWindowsServer2003)
				{
					EndP = "norvirio/getEscolasDet";
					BaseUrl = EndPointManager.BaseUrlInvovar;
				}
				else
				{
					EndP = "apex/norvirio/" + Utils.GetEnumDescription(EndPoint.ConsultaInformacaoDetalhadaEscolas);
					BaseUrl = EndPointManager.BaseUrlProducao;
				}

				Cred = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos, false);
			}
			else
			{
				if (YouAreOnWindowsServer2003)
				{
					EndP = "igefetest/getEscolasDet";
					BaseUrl = EndPointManager.BaseUrlInvovar;
				}

				Cred = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos, true);
			}
            
			Dictionary<string, string> DictParametros = new Dictionary<string, string>();
			// Sent even when the value is 0 or negative; for example, 0 goes out as the header
			// cod_uo: 0.
			DictParametros["cod_uo"] = codAgrupamentoMISI.ToString();

			return ChamaEndPoint<List<RespostaInformacaoDetalhadaEscolas>>(Method.GET, BaseUrl, EndP, Cred, DictParametros, ref Msg);
		}

		/// <summary>
		/// Shared executor for the three GET lookups. It returns the deserialized body, or null
		/// with a message in Msg. The headers parameter carries the lookup filters, not
		/// authentication.
		/// </summary>
		private T ChamaEndPoint<T>(Method Metodo, string BaseUrl, string EndPoint, Credenciais Cred, Dictionary<string, string> headers, ref string Msg) where T : class, new ()
		{
			// A null credential stops the call before any network access, with only this fixed
			// text placed in Msg.
			if (Cred == null)
			{
				Msg = "As credenciais são inválidas";
				return null;
			}

			// É necessário via o Server2003
			bool YouAreOnWindowsServer2003 = Utils.IsWindowsServer2003();

			RestClient Client = new RestClient(BaseUrl);
			RestRequest Request = new RestRequest(EndPoint, Metodo);
			// RestSharp reads Timeout in milliseconds, so 1000 * 1000 allows 1,000,000 ms, about
			// 16.7 minutes.
			Request.Timeout = 1000 * 1000;
			Request.RequestFormat = DataFormat.Json;
			// Authentication goes as plain username and password headers rather than an
			// Authorization header. The filter headers are added after these two.
			Request.AddHeader("username", Cred.UserName);
			Request.AddHeader("password", Cred.Password);

			// An empty dictionary adds nothing; a null one is also accepted here.
			if (headers != null && headers.Keys.Any())
			{
				// Adiciona os dados do header
				foreach (var Nome_Valor in headers)
				{
					Request.AddHeader(Nome_Valor.Key, Nome_Valor.Value);
				}
			}

			// Execução do request
			IRestResponse<T> RestResult = Client.Execute<T>(Request);

			var StatusDescription = "";
			var StatusCode = "";

			// Forçar processar o Deserializer em vez da resposta por defeito que não vem na variável data
			if (YouAreOnWindowsServer2003)
				RestResult.Data = Utils.DeserializeObj<T>(RestResult, RestResult.Content);

			// The data check runs before the status check. A non-OK response whose body still
			// deserialized therefore reaches the second branch instead of this detailed message.
			if (RestResult.Data == null)
			{
				StatusCode = RestResult.StatusCode.ToString();
				if (RestResult.StatusDescription != null)
					StatusDescription = RestResult.StatusDescription;

				// Combines the RestSharp error message, the exception stack trace if any, the raw
				// body, and the status description and code into one text for the caller.
				Msg = "A resposta devolve nulo " + RestResult.ErrorMessage + "\r\n" + (RestResult.ErrorException != null ? RestResult.ErrorException.StackTrace : "") + "\r\n";
				Msg += "\r\n" + RestResult.Content;
				Msg += "\r\nStatusDescription=" + StatusDescription + "\r\nStatusCode=" + StatusCode;
				return null;
			}


			// A resposta pode não ter vindo com desserialização OK, mas pode ter vindo deteçao de error
			if (RestResult.StatusCode != HttpStatusCode.OK)
			{
				// Msg comes in by ref, so a non-empty value from the caller is kept. Only an empty
				// one is replaced with the raw response body.
				if (Msg == "")
					Msg = RestResult.Content;
				return null;
			}

			return RestResult.Data;
		}
		/// <summary>
		/// Unlike the GET lookups, this uses the Pessoal credential and passes testes straight
		/// through as the credential's second argument. It returns a Resultado rather than a ref
		/// message.
		/// </summary>
		public Resultado<List<InfoDetEscola>> GetInformacaoDetalhadaEscolas(FiltroDetEscola filtroDados, bool testes)
		{
			Credenciais Cred = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Pessoal, testes);

			if (Cred == null)
			{
				return new Resultado<List<InfoDetEscola>>()
				{
					Msg = "As credenciais são inválidas"
				};
			}

			// Credentials travel as headers named username and password, the same scheme
			// ChamaEndPoint uses.
			Dictionary<string, string> headerValues = new Dictionary<string, string>();

			headerValues.Add("username", Cred.UserName);
			headerValues.Add("password", Cred.Password);

			// POSTdadosV2 picks BaseUrlProducao or BaseUrlTestesNew from testes. On 5.2 it
			// rewrites this path to "norvirio/getEscolasDetBody" or "igefetest/getEscolasDetBody".
			return Utils.POSTdadosV2<List<InfoDetEscola>>("ords/norvirio/rede/getEscolasDetBody", filtroDados, testes, headerValues);

		}
	}

	/// <summary>
	/// Static helpers shared by the managers: version detection, Description lookup, extra parsing
	/// of escaped JSON, and POST/GET execution with route fallback.
	/// </summary>
	public static class Utils
	{
		/// <summary>
		/// Returns null for a null response, for content shorter than 2 characters, or when
		/// deserialization throws. As a side effect, the cleaned text overwrites Response.Content.
		/// </summary>
		public static RespostaEnvio Deserialize(IRestResponse Response, string JSON)
		{
			if (Response == null)
				return null;

			// Content shorter than 2 characters cannot hold a JSON object or array, so it is
			// rejected before the quote checks index into it.
			if (JSON.Length < 2)
				return null;

			// Quando se manda uma array de Objeto {} em vez de um objeto, vem uma resposta que se perde ao deserializar  
			RestSharp.Deserializers.JsonDeserializer Deserializer = new RestSharp.Deserializers.JsonDeserializer();

			// Retirar a primeira aspas para não impossibilitar o Deserialize
			if (JSON[0] == '"')
				JSON = JSON.Remove(0, 1);
			// Retirar a última aspas para não impossibilitar o Deserialize
			if (JSON[JSON.Length - 1] == '"')
				JSON = JSON.Remove(JSON.Length - 1, 1);

			// This must run before the backslash removal below. Otherwise the escaped sequence \n
			// would collapse to a bare "n".
			JSON = JSON.Replace(@"\n", Environment.NewLine);
			// Removes every backslash, which turns escaped quotes back into real quotes. For
			// example, "{\"a\":1}" with its outer quotes stripped becomes {"a":1}. A backslash
			// that belongs inside a string value is removed too.
			JSON = JSON.Replace("\\", "");

			// RestSharp's JsonDeserializer reads the body from the response object, so the cleaned
			// text has to be written back into Content.
			Response.Content = JSON;


			try
			{
				// Any parse exception is swallowed and becomes null, so callers cannot tell bad
				// JSON from an empty result.
				return Deserializer.Deserialize<RespostaEnvio>(Response);
			}
			catch
			{
				return null;
			}
		}

		public static string GetOS()
		{
			return Environment.OSVersion.VersionString;
		}
		/// <summary>
		/// Returns true only for OS version 5.2. Every other major/minor pair, including 5.0, 5.1
		/// and any version 6 or later, returns false.
		/// </summary>
		public static bool IsWindowsServer2003()
		{
			// É necessário ver o Server2003
			if (Environment.OSVersion.Version.Major == 5)
			{
				if (Environment.OSVersion.Version.Minor == 1)
				{
					return false;
					// Windows XP
				}
				else if (Environment.OSVersion.Version.Minor == 2)
				{
					return true;
					/// Windows Server 2003
				}
			}
			else if (Environment.OSVersion.Version.Major >= 6)
			{
				return false;
			}

			return false;
		}

		/// <summary>
		/// Falls back to the enum member's name when it has no DescriptionAttribute.
		/// </summary>
		public static string GetEnumDescription(Enum value)
		{
			System.Reflection.FieldInfo fi = value.GetType().GetField(value.ToString());
			// The false argument skips inherited attributes. Only the first Description found is
			// used.
			DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
			if (attributes != null && attributes.Length > 0)
			{
				return attributes[0].Description;
			}
			else
			{
				return value.ToString();
			}
		}

		/// <summary>
		/// Performs the same cleaning as Deserialize but targets a list of OrcamentoAtribuido,
		/// returning null on short content or a parse error.
		/// </summary>
		public static List<OrcamentoAtribuido> DeserializeO(IRestResponse Response, string JSON)
		{
			if (Response == null)
				return null;

			if (JSON.Length < 2)
				return null;

			// Quando se manda uma array de Objeto {} em vez de um objeto, vem uma resposta que se perde ao deserializar  
			RestSharp.Deserializers.JsonDeserializer Deserializer = new RestSharp.Deserializers.JsonDeserializer();

			// Retirar a primeira aspas para não impossibilitar o Deserialize
			if (JSON[0] == '"')
				JSON = JSON.Remove(0, 1);
			// Retirar a última aspas para não impossibilitar o Deserialize
			if (JSON[JSON.Length - 1] == '"')
				JSON = JSON.Remove(JSON.Length - 1, 1);

			JSON = JSON.Replace(@"\n", Environment.NewLine);
			JSON = JSON.Replace("\\", "");

			Response.Content = JSON;

			try
			{
				return Deserializer.Deserialize<List<OrcamentoAtribuido>>(Response);
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// Generic form of the cleaning parse, used by every request path on the 5.2 route. For
		/// class types it returns null on failure.
		/// </summary>
		public static T DeserializeObj<T>(IRestResponse Response, string JSON)
		{
			if (Response == null)
				return default(T);

			if (JSON.Length < 2)
				return default(T);

			// Quando se manda uma array de Objeto {} em vez de um objeto, vem uma resposta que se perde ao deserializar  
			RestSharp.Deserializers.JsonDeserializer Deserializer = new RestSharp.Deserializers.JsonDeserializer();

			// Retirar a primeira aspas para não impossibilitar o Deserialize
			if (JSON[0] == '"')
				JSON = JSON.Remove(0, 1);
			// Retirar a última aspas para não impossibilitar o Deserialize
			if (JSON[JSON.Length - 1] == '"')
				JSON = JSON.Remove(JSON.Length - 1, 1);

			JSON = JSON.Replace(@"\n", Environment.NewLine);
			JSON = JSON.Replace("\\", "");

			Response.Content = JSON;

			try
			{
				return Deserializer.Deserialize<T>(Response);
			}
			catch
			{
				return default(T);
			}
		}

		/// <summary>
		/// Treats the array as name, value, name, value. With an odd count the last name gets an
		/// empty value; for example, ("a","1","b") adds a=1 and b="".
		/// </summary>
		public static RestRequest AddHeaderValues(this RestRequest Request, params string[] PairNameValue)
		{
			for (int i = 0; i < PairNameValue.Length; i += 2)
			{
				string Name = PairNameValue[i];
				string Value = "";
				// Guards the final unpaired name so that reading i + 1 does not run past the
				// array.
				if (i + 1 < PairNameValue.Length)
					Value = PairNameValue[i + 1];

				Request.AddHeader(Name, Value);
			}
			return Request;
		}
		/// <summary>
		/// Success starts true and is cleared when the status is not OK or no data arrived. Dados
		/// holds the parsed body either way.
		/// </summary>
		public static Resultado<RespostaEnvio> POSTdados(string EndP, object Dados, bool Testes, Dictionary<string, string> DicHeaderValues, bool IsServer2003)
		{
			var Ret = new Resultado<RespostaEnvio>();
			Ret.Success = true;
			ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => errors == SslPolicyErrors.None;

			var BaseUrl = EndPointManager.BaseUrlProducao;
			if (Testes)
				BaseUrl = EndPointManager.BaseUrlTestesNew;

			// The 5.2 route overrides both base URLs and reduces EndP to its last segment under
			// "norvirio/" or "igefetest/".
			if (IsServer2003)
			{
				BaseUrl = EndPointManager.BaseUrlInvovar;
				EndP = ConverteParaEndPointInovar(Testes, EndP);
			}

			RestClient Client = new RestClient(BaseUrl);
			RestRequest Request = new RestRequest(EndP, Method.POST);
			Request.Timeout = 1000 * 1000;
			Request.RequestFormat = DataFormat.Json;

			RestSharp.Serializers.JsonSerializer serializer = new RestSharp.Serializers.JsonSerializer();
			string jsonRequest = serializer.Serialize(Dados);
			Request.AddParameter("application/json", jsonRequest, ParameterType.RequestBody);

			foreach (string Key in DicHeaderValues.Keys)
				Request.AddHeader(Key, DicHeaderValues[Key]);

			// Execução do request
			var RestResult = Client.Execute<RespostaEnvio>(Request);

			// Forçar processar o Deserializer em vez da resposta por defeito que não vem na variável data
			if (IsServer2003)
				RestResult.Data = DeserializeObj<RespostaEnvio>(RestResult, RestResult.Content);

			var StatusDescription = "";

			// Msg first takes RestSharp's error text. It is overwritten below whenever a body was
			// parsed, even on a failed status.
			if (RestResult.StatusCode != HttpStatusCode.OK || RestResult.Data == null)
			{
				if (RestResult.StatusDescription != null)
					StatusDescription = RestResult.StatusDescription;

				Ret.Msg = RestResult.ErrorMessage;
				if (RestResult.ErrorException != null)
					Ret.ErrorDetails = RestResult.ErrorException.ToString();

				Ret.Success = false;
			}

			// Joins the msg field of each entry in messages with CRLF. For example, two messages
			// "a" and "b" give "a\r\nb".
			if (RestResult.Data != null)
				Ret.Msg = string.Join("\r\n", RestResult.Data.messages.Select(x => x.msg));

			Ret.StatusCode = RestResult.StatusCode.ToString();
			Ret.StatusDescription = StatusDescription;
			Ret.Dados = RestResult.Data;
			return Ret;
		}
		/// <summary>
		/// Unlike POSTdados, this overload detects the 5.2 route itself and never retries. It
		/// serializes the body with ServiceStack instead of RestSharp, and Msg only carries
		/// RestSharp's error text.
		/// </summary>
		public static Resultado<T> POSTdadosV2<T>(string endP, object dados, bool testes, Dictionary<string, string> dicHeaderValues) where T : class, new()
		{
			var ret = new Resultado<T>();

			bool YouAreOnWindowsServer2003 = IsWindowsServer2003();
			ret.Success = false;

			ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => errors == SslPolicyErrors.None;

			var BaseUrl = EndPointManager.BaseUrlProducao;
			if (testes)
				BaseUrl = EndPointManager.BaseUrlTestesNew;

			if (YouAreOnWindowsServer2003)
			{
				BaseUrl = EndPointManager.BaseUrlInvovar;
				endP = ConverteParaEndPointInovar(testes, endP);
			}

			RestClient Client = new RestClient(BaseUrl);

			RestRequest Request = new RestRequest(endP, Method.POST);

			Request.Timeout = 1000 * 1000;
			Request.RequestFormat = DataFormat.Json;

			// JsConfig is static, so switching off null values here also changes ServiceStack
			// output elsewhere in the process. Null properties of dados are left out of the body.
			ServiceStack.Text.JsConfig.IncludeNullValues = false;

			// The static type object is passed, so the serialized content comes from the runtime
			// type of dados.
			var ser = ServiceStack.Text.JsonSerializer.SerializeToString<object>(dados);

			Request.AddParameter("application/json", ser, ParameterType.RequestBody);

			foreach (string Key in dicHeaderValues.Keys)
				Request.AddHeader(Key, dicHeaderValues[Key]);

			// Execução do request
			var RestResult = Client.Execute<T>(Request);

			// Forçar processar o Deserializer em vez da resposta por defeito que não vem na variável data
			if (YouAreOnWindowsServer2003)
				RestResult.Data = DeserializeObj<T>(RestResult, RestResult.Content);

			var StatusDescription = "";

			// Success is true only for a 200 status with a parsed body.
			if (RestResult.StatusCode != HttpStatusCode.OK || RestResult.Data == null)
			{
				if (RestResult.StatusDescription != null)
					StatusDescription = RestResult.StatusDescription;

				ret.Msg = RestResult.ErrorMessage;
				if (RestResult.ErrorException != null)
					ret.ErrorDetails = RestResult.ErrorException.ToString();

				ret.Success = false;
			}
			else
				ret.Success = true;

			ret.StatusCode = RestResult.StatusCode.ToString();
			ret.StatusDescription = StatusDescription;
			ret.Dados = RestResult.Data;
			return ret;
		}

		/// <summary>
		/// Sends JSONObj as the request body unchanged; the caller is responsible for producing
		/// valid JSON. The routing and result handling match POSTdadosV2.
		/// </summary>
		public static Resultado<T> POSTdadosV3<T>(string endP, string JSONObj, bool testes, Dictionary<string, string> dicHeaderValues) where T : class, new()
		{
			var ret = new Resultado<T>();

			bool YouAreOnWindowsServer2003 = IsWindowsServer2003();
			ret.Success = false;

			ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => errors == SslPolicyErrors.None;

			var BaseUrl = EndPointManager.BaseUrlProducao;
			if (testes)
				BaseUrl = EndPointManager.BaseUrlTestesNew;

			if (YouAreOnWindowsServer2003)
			{
				BaseUrl = EndPointManager.BaseUrlInvovar;
				endP = ConverteParaEndPointInovar(testes, endP);
			}

			RestClient Client = new RestClient(BaseUrl);

			RestRequest Request = new RestRequest(endP, Method.POST);

			Request.Timeout = 1000 * 1000;
			Request.RequestFormat = DataFormat.Json;

			ServiceStack.Text.JsConfig.IncludeNullValues = false;

			// The raw string goes in as the request body with content type application/json.
			Request.AddParameter("application/json", JSONObj, ParameterType.RequestBody);

			foreach (string Key in dicHeaderValues.Keys)
				Request.AddHeader(Key, dicHeaderValues[Key]);

			// Execução do request
			var RestResult = Client.Execute<T>(Request);

			// Forçar processar o Deserializer em vez da resposta por defeito que não vem na variável data
			if (YouAreOnWindowsServer2003)
				RestResult.Data = DeserializeObj<T>(RestResult, RestResult.Content);

			var StatusDescription = "";

			if (RestResult.StatusCode != HttpStatusCode.OK || RestResult.Data == null)
			{
				if (RestResult.StatusDescription != null)
					StatusDescription = RestResult.StatusDescription;

				ret.Msg = RestResult.ErrorMessage;
				if (RestResult.ErrorException != null)
					ret.ErrorDetails = RestResult.ErrorException.ToString();

				ret.Success = false;
			}
			else
				ret.Success = true;

			ret.StatusCode = RestResult.StatusCode.ToString();
			ret.StatusDescription = StatusDescription;
			ret.Dados = RestResult.Data;
			return ret;
		}


		/// <summary>
		/// Tries the route detected for this host first. When that returns no data and the host is
		/// not 5.2, it tries again once through the BaseUrlInvovar route.
		/// </summary>
		public static Resultado<RespostaEnvio> POSTdados(string EndP, object Dados, bool Testes, Dictionary<string, string> DicHeaderValues)
		{
			// É necessário ver o Server2003
			var YouAreOnWindowsServer2003 = IsWindowsServer2003();

			var R = POSTdados(EndP, Dados, Testes, DicHeaderValues, YouAreOnWindowsServer2003);

			if (R.Dados != null)
				return R;

			if (YouAreOnWindowsServer2003)
				return R;

			// The retry forces the 5.2 route: the BaseUrlInvovar base URL, a shortened path, and
			// the extra escaped-JSON parsing. The second result is returned whatever it contains.
			return POSTdados(EndP, Dados, Testes, DicHeaderValues, true);
		}
		/// <summary>
		/// Matches POSTdados, but the caller supplies BaseUrl. The IsServer2003 flag here only
		/// switches on the extra parsing; it changes neither the URL nor the path.
		/// </summary>
		private static Resultado<RespostaEnvio> POSTdadosV1(string BaseUrl, string EndP, object Dados, Dictionary<string, string> DicHeaderValues, bool IsServer2003)
		{
			var Ret = new Resultado<RespostaEnvio>();
			Ret.Success = true;
			ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => errors == SslPolicyErrors.None;

			RestClient Client = new RestClient(BaseUrl);

			RestRequest Request = new RestRequest(EndP, Method.POST);

			Request.Timeout = 1000 * 1000;
			Request.RequestFormat = DataFormat.Json;

			RestSharp.Serializers.JsonSerializer serializer = new RestSharp.Serializers.JsonSerializer();
			string jsonRequest = serializer.Serialize(Dados);
			Request.AddParameter("application/json", jsonRequest, ParameterType.RequestBody);

			foreach (string Key in DicHeaderValues.Keys)
				Request.AddHeader(Key, DicHeaderValues[Key]);

			// Execução do request
			var RestResult = Client.Execute<RespostaEnvio>(Request);

			// Forçar processar o Deserializer em vez da resposta por defeito que não vem na variável data
			if (IsServer2003)
				RestResult.Data = DeserializeObj<RespostaEnvio>(RestResult, RestResult.Content);

			var StatusDescription = "";

			if (RestResult.StatusCode != HttpStatusCode.OK || RestResult.Data == null)
			{
				if (RestResult.StatusDescription != null)
					StatusDescription = RestResult.StatusDescription;

				Ret.Msg = RestResult.ErrorMessage;
				if (RestResult.ErrorException != null)
					Ret.ErrorDetails = RestResult.ErrorException.ToString();

				Ret.Success = false;
			}

			if (RestResult.Data != null)
				Ret.Msg = string.Join("\r\n", RestResult.Data.messages.Select(x => x.msg));

			Ret.StatusCode = RestResult.StatusCode.ToString();
			Ret.StatusDescription = StatusDescription;
			Ret.Dados = RestResult.Data;
			return Ret;
		}

		/// <summary>
		/// Falls back once with IsServer2003 forced to true when no data came back. The retry
		/// reaches the same BaseUrl and EndP and differs only in parsing the body with
		/// DeserializeObj.
		/// </summary>
		public static Resultado<RespostaEnvio> POSTdadosV1(string BaseUrl, string EndP, object Dados, Dictionary<string, string> DicHeaderValues)
		{
			// É necessário ver o Server2003
			var YouAreOnWindowsServer2003 = IsWindowsServer2003();

			var R = POSTdadosV1(BaseUrl, EndP, Dados, DicHeaderValues, YouAreOnWindowsServer2003);

			if (R.Dados != null)
				return R;

			if (YouAreOnWindowsServer2003)
				return R;

			return POSTdadosV1(BaseUrl, EndP, Dados, DicHeaderValues, true);
		}

		/// <summary>
		/// Works like the POST helpers but sends no body and sets no RequestFormat. Msg holds only
		/// RestSharp's error text.
		/// </summary>
		private static Resultado<T> GETdados<T>(string EndP, bool Testes, Dictionary<string, string> DicHeaderValues, bool IsServer2003) where T : class, new()
		{
			var Ret = new Resultado<T>();
			Ret.Success = true;
			ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => errors == SslPolicyErrors.None;

			var BaseUrl = EndPointManager.BaseUrlProducao;
			if (Testes)
				BaseUrl = EndPointManager.BaseUrlTestesNew;

			if (IsServer2003)
			{
				BaseUrl = EndPointManager.BaseUrlInvovar;
				EndP = ConverteParaEndPointInovar(Testes, EndP);
			}

			RestClient Client = new RestClient(BaseUrl);

			RestRequest Request = new RestRequest(EndP, Method.GET);

			Request.Timeout = 1000 * 1000;

			foreach (string Key in DicHeaderValues.Keys)
				Request.AddHeader(Key, DicHeaderValues[Key]);

			// Execução do request
			var RestResult = Client.Execute<T>(Request);

			// Forçar processar o Deserializer em vez da resposta por defeito que não vem na variável data
			if (IsServer2003)
				RestResult.Data = DeserializeObj<T>(RestResult, RestResult.Content);

			var StatusDescription = "";

			if (RestResult.StatusCode != HttpStatusCode.OK || RestResult.Data == null)
			{
				if (RestResult.StatusDescription != null)
					StatusDescription = RestResult.StatusDescription;

				Ret.Msg = RestResult.ErrorMessage;
				if (RestResult.ErrorException != null)
					Ret.ErrorDetails = RestResult.ErrorException.ToString();

				Ret.Success = false;
			}

			Ret.StatusCode = RestResult.StatusCode.ToString();
			Ret.StatusDescription = StatusDescription;
			Ret.Dados = RestResult.Data;
			return Ret;
		}

		/// <summary>
		/// Uses the same fallback as POSTdados: one retry through the BaseUrlInvovar route when
		/// Dados is null and the host is not 5.2.
		/// </summary>
		public static Resultado<T> GETdados<T>(string EndP, bool Testes, Dictionary<string, string> DicHeaderValues) where T : class, new()
		{
			// É necessário ver o Server2003
			var YouAreOnWindowsServer2003 = IsWindowsServer2003();

			var R = GETdados<T>(EndP, Testes, DicHeaderValues, YouAreOnWindowsServer2003);

			if (R.Dados != null)
				return R;

			if (YouAreOnWindowsServer2003)
				return R;

			// Whatever the retry returns is the final result, even when its Dados is also null.
			return GETdados<T>(EndP, Testes, DicHeaderValues, true);
		}
		/// <summary>
		/// Keeps only the text after the last slash. For example,
		/// "ords/norvirio/rede/getEscolasDetBody" becomes "norvirio/getEscolasDetBody", or
		/// "igefetest/getEscolasDetBody" when EnderecoTestes is true.
		/// </summary>
		public static String ConverteParaEndPointInovar(bool EnderecoTestes, string EndP)
		{
			string endPOut = "";
			var split = EndP.Split('/');
			if (split.Length > 0)
				endPOut = split[split.Length - 1];

			// Only the last segment survives, so different source paths that end in the same name
			// map to the same path.
			var EndPoint = "norvirio/" + endPOut;
			if (EnderecoTestes)
			  EndPoint = "igefetest/" + endPOut;

			return EndPoint;
		}
	}
}
