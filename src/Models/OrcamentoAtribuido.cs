/*
 * Groups ANO and UO, both strings, with a list of LinhasOrcamentoAtribuido lines exposed as
 * O_LINHAS.
 */
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class OrcamentoAtribuido
    {
        private string _ANO;
        public string ANO
        {
            get { return _ANO; }
            set { _ANO = value; }
        }

        private string _UO;
        public string UO
        {
            get { return _UO; }
            set { _UO = value; }
        }

        /// <summary>
        /// Stays null until a list is assigned, so code that walks O_LINHAS must check for null
        /// first.
        /// </summary>
        private List<LinhasOrcamentoAtribuido> _LinhasOrcamentoAtribuido;
        public List<LinhasOrcamentoAtribuido> O_LINHAS
        {
            get { return _LinhasOrcamentoAtribuido; }
            set { _LinhasOrcamentoAtribuido = value; }
        }
    }
}
