/*
 * Holds one record as six mutable properties, each a plain get/set over its own private field with
 * no checks, so values come back exactly as they were assigned.
 */
namespace SysaVex.Models
{
    public class Aluno
    {
        private int _seq;
        public int seq { get => _seq; set => _seq = value; }

        private string _num_al_ext;
        public string num_al_ext { get => _num_al_ext; set => _num_al_ext = value; }

        private string _nome;
        public string nome { get => _nome; set => _nome = value; }

        /// <summary>
        /// Like seq, reads as 0 when never set, and that cannot be told apart from an explicit 0.
        /// </summary>
        private int _res;
        public int res { get => _res; set => _res = value; }

        private string _cod_al_me;
        public string cod_al_me { get => _cod_al_me; set => _cod_al_me = value; }

        private string _msg1;
        public string msg1 { get => _msg1; set => _msg1 = value; }
    }
}
