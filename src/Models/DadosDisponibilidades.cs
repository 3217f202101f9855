/*
 * Groups a list of Disponibilidade records under one uo, nif, ano, mes and modulo. Every member is
 * a plain field-backed property with no checks, so a new instance has null strings, a null list
 * and zero numbers until a caller sets them.
 */
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class DadosDisponibilidades
    {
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

        /// <summary>
        /// The list stays null until assigned. Each item also carries its own mes and modulo, and
        /// nothing here keeps them in line with the values above.
        /// </summary>
        private List<Disponibilidade> _disponibilidades;
        public List<Disponibilidade> disponibilidades
        {
            get { return _disponibilidades; }
            set { _disponibilidades = value; }
        }
    }
}
