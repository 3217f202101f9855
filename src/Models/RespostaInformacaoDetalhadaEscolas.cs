/*
 * Holds one record of many string values plus a list of nested Contactos entries in O_CONTACTOS.
 * Every scalar value is kept as text, including dates, codes and coordinates. There is no parsing,
 * no validation and no check between related fields, so any conversion falls to the code that
 * reads them. The nested Contactos type is separate from
 * RespostaUnidadesOrganicasSimplificado.Contactos and has different properties, so the two lists
 * cannot be swapped.
 */
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class RespostaInformacaoDetalhadaEscolas
    {
        private string _CODUOME;
        public string CODUOME
        {
            get { return _CODUOME; }
            set { _CODUOME = value; }
        }

        private string _NOMEUO;
        public string NOMEUO
        {
            get { return _NOMEUO; }
            set { _NOMEUO = value; }
        }

        private string _CODESCME;
        public string CODESCME
        {
            get { return _CODESCME; }
            set { _CODESCME = value; }
        }

        /// <summary>
        /// Kept as a string, so a value with leading zeros keeps them here.
        /// RespostaUnidadesOrganicasSimplificado.NIF is an int instead, and there "012345678" would
        /// become 12345678.
        /// </summary>
        private string _NIF;
        public string NIF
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

        private string _NOMEABREV;
        public string NOMEABREV
        {
            get { return _NOMEABREV; }
            set { _NOMEABREV = value; }
        }

        private string _SEDE;
        public string SEDE
        {
            get { return _SEDE; }
            set { _SEDE = value; }
        }

        /// <summary>
        /// Stored as raw text, so comparing two of these strings orders them by characters, not by
        /// date, unless their format happens to sort that way.
        /// </summary>
        private string _DTINICIO;
        public string DTINICIO
        {
            get { return _DTINICIO; }
            set { _DTINICIO = value; }
        }

        private string _TIPOAGRUPAMENTO;
        public string TIPOAGRUPAMENTO
        {
            get { return _TIPOAGRUPAMENTO; }
            set { _TIPOAGRUPAMENTO = value; }
        }

        private string _MORADA;
        public string MORADA
        {
            get { return _MORADA; }
            set { _MORADA = value; }
        }

        /// <summary>
        /// CP4 and CP3 are two separate strings; combining them is left to the caller.
        /// </summary>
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

        /// <summary>
        /// Each code is stored next to its text counterpart, such as COD_CONCELHO with CONCELHO,
        /// COD_DISTRITO with DISTRITO and CODDSR with DSR. Nothing keeps a pair consistent if only
        /// one of them is changed.
        /// </summary>
        private string _COD_CONCELHO;
        public string COD_CONCELHO
        {
            get { return _COD_CONCELHO; }
            set { _COD_CONCELHO = value; }
        }

        private string _CONCELHO;
        public string CONCELHO
        {
            get { return _CONCELHO; }
            set { _CONCELHO = value; }
        }

        private string _COD_DISTRITO;
        public string COD_DISTRITO
        {
            get { return _COD_DISTRITO; }
            set { _COD_DISTRITO = value; }
        }

        private string _DISTRITO;
        public string DISTRITO
        {
            get { return _DISTRITO; }
            set { _DISTRITO = value; }
        }

        /// <summary>
        /// Stored as an independent string beside CODESCME and SEDE; nothing checks that these
        /// values agree.
        /// </summary>
        private string _CODESCOLAMESEDE;
        public string CODESCOLAMESEDE
        {
            get { return _CODESCOLAMESEDE; }
            set { _CODESCOLAMESEDE = value; }
        }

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

        private string _CODQZP;
        public string CODQZP
        {
            get { return _CODQZP; }
            set { _CODQZP = value; }
        }

        private string _CODSF;
        public string CODSF
        {
            get { return _CODSF; }
            set { _CODSF = value; }
        }

        private string _IDNUTS;
        public string IDNUTS
        {
            get { return _IDNUTS; }
            set { _IDNUTS = value; }
        }

        /// <summary>
        /// Coordinates are text. double.Parse follows the current culture's separators, so "38.7"
        /// can be read wrongly under a culture that uses a comma for decimals; passing
        /// CultureInfo.InvariantCulture avoids that.
        /// </summary>
        private string _LATITUDE;
        public string LATITUDE
        {
            get { return _LATITUDE; }
            set { _LATITUDE = value; }
        }

        private string _LONGITUDE;
        public string LONGITUDE
        {
            get { return _LONGITUDE; }
            set { _LONGITUDE = value; }
        }

        private string _GRUPONATUREZAINST;
        public string GRUPONATUREZAINST
        {
            get { return _GRUPONATUREZAINST; }
            set { _GRUPONATUREZAINST = value; }
        }

        private string _REGIMEFUNCIONAL;
        public string REGIMEFUNCIONAL
        {
            get { return _REGIMEFUNCIONAL; }
            set { _REGIMEFUNCIONAL = value; }
        }

        private string _TIPOLOGIA;
        public string TIPOLOGIA
        {
            get { return _TIPOLOGIA; }
            set { _TIPOLOGIA = value; }
        }

        private string _TUTELA;
        public string TUTELA
        {
            get { return _TUTELA; }
            set { _TUTELA = value; }
        }

        /// <summary>
        /// ENSINOS_MIN, ATIVIDADES and PROJETOS are each a single string, not a list, so any
        /// multi-valued content stays in whatever text form it was given.
        /// </summary>
        private string _ENSINOS_MIN;
        public string ENSINOS_MIN
        {
            get { return _ENSINOS_MIN; }
            set { _ENSINOS_MIN = value; }
        }

        private string _ATIVIDADES;
        public string ATIVIDADES
        {
            get { return _ATIVIDADES; }
            set { _ATIVIDADES = value; }
        }

        private string _PROJETOS;
        public string PROJETOS
        {
            get { return _PROJETOS; }
            set { _PROJETOS = value; }
        }

        private string _NATUREZAINSTITUCIONAL;
        public string NATUREZAINSTITUCIONAL
        {
            get { return _NATUREZAINSTITUCIONAL; }
            set { _NATUREZAINSTITUCIONAL = value; }
        }

        /// <summary>
        /// CODSITUACAOESCOLA and SITUACAOESCOLA form another code and text pair that are set
        /// separately.
        /// </summary>
        private string _CODSITUACAOESCOLA;
        public string CODSITUACAOESCOLA
        {
            get { return _CODSITUACAOESCOLA; }
            set { _CODSITUACAOESCOLA = value; }
        }

        private string _SITUACAOESCOLA;
        public string SITUACAOESCOLA
        {
            get { return _SITUACAOESCOLA; }
            set { _SITUACAOESCOLA = value; }
        }

        /// <summary>
        /// Like the other string fields, this is null until set, which is not the same as an empty
        /// string. Use string.IsNullOrEmpty where both should count as absent.
        /// </summary>
        private string _DT_FIM_ESC;
        public string DT_FIM_ESC
        {
            get { return _DT_FIM_ESC; }
            set { _DT_FIM_ESC = value; }
        }

        private string _CICLO;
        public string CICLO
        {
            get { return _CICLO; }
            set { _CICLO = value; }
        }

        /// <summary>
        /// Null until assigned, not an empty list, so code that iterates O_CONTACTOS must guard
        /// against null.
        /// </summary>
        private List<Contactos> _Contactos;
        public List<Contactos> O_CONTACTOS
        {
            get { return _Contactos; }
            set { _Contactos = value; }
        }

        /// <summary>
        /// Nested type, referred to from outside as RespostaInformacaoDetalhadaEscolas.Contactos.
        /// It carries five strings, with a code and a text for the classification side by side.
        /// </summary>
        public class Contactos
        {
            private string _NOME;
            public string NOME
            {
                get { return _NOME; }
                set { _NOME = value; }
            }

            private string _TIPO_CONTACTO;
            public string TIPO_CONTACTO
            {
                get { return _TIPO_CONTACTO; }
                set { _TIPO_CONTACTO = value; }
            }

            /// <summary>
            /// COD_CLASSIFICACAO_CONTACTO and CLASSIFICACAO_CONTACTO are set independently, so
            /// nothing ties the code to its text.
            /// </summary>
            private string _COD_CLASSIFICACAO_CONTACTO;
            public string COD_CLASSIFICACAO_CONTACTO
            {
                get { return _COD_CLASSIFICACAO_CONTACTO; }
                set { _COD_CLASSIFICACAO_CONTACTO = value; }
            }

            private string _CLASSIFICACAO_CONTACTO;
            public string CLASSIFICACAO_CONTACTO
            {
                get { return _CLASSIFICACAO_CONTACTO; }
                set { _CLASSIFICACAO_CONTACTO = value; }
            }

            /// <summary>
            /// A plain string whatever TIPO_CONTACTO says, so its format is never checked.
            /// </summary>
            private string _VALOR_CONTACTO;
            public string VALOR_CONTACTO
            {
                get { return _VALOR_CONTACTO; }
                set { _VALOR_CONTACTO = value; }
            }
        }
    }
}
