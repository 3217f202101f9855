using System.Collections.Generic;

namespace SysaVex.Models
{
    public class RegistoAluno
    {
        private string dtExtResults, swResults, swVerResults, uoResults, anoLetResults;

        public string dt_ext
        {
            get { return dtExtResults; }
            set { dtExtResults = value; }
        }
        public string sw
        {
            get { return swResults; }
            set { swResults = value; }
        }
        public string sw_ver
        {
            get { return swVerResults; }
            set { swVerResults = value; }
        }
        public string uo
        {
            get { return uoResults; }
            set { uoResults = value; }
        }
        public string ano_let
        {
            get { return anoLetResults; }
            set { anoLetResults = value; }
        }
        public List<PAln> p_alns { get; set; }
    }
}
