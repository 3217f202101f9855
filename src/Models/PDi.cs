namespace SysaVex.Models
{
    public class PDi
    {
        private string headerResults;

        private string numberDocResults;

        private string numberDocResults2;

        private string nifResults;

        private string nissResults;

        private string snsResults;

        private string dateResults;

        private string countryResults;

        public string tp_di {
            get 
            {
                return headerResults;
            }
            set 
            {
                headerResults = value;
            }
        }
        public string n_di
        {
            get
            {
                return numberDocResults;
            }
            set
            {
                numberDocResults = value;
            }
        }
        public string n_di_cd
        {
            get
            {
                return numberDocResults2;
            }
            set
            {
                numberDocResults2 = value;
            }
        }
        public string nif
        {
            get
            {
                return nifResults;
            }
            set
            {
                nifResults = value;
            }
        }
        public string niss
        {
            get
            {
                return nissResults;
            }
            set
            {
                nissResults = value;
            }
        }
        public string sns
        {
            get
            {
                return snsResults;
            }
            set
            {
                snsResults = value;
            }
        }
        public string dt_val_di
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
        public string pais_emi_di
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
    }

    public class PDisEe
    {
        private string headerResults;

        private string numberDocExResults;

        private string numberDocExResults2;

        private string nifExResults;

        private string nissExResults;

        private string snsExResults;

        private string dateResults;

        private string countryResults;

        public string tp_di_ee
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
        public string n_di_ee
        {
            get
            {
                return numberDocExResults;
            }
            set
            {
                numberDocExResults = value;
            }
        }
        public string n_di_ee_cd
        {
            get
            {
                return numberDocExResults2;
            }
            set
            {
                numberDocExResults2 = value;
            }
        }
        public string nif_ee
        {
            get
            {
                return nifExResults;
            }
            set
            {
                nifExResults = value;
            }
        }
        public string niss_ee
        {
            get
            {
                return nissExResults;
            }
            set
            {
                nissExResults = value;
            }
        }
        public string sns_ee
        {
            get
            {
                return snsExResults;
            }
            set
            {
                snsExResults = value;
            }
        }
        public string dt_val_di_ee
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
        public string pais_emi_di_ee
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
    }
}
