/*
 * Carries search criteria as a mutable bag of optional values: two nullable row bounds, a nullable
 * school id, many string fields and two string lists. Each property is a plain getter and setter
 * over its own backing field, with no validation, defaults or cross-field checks. A caller sets
 * only the criteria it needs and leaves the rest null. Nothing here links the fields to each
 * other, so any meaning such as ranges or list matching belongs to whoever reads the object.
 */
using System;
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class Filtros
    {
        /// <summary>
        /// Nullable, so an unset bound stays null and can be told apart from an explicit 0; nothing
        /// enforces that the initial value is at most the final one.
        /// </summary>
        private Nullable<int> _linha_inicial;
        private Nullable<int> _linha_final;


        /// <summary>
        /// A nullable int, unlike the string codes below, so an absent id reads as null rather than
        /// 0.
        /// </summary>
        private Nullable<int> _id_escola;
        private string _cod_uo;
        private string _cod_escola;
        private string _nome_escola;
        private string _localidade;
        private string _cod_concelho;
        private string _cod_districto;
        private string _cod_dsr;
        private string _cod_qzp;
        private string _id_nuts;
        private string _grupo_natureza_inst;
        private string _regime_funcional;
        private string _tipologia;
        private string _tutela;
        private string _ensinos_min;
        private string _actividades;
        private string _natureza_institucional;
        private string _situacao_escola;
        /// <summary>
        /// Stored as text, not a number, so any arithmetic on it needs a parse by the reader.
        /// </summary>
        private string _total_reg;
        /// <summary>
        /// Both lists start null and are never created here, so a caller must assign a list before
        /// adding items; null and an empty list remain distinct states.
        /// </summary>
        private List<string> _projectos;
        private List<string> _ciclos;
        /// <summary>
        /// Kept as a plain string; this class imposes no format on it.
        /// </summary>
        private string _dt_esc;


        /// <summary>
        /// The getter returns the field as is, so a null read means the bound was never set.
        /// </summary>
        public Nullable<int> linha_inicial
        {
            get { return _linha_inicial; }
            set { _linha_inicial = value; }
        }
        public Nullable<int> linha_final
        {
            get { return _linha_final; }
            set { _linha_final = value; }
        }
        public Nullable<int> id_escola
        {
            get { return _id_escola; }
            set { _id_escola = value; }
        }
        public string cod_uo
        {
            get { return _cod_uo; }
            set { _cod_uo = value; }
        }
        public string cod_escola
        {
            get { return _cod_escola; }
            set { _cod_escola = value; }
        }
        public string nome_escola
        {
            get { return _nome_escola; }
            set { _nome_escola = value; }
        }
        public string localidade
        {
            get { return _localidade; }
            set { _localidade = value; }
        }
        public string cod_concelho
        {
            get { return _cod_concelho; }
            set { _cod_concelho = value; }
        }
        public string cod_districto
        {
            get { return _cod_districto; }
            set { _cod_districto = value; }
        }
        public string cod_dsr
        {
            get { return _cod_dsr; }
            set { _cod_dsr = value; }
        }
        public string cod_qzp
        {
            get { return _cod_qzp; }
            set { _cod_qzp = value; }
        }
        public string id_nuts
        {
            get { return _id_nuts; }
            set { _id_nuts = value; }
        }
        public string grupo_natureza_inst
        {
            get { return _grupo_natureza_inst; }
            set { _grupo_natureza_inst = value; }
        }
        public string regime_funcional
        {
            get { return _regime_funcional; }
            set { _regime_funcional = value; }
        }
        public string tipologia
        {
            get { return _tipologia; }
            set { _tipologia = value; }
        }
        public string tutela
        {
            get { return _tutela; }
            set { _tutela = value; }
        }
        public string ensinos_min
        {
            get { return _ensinos_min; }
            set { _ensinos_min = value; }
        }
        public string actividades
        {
            get { return _actividades; }
            set { _actividades = value; }
        }
        public string natureza_institucional
        {
            get { return _natureza_institucional; }
            set { _natureza_institucional = value; }
        }
        public string situacao_escola
        {
            get { return _situacao_escola; }
            set { _situacao_escola = value; }
        }
        public string total_reg
        {
            get { return _total_reg; }
            set { _total_reg = value; }
        }
        public List<string> projectos
        {
            get { return _projectos; }
            set { _projectos = value; }
        }
        public List<string> ciclos
        {
            get { return _ciclos; }
            set { _ciclos = value; }
        }
        public string dt_esc
        {
            get { return _dt_esc; }
            set { _dt_esc = value; }
        }
    }
}
