/*
 * Describes a tree of documents for one uo, nif and ano. Each Guia holds a periodo, n_doc,
 * n_doc_old, a type, one Duc with reference, date and amount, and a list of Linha entries. Each
 * Linha carries code strings, an int ff and an amount, plus a list of PReposicao entries with
 * contributor data and a value. Every member is a field-backed property with no checks, so a new
 * object has null references at each level. A consumer walking the tree must test each list and
 * the duc before using it.
 */
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class DocumentoReceita
    {
        private string _uo;
        public string uo
        {
            get { return _uo; }
            set { _uo = value; }
        }
        private int _nif;

        public int nif
        {
            get { return _nif; }
            set { _nif = value; }
        }
        private int _ano;

        public int ano
        {
            get { return _ano; }
            set { _ano = value; }
        }

        /// <summary>
        /// Null until assigned. An empty list and a null one are different states that only the
        /// caller can tell apart.
        /// </summary>
        private List<Guia> _guias;

        public List<Guia> guias
        {
            get { return _guias; }
            set { _guias = value; }
        }

        public class Guia
        {
            private int _periodo;

            public int periodo
            {
                get { return _periodo; }
                set { _periodo = value; }
            }
            private string _n_doc;

            public string n_doc
            {
                get { return _n_doc; }
                set { _n_doc = value; }
            }
            /// <summary>
            /// Sits beside n_doc with no link enforced between them; either may be null or equal to
            /// the other.
            /// </summary>
            private string _n_doc_old;

            public string n_doc_old
            {
                get { return _n_doc_old; }
                set { _n_doc_old = value; }
            }
            private string _tp_doc;

            public string tp_doc
            {
                get { return _tp_doc; }
                set { _tp_doc = value; }
            }
            private Duc _duc;

            public Duc duc
            {
                get { return _duc; }
                set { _duc = value; }
            }
            private List<Linha> _linhas;

            public List<Linha> linhas
            {
                get { return _linhas; }
                set { _linhas = value; }
            }
        }

        public class Duc
        {
            private string _num_duc;

            public string num_duc
            {
                get { return _num_duc; }
                set { _num_duc = value; }
            }
            private string _ref_pag;

            public string ref_pag
            {
                get { return _ref_pag; }
                set { _ref_pag = value; }
            }
            /// <summary>
            /// dt_pag is kept as text, so its format depends on whoever fills it and no parsing
            /// happens here.
            /// </summary>
            private string _dt_pag;

            public string dt_pag
            {
                get { return _dt_pag; }
                set { _dt_pag = value; }
            }
            /// <summary>
            /// A double amount: for example, 0.1 + 0.2 sums to 0.30000000000000004, so totals of
            /// several values may need rounding before comparison.
            /// </summary>
            private double _val_pag;

            public double val_pag
            {
                get { return _val_pag; }
                set { _val_pag = value; }
            }
        }

        public class Linha
        {
            private string _prg;

            public string prg
            {
                get { return _prg; }
                set { _prg = value; }
            }
            private string _med;

            public string med
            {
                get { return _med; }
                set { _med = value; }
            }
            private string _ce;

            public string ce
            {
                get { return _ce; }
                set { _ce = value; }
            }
            /// <summary>
            /// An int here, while ff_origem in PReposicao is a string, so matching the two needs a
            /// conversion.
            /// </summary>
            private int _ff;

            public int ff
            {
                get { return _ff; }
                set { _ff = value; }
            }
            /// <summary>
            /// A double like val_pag, while val_entr below is an int, so a fractional part survives
            /// in mnt but not in val_entr.
            /// </summary>
            private double _mnt;

            public double mnt
            {
                get { return _mnt; }
                set { _mnt = value; }
            }
            private string _ase;

            public string ase
            {
                get { return _ase; }
                set { _ase = value; }
            }
            private string _poch;

            public string poch
            {
                get { return _poch; }
                set { _poch = value; }
            }
            private List<PReposicao> _p_reposicao;

            public List<PReposicao> p_reposicao
            {
                get { return _p_reposicao; }
                set { _p_reposicao = value; }
            }
        }

        public class PReposicao
        {
            private string _num_aut;

            public string num_aut
            {
                get { return _num_aut; }
                set { _num_aut = value; }
            }
            private string _ff_origem;

            public string ff_origem
            {
                get { return _ff_origem; }
                set { _ff_origem = value; }
            }
            private string _eco_desp;

            public string eco_desp
            {
                get { return _eco_desp; }
                set { _eco_desp = value; }
            }
            private string _nome_cont;

            public string nome_cont
            {
                get { return _nome_cont; }
                set { _nome_cont = value; }
            }
            /// <summary>
            /// The int range tops out at 2147483647, which holds any nine-digit number; anything
            /// larger does not fit.
            /// </summary>
            private int _nif_cont;

            public int nif_cont
            {
                get { return _nif_cont; }
                set { _nif_cont = value; }
            }
            private string _mor_cont;

            public string mor_cont
            {
                get { return _mor_cont; }
                set { _mor_cont = value; }
            }
            /// <summary>
            /// Whole numbers only. Assigning a fractional amount needs an explicit cast that drops
            /// the fraction, so 12.75 becomes 12.
            /// </summary>
            private int _val_entr;

            public int val_entr
            {
                get { return _val_entr; }
                set { _val_entr = value; }
            }
            private string _mot_entr;

            public string mot_entr
            {
                get { return _mot_entr; }
                set { _mot_entr = value; }
            }
        }
    }
}
