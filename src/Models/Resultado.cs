/*
 * Wraps a payload Dados of any type T with message, error and status strings and a Success flag.
 * These are public fields that callers may set directly or through SetValores.
 */
namespace SysaVex.Models
{
    public class Resultado<T>
    {
        public string Msg;
        public string ErrorDetails;
        public T Dados;
        public string StatusCode;
        public string StatusDescription;
        public bool Success;

        /// <summary>
        /// Strings start as "" rather than null, and Success starts as false. Dados gets
        /// default(T), so Resultado&lt;int&gt; holds 0 and Resultado&lt;string&gt; holds null.
        /// </summary>
        public Resultado()
        {
            Msg = "";
            ErrorDetails = "";
            Dados = default(T);
            StatusCode = "";
            StatusDescription = "";
            Success = false;
        }

        /// <summary>
        /// Delegates to SetValores. Leaving out the last argument gives Success false, so a
        /// successful result must pass true.
        /// </summary>
        public Resultado(string Msg, string ErrorDetails, string StatusCode, string StatusDescription, T Dados, bool Success = false)
        {
            SetValores(Msg, ErrorDetails, StatusCode, StatusDescription, Dados, Success);
        }

        public void SetValores(string Msg, string ErrorDetails, string StatusCode, string StatusDescription, T Dados, bool Success)
        {
            this.Msg = Msg;
            this.ErrorDetails = ErrorDetails;
            this.StatusCode = StatusCode;
            this.StatusDescription = StatusDescription;
            this.Dados = Dados;
            this.Success = Success;
        }
    }
}
