/*
 * Keeps one process-wide cached list of Disciplina records fetched from a remote endpoint and
 * answers lookups and searches against it. Every public query first calls LoadData, which fetches
 * only when the cache is null or empty. A skipped or failed fetch leaves an empty list, so the
 * fetch is tried again on the next query. SetListaDisciplinas replaces the cache directly without
 * any fetch.
 */
using System.Collections.Generic;
using System.Linq;
using MilaLia.Core.Extensions;
using MilaLia.Core.Shared;
using SysaVex.Models;

namespace SysaVex.Services
{
    public class DisciplinasManager
    {
        /// <summary>
        /// Shared cache for every caller; an empty list counts as not loaded.
        /// </summary>
        private static List<Disciplina> myListaDisciplinas;

        public static void LoadData()
        {
            if (myListaDisciplinas == null || myListaDisciplinas.Any() == false)
            {
                // Reset to an empty list first, so the early return on missing credentials still
                // leaves the queries a list to search.
                myListaDisciplinas = new List<Disciplina>();
                // As a side effect this overwrites the shared test base address, which changes
                // where any other code reading that field sends requests.
                EndPointManager.BaseUrlTestesNew = "https://itetp24.norvirio.mec.pt/";
                var epUrl = "ords/norvirio/adm/get_disciplinas";
                Credenciais Credprog = CredentialManager.GetCredencialPrograma(Credenciais.Programa.Alunos);


                if (Credprog == null)
                    return;
                var headers = new Dictionary<string, string>();
                headers.Add("username", Credprog.UserName);
                headers.Add("password", Credprog.Password);

                var resposta = Utils.GETdados<List<Disciplina>>(epUrl, true, headers);
                if (resposta.Success)
                    myListaDisciplinas = resposta.Dados;
            }
        }

        public static void SetListaDisciplinas(List<Disciplina> lDisciplinas)
        {
            myListaDisciplinas = lDisciplinas;
        }

        public static Disciplina GetDisciplina(string codDiscMISI, string ano, AppItem app)
        {
            LoadData();
            // Any AppItem other than Regular maps to "profissional". The stored tipo_ensino is
            // lower-cased before comparing, so "Regular" matches "regular".
            var tipoEnsino = app == AppItem.Regular ? "regular" : "profissional";
            return myListaDisciplinas.FirstOrDefault(x =>
                !string.IsNullOrWhiteSpace(x.tipo_ensino) &&
                x.tipo_ensino.ToLower() == tipoEnsino &&
                x.ano_escolar == ano &&
                x.misi.Any(f => f.cod_disc_misi == codDiscMISI));
        }

        public static Disciplina GetDisciplina(string codModulo)
        {
            LoadData();
            // Case-insensitive substring match that returns the first hit, so a short code such as
            // "AB" also matches "XAB1".
            return myListaDisciplinas.FirstOrDefault(x =>
                x.cod_disciplina.ToUpper().Contains(codModulo.ToUpper()));
        }

        public static List<Disciplina> GetListaDisciplinas()
        {
            LoadData();
            // Returns the cached list itself, so changes the caller makes to it alter the cache.
            return myListaDisciplinas;
        }
        public static List<Disciplina> SearchDisciplina(string texto)
        {
            LoadData();
            texto = texto.ToUpper().StripAccents();
            return myListaDisciplinas.FindAll(x =>
                x.cod_disciplina.ToUpper().StripAccents().Contains(texto) ||
                x.des_disciplina.ToUpper().StripAccents().Contains(texto));
        }
        public static List<Disciplina> SearchUFCD(string codUFCD)
        {
            LoadData();
            // codUFCD is compared unchanged against the normalized code, so it can only match when
            // it is already upper-case and already passed through StripAccents.
            return myListaDisciplinas.FindAll(x =>
                x.cod_disciplina.ToUpper().StripAccents() == codUFCD);
        }
    }
}
