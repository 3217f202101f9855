/*
 * Declares PDi, the item type of PAln.p_dis, and PDisEe, the item type of PEe.p_dis_ee. Each has
 * eight string properties over private backing fields. The properties only store and return
 * values, with no trimming, format check or cross-field rule, so any validation must happen
 * wherever these objects are filled or read. The two classes match field for field, with _ee added
 * to each name in PDisEe.
 */
namespace SysaVex.Models
{
    /// <summary>
    /// Every backing field starts as null, so an instance whose property was never set returns null
    /// for it, not an empty string.
    /// </summary>
    public class PDi
    {
        private string _tp_di;

        private string _n_di;

        /// <summary>
        /// _n_di_cd is kept apart from _n_di. Nothing here derives one from the other or checks
        /// that they agree.
        /// </summary>
        private string _n_di_cd;

        private string _nif;

        private string _niss;

        private string _sns;

        /// <summary>
        /// _dt_val_di is a string, not a DateTime, so no parsing or range check happens when it is
        /// assigned, and an empty or malformed value is stored as given.
        /// </summary>
        private string _dt_val_di;

        private string _pais_emi_di;

        public string tp_di {
            get 
            {
                return _tp_di;
            }
            set 
            {
                _tp_di = value;
            }
        }
        public string n_di
        {
            get
            {
                return _n_di;
            }
            set
            {
                _n_di = value;
            }
        }
        public string n_di_cd
        {
            get
            {
                return _n_di_cd;
            }
            set
            {
                _n_di_cd = value;
            }
        }
        public string nif
        {
            get
            {
                return _nif;
            }
            set
            {
                _nif = value;
            }
        }
        public string niss
        {
            get
            {
                return _niss;
            }
            set
            {
                _niss = value;
            }
        }
        public string sns
        {
            get
            {
                return _sns;
            }
            set
            {
                _sns = value;
            }
        }
        public string dt_val_di
        {
            get
            {
                return _dt_val_di;
            }
            set
            {
                _dt_val_di = value;
            }
        }
        public string pais_emi_di
        {
            get
            {
                return _pais_emi_di;
            }
            set
            {
                _pais_emi_di = value;
            }
        }
    }

    /// <summary>
    /// PDisEe has no base class or conversion link to PDi. Copying between them means assigning
    /// each of the eight properties by name, and a property added to one class does not appear in
    /// the other.
    /// </summary>
    public class PDisEe
    {
        private string _tp_di_ee;

        private string _n_di_ee;

        private string _n_di_ee_cd;

        private string _nif_ee;

        private string _niss_ee;

        private string _sns_ee;

        private string _dt_val_di_ee;

        private string _pais_emi_di_ee;

        public string tp_di_ee
        {
            get
            {
                return _tp_di_ee;
            }
            set
            {
                _tp_di_ee = value;
            }
        }
        public string n_di_ee
        {
            get
            {
                return _n_di_ee;
            }
            set
            {
                _n_di_ee = value;
            }
        }
        public string n_di_ee_cd
        {
            get
            {
                return _n_di_ee_cd;
            }
            set
            {
                _n_di_ee_cd = value;
            }
        }
        public string nif_ee
        {
            get
            {
                return _nif_ee;
            }
            set
            {
                _nif_ee = value;
            }
        }
        public string niss_ee
        {
            get
            {
                return _niss_ee;
            }
            set
            {
                _niss_ee = value;
            }
        }
        public string sns_ee
        {
            get
            {
                return _sns_ee;
            }
            set
            {
                _sns_ee = value;
            }
        }
        public string dt_val_di_ee
        {
            get
            {
                return _dt_val_di_ee;
            }
            set
            {
                _dt_val_di_ee = value;
            }
        }
        public string pais_emi_di_ee
        {
            get
            {
                return _pais_emi_di_ee;
            }
            set
            {
                _pais_emi_di_ee = value;
            }
        }
    }
}
