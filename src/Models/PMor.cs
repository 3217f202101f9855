namespace SysaVex.Models
{
    public class PMor
    {
        private string typeAddressResults;

        private string countryResults;

        private string addressResults;

        private string cp4Results;

        private string cp3Results;

        private string localResults;

        public string tp_mor 
        {
            get 
            {
                return typeAddressResults;
            }
            set 
            { 
                typeAddressResults = value;
            } 
        }
        public string pais_mor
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
        public string morada
        {
            get
            {
                return addressResults;
            }
            set
            {
                addressResults = value;
            }
        }
        public string cp4
        {
            get
            {
                return cp4Results;
            }
            set
            {
                cp4Results = value;
            }
        }
        public string cp3
        {
            get
            {
                return cp3Results;
            }
            set
            {
                cp3Results = value;
            }
        }
        public string local_mor
        {
            get
            {
                return localResults;
            }
            set
            {
                localResults = value;
            }
        }
    }

    public class PMorEe
    {
        private string typeAddressExResults;

        private string countryExResults;

        private string addressExResults;

        private string cp4ExResults;

        private string cp3ExResults;

        private string localExResults;

        public string tp_mor_ee 
        {
            get 
            {
                return typeAddressExResults;
            } 
            set 
            { 
                typeAddressExResults = value;
            } 
        }
        public string pais_mor_ee
        {
            get
            {
                return countryExResults;
            }
            set
            {
                countryExResults = value;
            }
        }
        public string morada_ee
        {
            get
            {
                return addressExResults;
            }
            set
            {
                addressExResults = value;
            }
        }
        public string cp4_ee
        {
            get
            {
                return cp4ExResults;
            }
            set
            {
                cp4ExResults = value;
            }
        }
        public string cp3_ee
        {
            get
            {
                return cp3ExResults;
            }
            set
            {
                cp3ExResults = value;
            }
        }
        public string local_mor_ee
        {
            get
            {
                return localExResults;
            }
            set
            {
                localExResults = value;
            }
        }
    }
}
