/*
 * Carries six string properties for one record; each is a plain auto-property, so nothing checks
 * their format or length.
 */
namespace SysaVex.Models
{
    public class ABnc
    {
        public string lov_tipo_dados_bancarios { get; set; }
        public string lov_banco { get; set; }
        public string tx_balcao { get; set; }
        public string tx_nib { get; set; }
        public string tx_iban { get; set; }
        public string tx_bic_swift { get; set; }
    }
}
