namespace SysaVex.Models
{
    public class PCon
    {
        private string headerResults;
        private string textResults;

        public string tp_con { 
            get 
            {
                return headerResults;
            } 
            set 
            {
                headerResults = value;
            } 
        }
        public string val_con 
        {
            get
            {
                return textResults;
            }
            set 
            { 
                textResults = value;
            }
        }
        
    }

    public class PConEe
    {
        private string headerResults;
        private string textResults;

        public string tp_con_ee {
            get 
            {
                return headerResults;
            } 
            set 
            {
                headerResults = value;
            }
        }
        public string val_con_ee {
            get
            {
                return textResults;
            }
            set
            {
                textResults = value;
            }
        }
    }
}
