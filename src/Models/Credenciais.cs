/*
 * Holds one set of login details as plain mutable properties: the chosen Programa, a user name, a
 * password and a Testes flag, with every value stored unchecked.
 */
namespace SysaVex.Models
{
    public class Credenciais
    {
        public enum Programa
        {
            Contabilidade,
            Pessoal,
            Alunos
        };

        private Programa _Progrm;

        public Programa Progrm
        {
            get { return _Progrm; }
            set { _Progrm = value; }
        }

        private string _UserName;

        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        private string _Password;

        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        private bool _Testes;

        public bool Testes
        {
          get { return _Testes; }
          set { _Testes = value; }
        }


        /// <summary>
        /// The constructor assigns through the public setters, so null or empty strings are kept as
        /// given, and the password is stored as plain text.
        /// </summary>
        public Credenciais( Programa Program, string UserName, string Password, bool Testes )
        {
            this.Progrm = Program;
            this.UserName = UserName;
            this.Password = Password;
            this.Testes = Testes;
        }
    }
}
