/*
 * Holds one record as plain strings plus four lists of nested records (PDi, PEe, PMor, PCon). It
 * is the item type that RegistoAluno collects in p_alns. No member computes or checks anything,
 * and every value is returned exactly as it was set.
 */
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class PAln
    {
        private string _cod_al_me;
        private string _num_al_ext;

        public string cod_al_me
        {
            get
            {
                return _cod_al_me;
            }
            set
            {
                _cod_al_me = value;
            }
        }
        public string num_al_ext
        {
            get
            {
                return _num_al_ext;
            }
            set
            {
                _num_al_ext = value;
            }
        }
        public string nome { get; set; }
        public string dt_nasc { get; set; }
        public string sexo { get; set; }
        public string pais_nasc { get; set; }
        public string nac { get; set; }
        /// <summary>
        /// The four lists have no initializer, so reading one before it is assigned yields null,
        /// and calling Add on it throws NullReferenceException.
        /// </summary>
        public List<PDi> p_dis { get; set; }
        public List<PEe> p_ee { get; set; }
        public List<PMor> p_mor { get; set; }
        public List<PCon> p_con { get; set; }
    }
}
