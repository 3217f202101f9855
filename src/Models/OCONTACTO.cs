/*
 * Holds one contact entry as five independent strings: a name, a type, a classification code with
 * its text, and the contact value itself. InfoDetEscola keeps a list of these entries.
 */
namespace SysaVex.Models
{
    public class OCONTACTO
    {
        private string _NOME;
        private string _TIPO_CONTACTO;
        private string _COD_CLASSIFICACAO_CONTACTO;
        private string _CLASSIFICACAO_CONTACTO;
        private string _VALOR_CONTACTO;

        public string NOME
        {
            get { return _NOME; }
            set { _NOME = value; }
        }
        public string TIPO_CONTACTO
        {
            get { return _TIPO_CONTACTO; }
            set { _TIPO_CONTACTO = value; }
        }
        public string COD_CLASSIFICACAO_CONTACTO
        {
            get { return _COD_CLASSIFICACAO_CONTACTO; }
            set { _COD_CLASSIFICACAO_CONTACTO = value; }
        }
        public string CLASSIFICACAO_CONTACTO
        {
            get { return _CLASSIFICACAO_CONTACTO; }
            set { _CLASSIFICACAO_CONTACTO = value; }
        }
        /// <summary>
        /// The value is free text, so nothing here checks it against the type or classification.
        /// </summary>
        public string VALOR_CONTACTO
        {
            get { return _VALOR_CONTACTO; }
            set { _VALOR_CONTACTO = value; }
        }
    }
}
