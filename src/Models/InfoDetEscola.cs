/*
 * Carries the detail record of one school as flat properties, mostly strings, plus a single
 * DateTime and a list of OCONTACTO entries. Many values come in pairs of a code property and a
 * text property, such as COD_CONCELHO with CONCELHO or CODTIPOLOGIA with TIPOLOGIA, and a few also
 * have a _DESC variant. The class keeps every value independent and never derives one from
 * another. Each property reads and writes its own backing field with no checks, so whoever fills
 * the object decides which fields are set.
 */
using System;
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class InfoDetEscola
    {
        private string _CODUOME;
        private string _NOMEUO;
        private string _CODESCME;
        private string _NOME;
        private string _SEDE;
        /// <summary>
        /// A non-nullable DateTime, so an object whose start date was never set reports
        /// DateTime.MinValue rather than null, and readers cannot tell a missing date from that
        /// value.
        /// </summary>
        private DateTime _DTINICIO;
        private string _MORADA;
        /// <summary>
        /// The two postal code parts stay in separate strings; nothing here joins them or checks
        /// their length.
        /// </summary>
        private string _CP4;
        private string _CP3;
        private string _LOCALIDADE;
        private string _COD_CONCELHO;
        private string _CONCELHO;
        private string _COD_DISTRITO;
        private string _DISTRITO;
        private string _CODDSR;
        private string _DSR;
        private string _CODQZP;
        /// <summary>
        /// IDNUTS, COD_NUTS, DESC_NUTS and NUTS_DESC are four independent strings, and nothing
        /// keeps the two descriptions in step.
        /// </summary>
        private string _IDNUTS;
        private string _COD_NUTS;
        private string _DESC_NUTS;
        /// <summary>
        /// Coordinates are held as text, so this class does no numeric range check or
        /// culture-dependent parsing; a reader converting them must choose the decimal separator
        /// itself.
        /// </summary>
        private string _LATITUDE;
        private string _LONGITUDE;
        private string _CODGRUPONATUREZAINST;
        private string _GRUPONATUREZAINST;
        private string _CODTIPOLOGIA;
        private string _TIPOLOGIA;
        private string _COD_TUTELA;
        private string _TUTELA;
        private string _COD_ENSINOS_MIN;
        private string _ENSINOS_MIN;
        private string _COD_NATUREZA_INSTITUCIONAL;
        private string _NATUREZAINSTITUCIONAL;
        /// <summary>
        /// Holds the situation code as a raw string; it is not checked against the SIT_ESC_
        /// constants of FiltroDetEscola.
        /// </summary>
        private string _CODSITUACAOESCOLA;
        private string _SITUACAOESCOLA;
        private string _CICLO;
        private string _DGEEC;
        /// <summary>
        /// These _DESC fields sit beside similarly named ones such as TUTELA and
        /// NATUREZAINSTITUCIONAL; each is set separately, so a pair may hold different text.
        /// </summary>
        private string _NUTS_DESC;
        private string _TUTELA_DESC;
        private string _ENSINOS_MIN_DESC;
        private string _NATUREZAINSTITUCIONAL_DESC;
        /// <summary>
        /// A string, not a bool, so the values it can hold are whatever the source supplies.
        /// </summary>
        private string _ESCOLA_EXTINGUIR;

        /// <summary>
        /// Starts null; a reader should check for null before iterating, and an empty list is a
        /// different state from no list.
        /// </summary>
        private List<OCONTACTO> _O_CONTACTOS;

        /// <summary>
        /// Like every string property here, it accepts null or any text, with no trimming or format
        /// applied.
        /// </summary>
        public string CODUOME
        {
            get { return _CODUOME; }
            set { _CODUOME = value; }
        }
        public string NOMEUO
        {
            get { return _NOMEUO; }
            set { _NOMEUO = value; }
        }
        public string CODESCME
        {
            get { return _CODESCME; }
            set { _CODESCME = value; }
        }
        public string NOME
        {
            get { return _NOME; }
            set { _NOME = value; }
        }
        public string SEDE
        {
            get { return _SEDE; }
            set { _SEDE = value; }
        }
        public DateTime DTINICIO
        {
            get { return _DTINICIO; }
            set { _DTINICIO = value; }
        }
        public string MORADA
        {
            get { return _MORADA; }
            set { _MORADA = value; }
        }
        public string CP4
        {
            get { return _CP4; }
            set { _CP4 = value; }
        }
        public string CP3
        {
            get { return _CP3; }
            set { _CP3 = value; }
        }
        public string LOCALIDADE
        {
            get { return _LOCALIDADE; }
            set { _LOCALIDADE = value; }
        }
        public string COD_CONCELHO
        {
            get { return _COD_CONCELHO; }
            set { _COD_CONCELHO = value; }
        }
        public string CONCELHO
        {
            get { return _CONCELHO; }
            set { _CONCELHO = value; }
        }
        public string COD_DISTRITO
        {
            get { return _COD_DISTRITO; }
            set { _COD_DISTRITO = value; }
        }
        public string DISTRITO
        {
            get { return _DISTRITO; }
            set { _DISTRITO = value; }
        }
        public string CODDSR
        {
            get { return _CODDSR; }
            set { _CODDSR = value; }
        }
        public string DSR
        {
            get { return _DSR; }
            set { _DSR = value; }
        }
        public string CODQZP
        {
            get { return _CODQZP; }
            set { _CODQZP = value; }
        }
        public string IDNUTS
        {
            get { return _IDNUTS; }
            set { _IDNUTS = value; }
        }
        public string COD_NUTS
        {
            get { return _COD_NUTS; }
            set { _COD_NUTS = value; }
        }
        public string DESC_NUTS
        {
            get { return _DESC_NUTS; }
            set { _DESC_NUTS = value; }
        }
        public string LATITUDE
        {
            get { return _LATITUDE; }
            set { _LATITUDE = value; }
        }
        public string LONGITUDE
        {
            get { return _LONGITUDE; }
            set { _LONGITUDE = value; }
        }
        /// <summary>
        /// Declaring set before get, as in this property and several that follow, has no effect on
        /// behaviour.
        /// </summary>
        public string CODGRUPONATUREZAINST
        {
            set { _CODGRUPONATUREZAINST = value; }
            get { return _CODGRUPONATUREZAINST; }
        }
        public string GRUPONATUREZAINST
        {
            set { _GRUPONATUREZAINST = value; }
            get { return _GRUPONATUREZAINST; }
        }
        public string CODTIPOLOGIA
        {
            set { _CODTIPOLOGIA = value; }
            get { return _CODTIPOLOGIA; }
        }
        public string TIPOLOGIA
        {
            set { _TIPOLOGIA = value; }
            get { return _TIPOLOGIA; }
        }
        public string COD_TUTELA
        {
            set { _COD_TUTELA = value; }
            get { return _COD_TUTELA; }
        }
        public string TUTELA
        {
            set { _TUTELA = value; }
            get { return _TUTELA; }
        }
        public string COD_ENSINOS_MIN
        {
            get { return _COD_ENSINOS_MIN; }
            set { _COD_ENSINOS_MIN = value; }
        }
        public string ENSINOS_MIN
        {
            get { return _ENSINOS_MIN; }
            set { _ENSINOS_MIN = value; }
        }
        public string COD_NATUREZA_INSTITUCIONAL
        {
            set { _COD_NATUREZA_INSTITUCIONAL = value; }
            get { return _COD_NATUREZA_INSTITUCIONAL; }
        }
        public string NATUREZAINSTITUCIONAL
        {
            set { _NATUREZAINSTITUCIONAL = value; }
            get { return _NATUREZAINSTITUCIONAL; }
        }
        public string CODSITUACAOESCOLA
        {
            set { _CODSITUACAOESCOLA = value; }
            get { return _CODSITUACAOESCOLA; }
        }
        public string SITUACAOESCOLA
        {
            set { _SITUACAOESCOLA = value; }
            get { return _SITUACAOESCOLA; }
        }
        public string CICLO
        {
            get { return _CICLO; }
            set { _CICLO = value; }
        }
        public string DGEEC
        {
            get { return _DGEEC; }
            set { _DGEEC = value; }
        }
        public string NUTS_DESC
        {
            get { return _NUTS_DESC; }
            set { _NUTS_DESC = value; }
        }
        public string TUTELA_DESC
        {
            get { return _TUTELA_DESC; }
            set { _TUTELA_DESC = value; }
        }
        public string ENSINOS_MIN_DESC
        {
            get { return _ENSINOS_MIN_DESC; }
            set { _ENSINOS_MIN_DESC = value; }
        }
        public string NATUREZAINSTITUCIONAL_DESC
        {
            get { return _NATUREZAINSTITUCIONAL_DESC; }
            set { _NATUREZAINSTITUCIONAL_DESC = value; }
        }
        public string ESCOLA_EXTINGUIR
        {
            get { return _ESCOLA_EXTINGUIR; }
            set { _ESCOLA_EXTINGUIR = value; }
        }

        /// <summary>
        /// The getter exposes the list itself, so items added through it change this object's list
        /// directly.
        /// </summary>
        public List<OCONTACTO> O_CONTACTOS
        {
            get { return _O_CONTACTOS; }
            set { _O_CONTACTOS = value; }
        }
    }
}
