/*
 * Holds seven values, all as strings, with only the implicit empty constructor, so every field
 * starts as null.
 */
namespace SysaVex.Models
{
    public class RespostaPedExBloqMes
    {
        private string _COD_UO;
        public string COD_UO
        {
            get { return _COD_UO; }
            set { _COD_UO = value; }
        }

        private string _NIF;
        public string NIF
        {
            get { return _NIF; }
            set { _NIF = value; }
        }

        /// <summary>
        /// ANO and MES are strings here, while PedidoExcBloqMes holds ano and mes as int, so
        /// matching the two needs a conversion. Note that "03" and "3" compare as unequal strings.
        /// </summary>
        private string _ANO;
        public string ANO
        {
            get { return _ANO; }
            set { _ANO = value; }
        }

        private string _MES;
        public string MES
        {
            get { return _MES; }
            set { _MES = value; }
        }

        private string _DATA;
        public string DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }

        private string _TIPO;
        public string TIPO
        {
            get { return _TIPO; }
            set { _TIPO = value; }
        }

        private string _SUBTIPO;
        public string SUBTIPO
        {
            get { return _SUBTIPO; }
            set { _SUBTIPO = value; }
        }
    }
}
