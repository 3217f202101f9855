/*
 * Holds the base addresses used by the services as public static mutable fields, so any code, such
 * as DisciplinasManager.LoadData, can redirect later requests by assigning to them.
 */
namespace SysaVex.Services
{
    public static class EndPointManager
    {
        public static string BaseUrlProducao = "https://ws.norvirio.mec.pt/";
        public static string BaseUrlProducao_Old = "https://portal.norvirio.mec.pt";
        public static string BaseUrlTestes = "https://203.0.113.18";
        public static string BaseUrlInvovar = "https://services.example";
        public static string BaseUrlTestesNew = "https://itetp15.norvirio.mec.pt/";
    }
}
