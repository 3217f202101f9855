/*
 * Describes a record nested under PAln.p_ee. It holds nine string values plus three lists whose
 * item types are the _ee variants PDisEe, PMorEe and PConEe. This forms a second level of nesting
 * that mirrors how PAln holds PDi, PMor and PCon lists. It uses separate types, so the two levels
 * never share item classes.
 */
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class PEe
    {
        private string _nome_ee;

        private string _dt_nasc_ee;

        private string _sexo_ee;

        private string _pais_nasc_ee;

        private string _nac_ee;

        /// <summary>
        /// _dt_ini_ee and _dt_fim_ee are independent strings. Nothing here relates the two values
        /// to each other or checks their format.
        /// </summary>
        private string _dt_ini_ee;

        private string _dt_fim_ee;

        private string _tp_rel_ee;

        private string _enq_rel_ee;

        public string nome_ee
        {
            get
            {
                return _nome_ee;
            }
            set
            {
                _nome_ee = value;
            }
        }
        public string dt_nasc_ee
        {
            get
            {
                return _dt_nasc_ee;
            }
            set
            {
                _dt_nasc_ee = value;
            }
        }
        public string sexo_ee
        {
            get
            {
                return _sexo_ee;
            }
            set
            {
                _sexo_ee = value;
            }
        }
        public string pais_nasc_ee
        {
            get
            {
                return _pais_nasc_ee;
            }
            set
            {
                _pais_nasc_ee = value;
            }
        }
        public string nac_ee
        {
            get
            {
                return _nac_ee;
            }
            set
            {
                _nac_ee = value;
            }
        }
        public string dt_ini_ee
        {
            get
            {
                return _dt_ini_ee;
            }
            set
            {
                _dt_ini_ee = value;
            }
        }
        public string dt_fim_ee
        {
            get
            {
                return _dt_fim_ee;
            }
            set
            {
                _dt_fim_ee = value;
            }
        }
        public string tp_rel_ee
        {
            get
            {
                return _tp_rel_ee;
            }
            set
            {
                _tp_rel_ee = value;
            }
        }
        public string enq_rel_ee
        {
            get
            {
                return _enq_rel_ee;
            }
            set
            {
                _enq_rel_ee = value;
            }
        }
        /// <summary>
        /// These three lists have no initializer and default to null. Unlike the nine string
        /// properties, they are auto-properties with no explicit backing field.
        /// </summary>
        public List<PDisEe> p_dis_ee { get; set; }
        public List<PMorEe> p_mor_ee { get; set; }
        public List<PConEe> p_con_ee { get; set; }
    }
}
