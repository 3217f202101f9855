/*
 * Describes a single discipline with its tipo_ensino, modalidade, tipo_disciplina, code,
 * description and ano_escolar, plus a list of Misi entries that each hold a code, a description
 * and a parameter value. All members are field-backed properties without checks, and every value
 * except the list is a string.
 */
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class Disciplina
    {
        private string _tipo_ensino;
        public string tipo_ensino
        {
            get { return _tipo_ensino; }
            set { _tipo_ensino = value; }
        }

        private string _modalidade;
        public string modalidade
        {
            get { return _modalidade; }
            set { _modalidade = value; }
        }

        private string _tipo_disciplina;
        public string tipo_disciplina
        {
            get { return _tipo_disciplina; }
            set { _tipo_disciplina = value; }
        }

        private string _cod_disciplina;
        public string cod_disciplina
        {
            get { return _cod_disciplina; }
            set { _cod_disciplina = value; }
        }

        private string _des_disciplina;
        public string des_disciplina
        {
            get { return _des_disciplina; }
            set { _des_disciplina = value; }
        }

        /// <summary>
        /// Held as a string, so comparing two values compares text: "10" sorts before "9".
        /// </summary>
        private string _ano_escolar;
        public string ano_escolar
        {
            get { return _ano_escolar; }
            set { _ano_escolar = value; }
        }

        /// <summary>
        /// Null until assigned. The Misi items carry their own codes, and nothing here ties them to
        /// cod_disciplina.
        /// </summary>
        private List<Misi> _misi;
        public List<Misi> misi
        {
            get { return _misi; }
            set { _misi = value; }
        }


        public class Misi
        {
            private string _cod_disc_misi;
            public string cod_disc_misi
            {
                get { return _cod_disc_misi; }
                set { _cod_disc_misi = value; }
            }

            private string _des_disc_misi;
            public string des_disc_misi
            {
                get { return _des_disc_misi; }
                set { _des_disc_misi = value; }
            }

            /// <summary>
            /// Kept as a string whatever the parameter holds, so any numeric use needs parsing by
            /// the caller.
            /// </summary>
            private string _valor_param_misi;
            public string valor_param_misi
            {
                get { return _valor_param_misi; }
                set { _valor_param_misi = value; }
            }
        }
    }
}
