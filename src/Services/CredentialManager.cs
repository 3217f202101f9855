using SysaVex.Models;
using System.Collections.Generic;

namespace SysaVex.Services
{
    /// <summary>
    /// Classe para as credenciais
    /// </summary>
    public static class CredentialManager
    {
        /// <summary>
        /// Lista com as credenciais
        /// </summary>
        private static List<Credenciais> ListaCredenciais = null;

        /// <summary>
        /// Inicializa a classe com as credenciais default
        /// </summary>
        public static void Inicializar()
        {
            // Adicionar as credenciais a partir da DLL
            ListaCredenciais = new List<Credenciais>();
            // Each program is added twice, differing only in the last argument, one for each value
            // of the Testes lookup below.
            ListaCredenciais.Add(new Credenciais(Credenciais.Programa.Contabilidade,
                                      "<ENCRYPTED_USERNAME>",
                                      "<ENCRYPTED_PASSWORD>",
                                      false));

            ListaCredenciais.Add(new Credenciais(Credenciais.Programa.Contabilidade,
                                      "<ENCRYPTED_USERNAME>",
                                      "<ENCRYPTED_PASSWORD>",
                                      true));

            ListaCredenciais.Add(new Credenciais(Credenciais.Programa.Alunos,
                          "<ENCRYPTED_USERNAME>",
                          "<ENCRYPTED_PASSWORD>",
                          false));

            ListaCredenciais.Add(new Credenciais(Credenciais.Programa.Alunos,
                                      "<ENCRYPTED_USERNAME>",
                                      "<ENCRYPTED_PASSWORD>",
                                      true));

            ListaCredenciais.Add(new Credenciais(Credenciais.Programa.Pessoal,
                                      "<ENCRYPTED_USERNAME>",
                                      "<ENCRYPTED_PASSWORD>",
                                      false));

            ListaCredenciais.Add(new Credenciais(Credenciais.Programa.Pessoal,
                          "<ENCRYPTED_USERNAME>",
                          "<ENCRYPTED_PASSWORD>",
                          true));
        }

        /// <summary>
        /// Obtém a lista das credenciais
        /// </summary>
        /// <returns>Uma lista com as credenciais</returns>
        public static List<Credenciais> GetListaCredenciais()
        {
            // Verificar se está inicializada
            if (ListaCredenciais == null)
                Inicializar();

            // The list is returned by reference, so entries added or removed by a caller change
            // what every later lookup here finds.
            return ListaCredenciais;
        }

        /// <summary>
        /// Obtém as credenciais de um programa
        /// </summary>
        /// <param name="Programa">Programa</param>
        /// <param name="Testes">True ou False</param>
        /// <returns>Obtém a credencial</returns>
        public static Credenciais GetCredencialPrograma(Credenciais.Programa Programa, bool Testes = false)
        {
            // Verificar se está inicializada
            if (ListaCredenciais == null)
                Inicializar();

            // Find returns the first entry whose program and Testes flag both match, or null when
            // none does. A second entry with the same pair would never be returned.
            return ListaCredenciais.Find(x => x.Progrm == Programa && x.Testes == Testes);
        }
    }
}
