/*
 * Holds a status report as a header with a linhas list of per-transaction rows, each with its own
 * status codes and descriptions. Its Cabec and Linha are separate types from the same-named ones
 * in DadosSEPA, so one cannot be assigned to the other and values must be copied field by field.
 */
using System;
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class DadosSEPAerros
    {
        public Cabec cabecalho { get; set; }
        public class Cabec
        {
            public string COD_UO { get; set; }
            public DateTime DT_MSG { get; set; }
            public string MSG_ID { get; set; }
            public int ANO { get; set; }
            public int MES { get; set; }
            public string MSG_ID_ORG { get; set; }
            public string ID_ORG { get; set; }
            public int N_TRANS { get; set; }
            public double CTRL_SUM_TRANS { get; set; }
            public string ESTADO_ORG { get; set; }
            public string DESC_ESTADO_ORG { get; set; }
            public List<Linha> linhas { get; set; }
        }
        public class Linha
        {
            public string ID_PAY_INF_ORG { get; set; }
            public string STATUS_ORG { get; set; }
            public string DESC_STATUS_ORG { get; set; }
            public string REF_ORG { get; set; }
            public string STATUS_TRANS { get; set; }
            public string DESC_STATUS_TRANS { get; set; }
            public double VAL_TRANSF { get; set; }
            /// <summary>
            /// DT is a DateTime, so when it is not set it reads DateTime.MinValue rather than null.
            /// </summary>
            public DateTime DT { get; set; }
            public string IBAN_ORD { get; set; }
            public string IBAN_DST { get; set; }
        }
    }
}
