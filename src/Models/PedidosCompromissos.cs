/*
 * Groups a list of request lines under one school year, one taxpayer number and one unit code. The
 * outer class holds these header values, and the nested LinhaPedidos class holds one line each,
 * all as plain properties with no validation. The Pedidos list is not created here, so it stays
 * null until a caller assigns one.
 */
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class PedidosCompromissos
    {
        /// <summary>
        /// An int that defaults to 0 when never set, which cannot be told apart from an explicit 0.
        /// </summary>
        private int _id_ano_letivo;
        private string _des_ano_letivo;
        /// <summary>
        /// The header nif is an int while LinhaPedidos.nif is a string, so comparing the two needs
        /// a conversion, and the int form drops any leading zeros.
        /// </summary>
        private int _nif;
        private string _cod_uo;
        private List<LinhaPedidos> _Pedidos;

        public int id_ano_letivo
        {
            get { return _id_ano_letivo; }
            set { _id_ano_letivo = value; }
        }
        public string des_ano_letivo
        {
            get { return _des_ano_letivo; }
            set { _des_ano_letivo = value; }
        }
        public int nif
        {
            get { return _nif; }
            set { _nif = value; }
        }
        public string cod_uo
        {
            get { return _cod_uo; }
            set { _cod_uo = value; }
        }
        public List<LinhaPedidos> Pedidos
        {
            get { return _Pedidos; }
            set { _Pedidos = value; }
        }

        public class LinhaPedidos
        {
            private string _nif;
            private string _nome;
            /// <summary>
            /// Amounts use decimal, which stores base-10 fractions exactly, so 0.10 plus 0.20 gives
            /// exactly 0.30 with no rounding error.
            /// </summary>
            private decimal _valor;
            /// <summary>
            /// Identifiers and codes on a line are strings, so no numeric format is enforced on
            /// them.
            /// </summary>
            private string _id_pedido;
            private string _num_compromisso;
            private string _conta;
            private string _rubrica_despesa;
            private string _rubrica_receita;
            /// <summary>
            /// media and medida are two separate fields, and nothing links one to the other.
            /// </summary>
            private string _media;
            private string _medida;
            private string _fofi;
            private string _atividade;
            public string nif
            {
                get { return _nif; }
                set { _nif = value; }
            }
            public string nome
            {
                get { return _nome; }
                set { _nome = value; }
            }
            public decimal valor
            {
                get { return _valor; }
                set { _valor = value; }
            }
            public string id_pedido
            {
                get { return _id_pedido; }
                set { _id_pedido = value; }
            }
            public string num_compromisso
            {
                get { return _num_compromisso; }
                set { _num_compromisso = value; }
            }
            public string conta
            {
                get { return _conta; }
                set { _conta = value; }
            }
            public string rubrica_despesa
            {
                get { return _rubrica_despesa; }
                set { _rubrica_despesa = value; }
            }
            public string rubrica_receita
            {
                get { return _rubrica_receita; }
                set { _rubrica_receita = value; }
            }
            public string media
            {
                get { return _media; }
                set { _media = value; }
            }
            public string medida
            {
                get { return _medida; }
                set { _medida = value; }
            }
            public string fofi
            {
                get { return _fofi; }
                set { _fofi = value; }
            }
            public string atividade
            {
                get { return _atividade; }
                set { _atividade = value; }
            }
        }
    }
}
