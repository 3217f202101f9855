/*
 * Holds one nested record tree. The root carries five header strings and a list of PEsc. Each PEsc
 * holds PAln entries, and each PAln branches into PrfPAlu and TrmPAlu lists. TrmPAlu holds TrmPCr
 * and DscplsTrm lists, and DscplsTrm holds DscplsTrmAvl. Every property is a bare get/set over a
 * private field, with no validation, defaults or shared state. No list is created here, so each
 * level stays null until a caller assigns one. Setters keep the list reference they are given, so
 * later changes to that list show through the object.
 */
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class MatriculaAluno
    {
        /// <summary>
        /// Held as a string, and nothing here parses or checks its format, which is true of every
        /// dt_ field in this file.
        /// </summary>
        private string _dt_ext;
        public string dt_ext { get => _dt_ext; set => _dt_ext = value; }

        private string _sw;
        public string sw { get => _sw; set => _sw = value; }

        private string _sw_ver;
        public string sw_ver { get => _sw_ver; set => _sw_ver = value; }

        private string _uo;
        public string uo { get => _uo; set => _uo = value; }

        private string _ano_let;
        public string ano_let { get => _ano_let; set => _ano_let = value; }

        /// <summary>
        /// Root of the tree. It stays null until assigned, so an unset value differs from an empty
        /// list, and iterating it without a null check throws.
        /// </summary>
        private List<PEsc> _p_esc;
        public List<PEsc> p_esc { get => _p_esc; set => _p_esc = value; }



        /// <summary>
        /// These nested types are public, so outside code names them as MatriculaAluno.DscplsTrm
        /// and so on; they are reached from the root through PEsc, PAln and TrmPAlu.
        /// </summary>
        public class DscplsTrm
        {
            private string _cod_dscpl;
            public string cod_dscpl { get => _cod_dscpl; set => _cod_dscpl = value; }

            private string _dt_avrb;
            public string dt_avrb { get => _dt_avrb; set => _dt_avrb = value; }

            private string _tp_avrb;
            public string tp_avrb { get => _tp_avrb; set => _tp_avrb = value; }

            private string _param_dscpl;
            public string param_dscpl { get => _param_dscpl; set => _param_dscpl = value; }

            private string _formacao;
            public string formacao { get => _formacao; set => _formacao = value; }

            /// <summary>
            /// Deepest list in the tree, reached through p_esc, then p_alns, trm_p_alu, dscpls_trm
            /// and finally this one, each of which may be null.
            /// </summary>
            private List<DscplsTrmAvl> _dscpls_trm_avl;
            public List<DscplsTrmAvl> dscpls_trm_avl { get => _dscpls_trm_avl; set => _dscpls_trm_avl = value; }
        }

        public class DscplsTrmAvl
        {
            private string _dt_avl;
            public string dt_avl { get => _dt_avl; set => _dt_avl = value; }

            private string _tp_avl;
            public string tp_avl { get => _tp_avl; set => _tp_avl = value; }

            private string _val_avl;
            public string val_avl { get => _val_avl; set => _val_avl = value; }
        }

        public class PAln
        {
            private string _cod_al_me;
            public string cod_al_me { get => _cod_al_me; set => _cod_al_me = value; }

            private string _sit_esc;
            public string sit_esc { get => _sit_esc; set => _sit_esc = value; }

            private string _dt_ini_al_esc;
            public string dt_ini_al_esc { get => _dt_ini_al_esc; set => _dt_ini_al_esc = value; }

            private string _dt_fim_al_esc;
            public string dt_fim_al_esc { get => _dt_fim_al_esc; set => _dt_fim_al_esc = value; }

            private string _ccl;
            public string ccl { get => _ccl; set => _ccl = value; }

            /// <summary>
            /// One of two int fields in this file, along with trm_ae; it reads as 0 when never set,
            /// and that cannot be told apart from an explicit 0.
            /// </summary>
            private int _ae;
            public int ae { get => _ae; set => _ae = value; }

            private string _mdl;
            public string mdl { get => _mdl; set => _mdl = value; }

            private string _tp_ens;
            public string tp_ens { get => _tp_ens; set => _tp_ens = value; }

            private string _tp_crs;
            public string tp_crs { get => _tp_crs; set => _tp_crs = value; }

            private string _cod_crs;
            public string cod_crs { get => _cod_crs; set => _cod_crs = value; }

            private string _regime;
            public string regime { get => _regime; set => _regime = value; }

            /// <summary>
            /// PAln's two lists start null and are independent, so either one may be set while the
            /// other is not.
            /// </summary>
            private List<PrfPAlu> _prf_p_alu;
            public List<PrfPAlu> prf_p_alu { get => _prf_p_alu; set => _prf_p_alu = value; }

            private List<TrmPAlu> _trm_p_alu;
            public List<TrmPAlu> trm_p_alu { get => _trm_p_alu; set => _trm_p_alu = value; }
        }

        public class PEsc
        {
            private string _esc;
            public string esc { get => _esc; set => _esc = value; }

            private List<PAln> _p_alns;
            /// <summary>
            /// Nothing here copies entries or checks ownership, so the same PAln instance can sit
            /// in more than one PEsc list.
            /// </summary>
            public List<PAln> p_alns { get => _p_alns; set => _p_alns = value; }
        }

        public class PrfPAlu
        {
            private string _tp_prf_alu;
            public string tp_prf_alu { get => _tp_prf_alu; set => _tp_prf_alu = value; }

            private string _val_prl_alu;
            public string val_prl_alu { get => _val_prl_alu; set => _val_prl_alu = value; }

            private string _dt_ini_prf;
            public string dt_ini_prf { get => _dt_ini_prf; set => _dt_ini_prf = value; }

            private string _dt_fim_prf;
            public string dt_fim_prf { get => _dt_fim_prf; set => _dt_fim_prf = value; }
        }

        public class TrmPAlu
        {
            private string _trm_cod;
            public string trm_cod { get => _trm_cod; set => _trm_cod = value; }

            private string _trm_des;
            public string trm_des { get => _trm_des; set => _trm_des = value; }

            private string _dt_ini_trm;
            public string dt_ini_trm { get => _dt_ini_trm; set => _dt_ini_trm = value; }

            private string _dt_fim_trm;
            public string dt_fim_trm { get => _dt_fim_trm; set => _dt_fim_trm = value; }

            private List<TrmPCr> _trm_p_crs;
            public List<TrmPCr> trm_p_crs { get => _trm_p_crs; set => _trm_p_crs = value; }

            private List<DscplsTrm> _dscpls_trm;
            public List<DscplsTrm> dscpls_trm { get => _dscpls_trm; set => _dscpls_trm = value; }
        }

        public class TrmPCr
        {
            private string _trm_ccl;
            public string trm_ccl { get => _trm_ccl; set => _trm_ccl = value; }

            /// <summary>
            /// An int like ae. The trm_ fields here sit beside ae, mdl, tp_crs and cod_crs on PAln,
            /// but nothing here copies or compares the two sets.
            /// </summary>
            private int _trm_ae;
            public int trm_ae { get => _trm_ae; set => _trm_ae = value; }

            private string _trm_mdl;
            public string trm_mdl { get => _trm_mdl; set => _trm_mdl = value; }

            private string _trm_tp_crs;
            public string trm_tp_crs { get => _trm_tp_crs; set => _trm_tp_crs = value; }

            private string _trm_cod_crs;
            public string trm_cod_crs { get => _trm_cod_crs; set => _trm_cod_crs = value; }
        }
    }
}
