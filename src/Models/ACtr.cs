/*
 * Groups the fields of one record into a plain class with no constructor or behaviour; most
 * members are strings, with a few ints whose types decide how values must be supplied.
 */
namespace SysaVex.Models
{
    public class ACtr
    {
        public string codigo_uo { get; set; }
        public string nome_uo { get; set; }
        public string lov_regime { get; set; }
        /// <summary>
        /// lov_vinculo is an int while every other lov_ member is a string, so callers must supply
        /// a number here and it reads 0 when never set.
        /// </summary>
        public int lov_vinculo { get; set; }
        public string lov_entidade_vinculo { get; set; }
        public string lov_vinculo2 { get; set; }
        public string lov_indice { get; set; }
        public string lov_nivel { get; set; }
        public string lov_atividade { get; set; }
        public string lov_categoria { get; set; }
        public string dt_inicio_ctr { get; set; }
        public string dt_fim_ctr { get; set; }
        /// <summary>
        /// Typed as a string, so the values it may take are not limited by the type.
        /// </summary>
        public string fg_aplicar_regime_ss { get; set; }
        public string lov_tipo_abono { get; set; }
        public string lov_grupo_docencia { get; set; }
        public string lov_grupo_musica { get; set; }
        public string lov_grupo_danca { get; set; }
        /// <summary>
        /// vl_escalao and vl_anos_permanencia_escalao default to 0 when unset, which cannot be told
        /// apart from an explicit zero.
        /// </summary>
        public int vl_escalao { get; set; }
        public string dt_inicio_escalao { get; set; }
        public int vl_anos_permanencia_escalao { get; set; }
        public string dt_prov_subida_escalao { get; set; }
        public string dt_posse { get; set; }
        public string dt_ingresso_categoria { get; set; }
        public string dt_inicio_funcoes { get; set; }
        public string dt_fim_funcoes { get; set; }
        public string lov_motivo_fim_funcoes { get; set; }
        public string dt_visto_trib_contas { get; set; }
        public string tx_num_mecan_dgrhe { get; set; }
    }
}
