/*
 * Holds one record with mes, modulo, apoio, fofi, atividade, medida and cer, identified by a long
 * id. It carries two amounts: disponibilidade_pessoal as a whole-number long and
 * disponibilidade_funcionamento as a double. Each property just reads or writes its backing field.
 */
namespace SysaVex.Models
{
    public class Disponibilidade
    {
        private long _id_disponibilidade;
        public long id_disponibilidade
        {
            get { return _id_disponibilidade; }
            set { _id_disponibilidade = value; }
        }

        /// <summary>
        /// Plain int with no 1 to 12 check, and a new instance reads 0 here.
        /// </summary>
        private int _mes;
        public int mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        private string _modulo;
        public string modulo
        {
            get { return _modulo; }
            set { _modulo = value; }
        }

        private string _apoio;
        public string apoio
        {
            get { return _apoio; }
            set { _apoio = value; }
        }

        private int _fofi;
        public int fofi
        {
            get { return _fofi; }
            set { _fofi = value; }
        }

        private int _atividade;
        public int atividade
        {
            get { return _atividade; }
            set { _atividade = value; }
        }

        private string _medida;
        public string medida
        {
            get { return _medida; }
            set { _medida = value; }
        }

        private long _disponibilidade_pessoal;
        public long disponibilidade_pessoal
        {
            get { return _disponibilidade_pessoal; }
            set { _disponibilidade_pessoal = value; }
        }

        /// <summary>
        /// A double keeps binary fractions, so a value such as 0.1 is stored approximately and sums
        /// over many records can drift by small amounts.
        /// </summary>
        private double _disponibilidade_funcionamento;
        public double disponibilidade_funcionamento
        {
            get { return _disponibilidade_funcionamento; }
            set { _disponibilidade_funcionamento = value; }
        }

        private string _cer;
        public string cer
        {
            get { return _cer; }
            set { _cer = value; }
        }
    }
}
