/*
 * Lists, for one uo, nif and ano, the people flagged, each with Motivo entries giving a reason
 * text, a suggested value and a note. The DescMotivo enum numbers six reasons from 1 to 6, and
 * GetMotivosDescricao maps each one to a display string. Motivo stores the reason as plain text,
 * so nothing here converts between the enum and desc_motivo.
 */
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class DocenteRecupTempo
    {
        /// <summary>
        /// No member has the value 0, so default(DescMotivo), as in an unset field, matches none of
        /// the named reasons and has no entry in the dictionary.
        /// </summary>
        public enum DescMotivo
        {
            Escalao_atual_incorreto = 1,
            Data_de_entrada_no_escalao_incorreta = 2,
            Avaliacao_desempenho_inexistente_incorreta = 3,
            Mestrado_Doutoramento_inexistente = 4,
            Tempo_de_servico_30082005_31122007_incorreto = 5,
            Tempo_de_servico_01012011_31122017_incorreto = 6
        }

        /// <summary>
        /// Builds a fresh dictionary on every call, with exactly one entry for each of the six
        /// members, so callers may change the result freely. Looking up an unlisted value such as
        /// (DescMotivo)7 throws KeyNotFoundException.
        /// </summary>
        public Dictionary<DescMotivo, string> GetMotivosDescricao()
        {
            var dic = new Dictionary<DescMotivo, string>();
            dic[DescMotivo.Escalao_atual_incorreto] = "Escalão atual incorreto";
            dic[DescMotivo.Data_de_entrada_no_escalao_incorreta] = "Data de entrada no escalão incorreta";
            dic[DescMotivo.Avaliacao_desempenho_inexistente_incorreta] = "Avaliação desempenho inexistente / incorreta";
            dic[DescMotivo.Mestrado_Doutoramento_inexistente] = "Mestrado / Doutoramento inexistente";
            dic[DescMotivo.Tempo_de_servico_30082005_31122007_incorreto] = "Tempo de serviço(30 - 08 - 2005 a 31 - 12 - 2007) incorreto";
            dic[DescMotivo.Tempo_de_servico_01012011_31122017_incorreto] = "Tempo de serviço(01 - 01 - 2011 a 31 - 12 - 2017) incorreto";
            return dic;
        }

        // Variáveis
        private string _uo;
        public string uo
        {
            get { return _uo; }
            set { _uo = value; }
        }

        private int _nif;
        public int nif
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

        private List<Pessoa> _pessoas;
        public List<Pessoa> pessoas
        {
            get { return _pessoas; }
            set { _pessoas = value; }
        }

        // Classes
        public class Pessoa
        {
            /// <summary>
            /// Stored as a string, unlike the int nif of the outer class, so comparing the two
            /// needs a conversion.
            /// </summary>
            private string _nif_pessoa;
            public string nif_pessoa
            {
                get { return _nif_pessoa; }
                set { _nif_pessoa = value; }
            }

            private List<Motivo> _motivos;
            public List<Motivo> motivos
            {
                get { return _motivos; }
                set { _motivos = value; }
            }
        }

        public class Motivo
        {
            private string _desc_motivo;
            public string desc_motivo
            {
                get { return _desc_motivo; }
                set { _desc_motivo = value; }
            }

            private string _val_sugerido;
            public string val_sugerido
            {
                get { return _val_sugerido; }
                set { _val_sugerido = value; }
            }

            private string _obs_motivo;
            public string obs_motivo
            {
                get { return _obs_motivo; }
                set { _obs_motivo = value; }
            }
        }
    }
}
