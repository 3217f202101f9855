/*
 * Carries a string payload together with uo, ano, mes, two further strings and a list of LReq
 * entries, each holding its own year, month, type and number. The parameterless constructor leaves
 * the strings null and the numbers zero but starts p_req as an empty list. The full constructor
 * copies each argument into the matching property. No member checks its input.
 */
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class DadosFicheiroSEPA
    {

        // variáveis
        private string _dt_ext;
        public string dt_ext
        {
            get { return _dt_ext; }
            set { _dt_ext = value; }
        }

        private string _sw_ver;
        public string sw_ver
        {
            get { return _sw_ver; }
            set { _sw_ver = value; }
        }

        private string _uo;
        public string uo
        {
            get { return _uo; }
            set { _uo = value; }
        }

        private int _ano;
        public int ano
        {
            get { return _ano; }
            set { _ano = value; }
        }

        private int _mes;
        public int mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        /// <summary>
        /// Kept as an opaque string; nothing in this class encodes, decodes or validates it.
        /// </summary>
        private string _sepa_base64;
        public string sepa_base64
        {
            get { return _sepa_base64; }
            set { _sepa_base64 = value; }
        }

        private List<LReq> _p_req;
        public List<LReq> p_req
        {
            get { return _p_req; }
            set { _p_req = value; }
        }

        // Construtores
        public DadosFicheiroSEPA()
        {
            p_req = new List<LReq>();
        }

        /// <summary>
        /// Stores the given list reference itself, so a null argument leaves p_req null, and later
        /// changes made through the caller's list show up here too.
        /// </summary>
        public DadosFicheiroSEPA(string dt_ext, string sw_ver, string uo, int ano, int mes,
            string sepa_base64, List<LReq> p_req)
        {
            this.dt_ext = dt_ext;
            this.sw_ver = sw_ver;
            this.uo = uo;
            this.ano = ano;
            this.mes = mes;
            this.sepa_base64 = sepa_base64;
            this.p_req = p_req;
        }

        // LReq
        public class LReq
        {
            /// <summary>
            /// Like the outer ano and mes, these are bare ints with no range check, and a
            /// default-constructed LReq has both at zero.
            /// </summary>
            private int _ano_req;
            public int ano_req
            {
                get { return _ano_req; }
                set { _ano_req = value; }
            }

            private int _mes_req;
            public int mes_req
            {
                get { return _mes_req; }
                set { _mes_req = value; }
            }

            private string _tp_req;
            public string tp_req
            {
                get { return _tp_req; }
                set { _tp_req = value; }
            }

            private string _n_req;
            public string n_req
            {
                get { return _n_req; }
                set { _n_req = value; }
            }


            public LReq() { }

            public LReq(int ano_req, int mes_req, string tp_req, string n_req)
            {
                this.ano_req = ano_req;
                this.mes_req = mes_req;
                this.tp_req = tp_req;
                this.n_req = n_req;
            }
        }
    }
}
