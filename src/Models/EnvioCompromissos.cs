/*
 * Groups a list of Compromisso entries, each pairing num_compromisso with id_pedido as strings,
 * under one id_ano_letivo, nif and cod_uo. All properties simply wrap their backing fields, with
 * no checks.
 */
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class EnvioCompromisso
    {
        private int _id_ano_letivo;
        public int id_ano_letivo
        {
            get { return _id_ano_letivo; }
            set { _id_ano_letivo = value; }
        }

        private int _nif;
        public int nif
        {
            get { return _nif; }
            set { _nif = value; }
        }

        private string _cod_uo;
        public string cod_uo
        {
            get { return _cod_uo; }
            set { _cod_uo = value; }
        }

        /// <summary>
        /// Null until assigned, and nothing here prevents two entries with the same num_compromisso
        /// or id_pedido.
        /// </summary>
        private List<Compromisso> _compromissos;
        public List<Compromisso> compromissos
        {
            get { return _compromissos; }
            set { _compromissos = value; }
        }

        public class Compromisso
        {
            private string _num_compromisso;
            public string num_compromisso
            {
                get { return _num_compromisso; }
                set { _num_compromisso = value; }
            }

            private string _id_pedido;
            public string id_pedido
            {
                get { return _id_pedido; }
                set { _id_pedido = value; }
            }
        }
    }
}
