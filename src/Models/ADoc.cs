/*
 * Holds five string properties for one record, with no validation and null as each default.
 */
namespace SysaVex.Models
{
    public class ADoc
    {
        public string lov_tipo_documento { get; set; }
        public string tx_ent_emissora { get; set; }
        public string tx_num_documento { get; set; }
        public string dt_emissao { get; set; }
        public string dt_validade { get; set; }
    }
}
