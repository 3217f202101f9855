/*
 * Acts as the top-level container: five header strings declared on one line, then p_alns, the list
 * of PAln records. Those records in turn nest the PDi, PEe, PMor and PCon lists.
 */
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class RegistoAluno
    {
        private string _dt_ext, _sw, _sw_ver, _uo, _ano_let;

        public string dt_ext
        {
            get { return _dt_ext; }
            set { _dt_ext = value; }
        }
        public string sw
        {
            get { return _sw; }
            set { _sw = value; }
        }
        public string sw_ver
        {
            get { return _sw_ver; }
            set { _sw_ver = value; }
        }
        public string uo
        {
            get { return _uo; }
            set { _uo = value; }
        }
        public string ano_let
        {
            get { return _ano_let; }
            set { _ano_let = value; }
        }
        /// <summary>
        /// p_alns starts as null, so a list must be assigned before any record is added.
        /// </summary>
        public List<PAln> p_alns { get; set; }
    }
}
