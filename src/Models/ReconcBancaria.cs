/*
 * Packages an export made of header values and a list of Dados lines. The header holds an
 * extraction date, a software name and version, a unit, a year and a period. The full constructor
 * formats the date to text and stores the given list, while the parameterless one starts with an
 * empty list so lines can be added at once. Each Dados line holds bank and account balance figures
 * and adjustments as doubles, plus bank, account and IBAN strings.
 */
using System;
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class ReconcBancaria
    {
        /// <summary>
        /// Stored as text; the full constructor writes it as a two-digit day, a two-digit month and
        /// a four-digit year joined by dashes.
        /// </summary>
        private string  _dt_ext;
        private string  _sw;
        private string  _sw_ver;
        private string  _uo;
        private int     _ano;
        private int     _periodo;

        private List<Dados> _linhas;

        public string dt_ext
        {
            get { return _dt_ext; }
            set { _dt_ext = value; }
        }
        public string sw
        {
            get { return _sw; }
            set { _sw = value; }
        }
        public string sw_ver
        {
            get { return _sw_ver; }
            set { _sw_ver = value; }
        }
        public string uo
        {
            get { return _uo; }
            set { _uo = value; }
        }
        public int ano
        {
            get { return _ano; }
            set { _ano = value; }
        }
        public int periodo
        {
            get { return _periodo; }
            set { _periodo = value; }
        }
        public List<Dados> linhas
        {
            get { return _linhas; }
            set { _linhas = value; }
        }

        public ReconcBancaria()
        {
            // Starting with an empty list lets callers add lines straight away without a null
            // check.
            linhas = new List<Dados>();
        }
        /// <summary>
        /// The software parameter lands in sw; every argument maps by position, so swapping two
        /// strings compiles without error.
        /// </summary>
        public ReconcBancaria(DateTime DataExportacao, string software, string sw_ver, string uo, int ano, int periodo, List<Dados> linhas  )
        {
            dt_ext = DataExportacao.ToString("dd-MM-yyyy");
            this.sw_ver = sw_ver;
            this.uo = uo;
            this.ano = ano;
            this.periodo = periodo;
            this.sw = software;

            // Stores the caller's list reference, not a copy, so later changes to that list show
            // here, and a null argument leaves linhas null.
            this.linhas = linhas;
        }

        public class Dados
        {
            private string _banco;
            private string _conta;
            /// <summary>
            /// Amounts are double, unlike the decimal used in PedidosCompromissos, so values such
            /// as 0.1 carry binary rounding error when summed.
            /// </summary>
            private double _saldo_banco;
            private double _ot_adic;
            private double _ot_sub;
            private double _saldo_contab;
            private double _comis;
            private string _iban;

            public string banco
            {
                get { return _banco; }
                set { _banco = value; }
            }
            public string conta
            {
                get { return _conta; }
                set { _conta = value; }
            }
            public double saldo_banco
            {
                get { return _saldo_banco; }
                set { _saldo_banco = value; }
            }
            public double ot_adic
            {
                get { return _ot_adic; }
                set { _ot_adic = value; }
            }
            public double ot_sub
            {
                get { return _ot_sub; }
                set { _ot_sub = value; }
            }
            public double saldo_contab
            {
                get { return _saldo_contab; }
                set { _saldo_contab = value; }
            }
            public double comis
            {
                get { return _comis; }
                set { _comis = value; }
            }
            public string iban
            {
                get { return _iban; }
                set { _iban = value; }
            }

            /// <summary>
            /// Leaves every amount at 0 and every string null, for callers that set the properties
            /// one by one.
            /// </summary>
            public Dados() {  }

            public Dados(string Banco, string Conta, double SaldoBanco, double OpTransitoAdicionar, 
                double OpTransitoSubtrair, double SaldoContabilisitico, double Comissao, string IBAN)
            {
                this.banco = Banco;
                this.conta = Conta;
                this.saldo_banco = SaldoBanco;
                this.ot_adic = OpTransitoAdicionar;
                this.ot_sub = OpTransitoSubtrair;
                this.saldo_contab = SaldoContabilisitico;
                this.comis = Comissao;
                this.iban = IBAN;
            }
        }
    }
}
