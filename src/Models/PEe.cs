using System.Collections.Generic;

namespace SysaVex.Models
{
    public class PEe
    {
        private string nameExResults;

        private string dateResults;

        private string sexEeResults;

        private string countryResults;

        private string nationResults;

        private string dateStartResults;

        private string dateEndResults;

        private string relationshipResults;

        private string reqEnqResults;

        public string nome_ee
        {
            get
            {
                return nameExResults;
            }
            set
            {
                nameExResults = value;
            }
        }
        public string dt_nasc_ee
        {
            get
            {
                return dateResults;
            }
            set
            {
                dateResults = value;
            }
        }
        public string sexo_ee
        {
            get
            {
                return sexEeResults;
            }
            set
            {
                sexEeResults = value;
            }
        }
        public string pais_nasc_ee
        {
            get
            {
                return countryResults;
            }
            set
            {
                countryResults = value;
            }
        }
        public string nac_ee
        {
            get
            {
                return nationResults;
            }
            set
            {
                nationResults = value;
            }
        }
        public string dt_ini_ee
        {
            get
            {
                return dateStartResults;
            }
            set
            {
                dateStartResults = value;
            }
        }
        public string dt_fim_ee
        {
            get
            {
                return dateEndResults;
            }
            set
            {
                dateEndResults = value;
            }
        }
        public string tp_rel_ee
        {
            get
            {
                return relationshipResults;
            }
            set
            {
                relationshipResults = value;
            }
        }
        public string enq_rel_ee
        {
            get
            {
                return reqEnqResults;
            }
            set
            {
                reqEnqResults = value;
            }
        }
        public List<PDisEe> p_dis_ee { get; set; }
        public List<PMorEe> p_mor_ee { get; set; }
        public List<PConEe> p_con_ee { get; set; }
    }
}
