/*
 * Holds one record of string values plus an int NIF and a list of nested Contactos pairs in
 * O_CONTACTOS, with no validation. It has fewer fields than RespostaInformacaoDetalhadaEscolas and
 * its own, smaller Contactos type.
 */
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class RespostaUnidadesOrganicasSimplificado
    {
        private string _COD_AGRUPAMENTO;
        public string COD_AGRUPAMENTO
        {
            get { return _COD_AGRUPAMENTO; }
            set { _COD_AGRUPAMENTO = value; }
        }

        /// <summary>
        /// An int, so it defaults to 0 rather than null and drops leading zeros. It holds at most
        /// 2,147,483,647: 999999999 fits, but a ten-digit value above that limit does not.
        /// </summary>
        private int _NIF;
        public int NIF
        {
            get { return _NIF; }
            set { _NIF = value; }
        }

        private string _NOME;
        public string NOME
        {
            get { return _NOME; }
            set { _NOME = value; }
        }

        private string _MORADA;
        public string MORADA
        {
            get { return _MORADA; }
            set { _MORADA = value; }
        }

        private string _CP4;
        public string CP4
        {
            get { return _CP4; }
            set { _CP4 = value; }
        }

        private string _CP3;
        public string CP3
        {
            get { return _CP3; }
            set { _CP3 = value; }
        }

        private string _LOCALIDADE;
        public string LOCALIDADE
        {
            get { return _LOCALIDADE; }
            set { _LOCALIDADE = value; }
        }

        private string _CONCELHO;
        public string CONCELHO
        {
            get { return _CONCELHO; }
            set { _CONCELHO = value; }
        }

        private string _DISTRITO;
        public string DISTRITO
        {
            get { return _DISTRITO; }
            set { _DISTRITO = value; }
        }

        /// <summary>
        /// CODDSR and DSR are set independently; nothing keeps the code and its text in step.
        /// </summary>
        private string _CODDSR;
        public string CODDSR
        {
            get { return _CODDSR; }
            set { _CODDSR = value; }
        }

        private string _DSR;
        public string DSR
        {
            get { return _DSR; }
            set { _DSR = value; }
        }

        /// <summary>
        /// Null until assigned, so loops over O_CONTACTOS must check for null first.
        /// </summary>
        private List<Contactos> _Contactos;
        public List<Contactos> O_CONTACTOS
        {
            get { return _Contactos; }
            set { _Contactos = value; }
        }

        /// <summary>
        /// Has only two strings, TIPO_CONTACTO and CONTATO, spelled as they stand. This type is
        /// distinct from the five-field RespostaInformacaoDetalhadaEscolas.Contactos.
        /// </summary>
        public class Contactos
        {
            private string _TIPO_CONTACTO;
            public string TIPO_CONTACTO
            {
                get { return _TIPO_CONTACTO; }
                set { _TIPO_CONTACTO = value; }
            }

            private string _CONTATO;
            public string CONTATO
            {
                get { return _CONTATO; }
                set { _CONTATO = value; }
            }
        }
    }
}
