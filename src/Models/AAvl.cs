/*
 * Holds one record of five settable properties: two strings, one double and two ints, with no
 * logic.
 */
using System;

namespace SysaVex.Models
{
    public class AAvl
    {
        public string dt_avl { get; set; }
        public string mencao { get; set; }
        public Double vl_classificacao_avl { get; set; }
        public int vl_escalao_avl { get; set; }
        public int mobiliza_escalao_avl { get; set; }
    }
}
