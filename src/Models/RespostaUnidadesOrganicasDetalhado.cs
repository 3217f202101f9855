/*
 * Holds one flat record of string auto-properties plus a list of Contactos entries, which are also
 * string auto-properties. Nothing converts or validates values, so numeric or date-like fields
 * stay text.
 */
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class RespostaUnidadesOrganicasDetalhado
    {
        public string CODUOME { get; set; }
        public string NIF { get; set; }
        public string NOME { get; set; }
        public string NOMEABREV { get; set; }
        public string DTINICIO { get; set; }
        public string CODTIPOAGRUPAMENTO { get; set; }
        public string TIPOAGRUPAMENTO { get; set; }
        public string MORADA { get; set; }
        /// <summary>
        /// CP4 and CP3 are separate strings, and nothing here joins or checks them.
        /// </summary>
        public string CP4 { get; set; }
        public string CP3 { get; set; }
        public string LOCALIDADE { get; set; }
        public string COD_CONCELHO { get; set; }
        public string CONCELHO { get; set; }
        public string COD_DISTRITO { get; set; }
        public string DISTRITO { get; set; }
        public string CODESCOLAMESEDE { get; set; }
        public string CODDSR { get; set; }
        public string DSR { get; set; }
        public string CODQZP { get; set; }
        public string CODSF { get; set; }
        public string IDNUTS { get; set; }
        /// <summary>
        /// LATITUDE and LONGITUDE are strings, so callers must parse them before doing any
        /// arithmetic, and the result of parsing depends on the decimal separator of the culture
        /// used.
        /// </summary>
        public string LATITUDE { get; set; }
        public string LONGITUDE { get; set; }
        public string CODGRUPONATUREZAINST { get; set; }
        public string GRUPONATUREZAINST { get; set; }
        public string REGIMEFUNCIONAL { get; set; }
        public string TIPOLOGIA { get; set; }
        public string TUTELA { get; set; }
        public string ENSINOS_MIN { get; set; }
        public string ATIVIDADES { get; set; }
        public string PROJETOS { get; set; }
        public string NATUREZAINSTITUCIONAL { get; set; }
        public string CODSITUACAOESCOLA { get; set; }
        public string SITUACAOESCOLA { get; set; }
        public string DATA_FIM_ESC { get; set; }
        public string DATA_FIM_UO { get; set; }
        public string CICLO { get; set; }
        /// <summary>
        /// Kept as text and not computed from anything here.
        /// </summary>
        public string NUM_ESCOLAS { get; set; }

        /// <summary>
        /// The only member in this class with an explicit backing field; the list stays null until
        /// assigned.
        /// </summary>
        private List<Contactos> _o_contactos;
        public List<Contactos> O_CONTACTOS { get => _o_contactos; set => _o_contactos = value; }


        /// <summary>
        /// Each entry stands alone, and the only link it carries to a department is its
        /// DEPARTAMENTO and COD_DEPARTAMENTO strings.
        /// </summary>
        public class Contactos
        {
            public string NOME { get; set; }
            public string TIPO_CONTACTO { get; set; }
            public string COD_CLASSIFICACAO_CONTACTO { get; set; }
            public string CLASSIFICACAO_CONTACTO { get; set; }
            public string FUNCAO { get; set; }
            public string VALOR_CONTACTO { get; set; }
            public string OBSERVACOES { get; set; }
            public string DEPARTAMENTO { get; set; }
            public string COD_DEPARTAMENTO { get; set; }
        }

    }
}
