using System.Collections.Generic;

namespace SysaVex.Models
{
    public class PAln
    {
        private string headerResults;
        private string numResults;

        public string cod_al_me
        {
            get
            {
                return headerResults;
            }
            set
            {
                headerResults = value;
            }
        }
        public string num_al_ext
        {
            get
            {
                return numResults;
            }
            set
            {
                numResults = value;
            }
        }
        public string nome { get; set; }
        public string dt_nasc { get; set; }
        public string sexo { get; set; }
        public string pais_nasc { get; set; }
        public string nac { get; set; }
        public List<PDi> p_dis { get; set; }
        public List<PEe> p_ee { get; set; }
        public List<PMor> p_mor { get; set; }
        public List<PCon> p_con { get; set; }
    }
}
