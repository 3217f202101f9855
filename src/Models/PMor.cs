/*
 * Declares PMor, the item type of PAln.p_mor, and PMorEe, the item type of PEe.p_mor_ee. Each
 * holds six string properties over private backing fields. Setters store values unchanged and
 * getters return them, with no validation, so empty, null or malformed input passes through as
 * given.
 */
namespace SysaVex.Models
{
    public class PMor
    {
        private string _tp_mor;

        private string _pais_mor;

        private string _morada;

        /// <summary>
        /// _cp4 and _cp3 are two separate strings. Nothing here joins them, enforces a length or
        /// checks their characters, so any such rule must live where the values are filled or
        /// consumed.
        /// </summary>
        private string _cp4;

        private string _cp3;

        private string _local_mor;

        /// <summary>
        /// The getter and setter only forward to _tp_mor, so this property behaves exactly like an
        /// auto-property. No code in the class reads the field directly.
        /// </summary>
        public string tp_mor 
        {
            get 
            {
                return _tp_mor;
            }
            set 
            { 
                _tp_mor = value;
            } 
        }
        public string pais_mor
        {
            get
            {
                return _pais_mor;
            }
            set
            {
                _pais_mor = value;
            }
        }
        public string morada
        {
            get
            {
                return _morada;
            }
            set
            {
                _morada = value;
            }
        }
        public string cp4
        {
            get
            {
                return _cp4;
            }
            set
            {
                _cp4 = value;
            }
        }
        public string cp3
        {
            get
            {
                return _cp3;
            }
            set
            {
                _cp3 = value;
            }
        }
        public string local_mor
        {
            get
            {
                return _local_mor;
            }
            set
            {
                _local_mor = value;
            }
        }
    }

    /// <summary>
    /// PMorEe is a separate copy of PMor with _ee-suffixed names, not a subclass. An instance of
    /// one cannot be used where the other is expected, and moving data between them means copying
    /// all six properties.
    /// </summary>
    public class PMorEe
    {
        private string _tp_mor_ee;

        private string _pais_mor_ee;

        private string _morada_ee;

        private string _cp4_ee;

        private string _cp3_ee;

        private string _local_mor_ee;

        public string tp_mor_ee 
        {
            get 
            {
                return _tp_mor_ee;
            } 
            set 
            { 
                _tp_mor_ee = value;
            } 
        }
        public string pais_mor_ee
        {
            get
            {
                return _pais_mor_ee;
            }
            set
            {
                _pais_mor_ee = value;
            }
        }
        public string morada_ee
        {
            get
            {
                return _morada_ee;
            }
            set
            {
                _morada_ee = value;
            }
        }
        public string cp4_ee
        {
            get
            {
                return _cp4_ee;
            }
            set
            {
                _cp4_ee = value;
            }
        }
        public string cp3_ee
        {
            get
            {
                return _cp3_ee;
            }
            set
            {
                _cp3_ee = value;
            }
        }
        public string local_mor_ee
        {
            get
            {
                return _local_mor_ee;
            }
            set
            {
                _local_mor_ee = value;
            }
        }
    }
}
