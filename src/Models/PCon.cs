/*
 * Defines two small pairs of strings: PCon is the item type of PAln.p_con, and PConEe is the item
 * type of PEe.p_con_ee.
 */
namespace SysaVex.Models
{
    public class PCon
    {
        private string _tp_con;
        private string _val_con;

        public string tp_con { 
            get 
            {
                return _tp_con;
            } 
            set 
            {
                _tp_con = value;
            } 
        }
        public string val_con 
        {
            get
            {
                return _val_con;
            }
            set 
            { 
                _val_con = value;
            }
        }
        
    }

    /// <summary>
    /// PConEe repeats PCon's two fields under _ee names. The two types share no base class or
    /// conversion, so a field added to one must be added to the other by hand.
    /// </summary>
    public class PConEe
    {
        private string _tp_con_ee;
        private string _val_con_ee;

        public string tp_con_ee {
            get 
            {
                return _tp_con_ee;
            } 
            set 
            {
                _tp_con_ee = value;
            }
        }
        public string val_con_ee {
            get
            {
                return _val_con_ee;
            }
            set
            {
                _val_con_ee = value;
            }
        }
    }
}
