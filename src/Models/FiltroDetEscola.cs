/*
 * Holds one Filtros instance for a school detail lookup, alongside a fixed set of three-letter
 * situation codes exposed as public string constants.
 */
namespace SysaVex.Models
{
    public class FiltroDetEscola
    {
        #region Constantes

        /// <summary>
        /// These are plain string constants, and nothing in this class checks any value against
        /// them.
        /// </summary>
        public const string SIT_ESC_ADC = "ADC";
        public const string SIT_ESC_AEF = "AEF";
        public const string SIT_ESC_EFU = "EFU";
        public const string SIT_ESC_EXT = "EXT";
        public const string SIT_ESC_FDF = "FDF";
        public const string SIT_ESC_INE = "INE";
        public const string SIT_ESC_REP = "REP";
        public const string SIT_ESC_SIF = "SIF";
        public const string SIT_ESC_SUS = "SUS";

        #endregion

        /// <summary>
        /// The field stays null until a caller assigns it, since nothing here creates it.
        /// </summary>
        private Filtros _filtros;

        public Filtros filtros
        {
            get { return _filtros; }
            set { _filtros = value; }
        }
    }
}
