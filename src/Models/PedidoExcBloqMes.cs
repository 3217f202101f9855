/*
 * Carries six values: uo, nif, ano, mes, tipo and sub_tipo. They are either filled one by one
 * after the empty constructor, or all at once through the six-argument constructor.
 */
namespace SysaVex.Models
{
    public class PedidoExcBloqMes
    {
        private int _uo;
        public int uo
        {
            get { return _uo; }
            set { _uo = value; }
        }

        private string _nif;
        public string nif
        {
            get { return _nif; }
            set { _nif = value; }
        }

        private int _ano;
        public int ano
        {
            get { return _ano; }
            set { _ano = value; }
        }

        private int _mes;
        public int mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        private string _tipo;
        public string tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        private string _subtipo;
        public string sub_tipo
        {
            get { return _subtipo; }
            set { _subtipo = value; }
        }

        /// <summary>
        /// Leaves uo, ano and mes at 0, and nif, tipo and sub_tipo at null, until they are set.
        /// </summary>
        public PedidoExcBloqMes()
        {

        }

        /// <summary>
        /// Assigns through the properties in parameter order; the last argument, named subtipo,
        /// lands in the sub_tipo property.
        /// </summary>
        public PedidoExcBloqMes(int uo, string nif, int ano, int mes, string tipo, string subtipo)
        {
            this.uo = uo;
            this.nif = nif;
            this.ano = ano;
            this.mes = mes;
            this.tipo = tipo;
            this.sub_tipo = subtipo;
        }
    }
}
