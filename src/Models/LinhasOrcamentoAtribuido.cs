/*
 * Holds one line of values as plain get/set properties over private fields: six strings and one
 * double, with no validation or derived values. OrcamentoAtribuido gathers these lines in its
 * O_LINHAS list.
 */
namespace SysaVex.Models
{
    public class LinhasOrcamentoAtribuido
    {
        private string _FOFI;
        public string FOFI
        {
            get { return _FOFI; }
            set { _FOFI = value; }
        }

        private string _ACT;
        public string ACT
        {
            get { return _ACT; }
            set { _ACT = value; }
        }

        private string _CT;
        public string CT
        {
            get { return _CT; }
            set { _CT = value; }
        }

        private string _CE1;
        public string CE1
        {
            get { return _CE1; }
            set { _CE1 = value; }
        }

        private string _CE2;
        public string CE2
        {
            get { return _CE2; }
            set { _CE2 = value; }
        }

        private string _BLC;
        public string BLC
        {
            get { return _BLC; }
            set { _BLC = value; }
        }

        /// <summary>
        /// A binary floating-point value, so sums over many lines can drift: 0.1 + 0.2 gives
        /// 0.30000000000000004, not 0.3. It stays 0 until set.
        /// </summary>
        private double _ATRIB;
        public double ATRIB
        {
            get { return _ATRIB; }
            set { _ATRIB = value; }
        }
    }
}
