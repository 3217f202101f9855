/*
 * Carries one person's record as plain auto-properties with no logic, so every rule about these
 * values lives in the code that fills or reads the object. Scalar fields sit beside a set of lists
 * of A-prefixed item types, and nothing here creates those lists, so each one stays null until it
 * is assigned.
 */
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class DadosPessoa
    {
        public int id_pessoa_unica { get; set; }
        public string tx_nome_completo { get; set; }
        public string tx_1o_nome { get; set; }
        public string tx_ultimo_nome { get; set; }
        public string uo_resp_dados { get; set; }
        /// <summary>
        /// The date is kept as a string, so no format is checked here; parsing it, and handling a
        /// bad value, is left to the callers.
        /// </summary>
        public string dt_nascimento { get; set; }
        public string lov_estado_civil { get; set; }
        public string lov_sexo { get; set; }
        public string lov_nacionalidade { get; set; }
        public string lov_distrito { get; set; }
        public string lov_concelho { get; set; }
        public string lov_freguesia { get; set; }
        public string tx_nome_cga { get; set; }
        public string tx_num_cga { get; set; }
        public string tx_num_ss { get; set; }
        public string tx_num_cpme { get; set; }
        public string tx_num_assp { get; set; }
        public string tx_num_cpmf { get; set; }
        public string tx_num_adse_outro { get; set; }
        public string lov_opcao_outro_sist_saude { get; set; }
        public string fg_isento_ss { get; set; }
        public string fg_desconta_adse { get; set; }
        public string fg_deficiente { get; set; }
        public string tx_nif { get; set; }
        public string lov_servico_financas { get; set; }
        public string lov_concelho_fiscal { get; set; }
        /// <summary>
        /// Integer counts default to 0 when not set, so an unset count reads the same as a real
        /// zero.
        /// </summary>
        public int vl_num_titulares_irs { get; set; }
        /// <summary>
        /// vl_taxa_irs is a double that defaults to 0.0, and the class puts no range on it.
        /// </summary>
        public double vl_taxa_irs { get; set; }
        public int vl_num_dep_ndef { get; set; }
        public int vl_num_dep_def { get; set; }
        /// <summary>
        /// Each list property starts null, not empty, so a caller that loops over a_doc or its
        /// siblings without a null check throws NullReferenceException.
        /// </summary>
        public List<ADoc> a_doc { get; set; }
        public List<AMor> a_mor { get; set; }
        public List<ACon> a_con { get; set; }
        public List<ARel> a_rel { get; set; }
        public string lov_escalao_abono_familia { get; set; }
        public double vl_num_subs_vitalicios { get; set; }
        public double vl_outras_prest_familiares { get; set; }
        public double vl_num_subs_assist_3pessoa { get; set; }
        public string fg_maj_familias_monoparentais { get; set; }
        public List<ABnc> a_bnc { get; set; }
        public List<ASeg> a_seg { get; set; }
        public List<ASin> a_sin { get; set; }
        public List<AHab> a_hab { get; set; }
        public List<ACur> a_cur { get; set; }
        public List<AFor> a_for { get; set; }
        public List<AEst> a_est { get; set; }
        public List<ACtr> a_ctr { get; set; }
        public List<AAvl> a_avl { get; set; }
        public List<AOb> a_obs { get; set; }
        public List<ATd> a_tds { get; set; }
        public int vl_num_dias_p1 { get; set; }
        public int vl_num_dias_p2 { get; set; }
        public int vl_num_dias_trans { get; set; }
        public int vl_num_dias_art74 { get; set; }
    }
}
