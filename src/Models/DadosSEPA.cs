/*
 * Holds one payment file as a header object whose linhas list carries one Linha per transfer, each
 * with its own amount, IBAN and BIC. The static import lets nested types of DadosFicheiroSEPA be
 * named here without qualification.
 */
using System;
using System.Collections.Generic;
using static SysaVex.Models.DadosFicheiroSEPA;

namespace SysaVex.Models
{
    public class DadosSEPA
    {
        public Cabec cabecalho { get; set; }
        public class Cabec
        {
            public int ANO { get; set; }
            public int MES { get; set; }
            public string COD_UO { get; set; }
            public DateTime DT_MSG { get; set; }
            /// <summary>
            /// No code here ties N_TRANS, N_TRANS_DET, VAL_TOT_TRANS or CTRL_SUM_TRANS to linhas;
            /// if linhas holds 3 lines of 10.0 each, the totals still read 0 until someone sets
            /// them.
            /// </summary>
            public int N_TRANS { get; set; }
            public double VAL_TOT_TRANS { get; set; }
            public string NOME_FILE { get; set; }
            public string ID { get; set; }
            public string MSG_ID { get; set; }
            public string ID_PAYINF { get; set; }
            public string PAY_MTD { get; set; }
            public double CTRL_SUM_TRANS { get; set; }
            public string CD_GROUP { get; set; }
            public DateTime DT_VALOR { get; set; }
            public string NM_CRD { get; set; }
            public string IBAN_ORD { get; set; }
            public string BIC_ORD { get; set; }
            public int N_TRANS_DET { get; set; }
            public LReq P_REQ { get; set; }
            public List<Linha> linhas { get; set; }
        }
        public class Linha
        {
            public string REF { get; set; }
            public double VAL_TRANSF { get; set; }
            public string BIC_DST { get; set; }
            public string IBAN_DST { get; set; }
            public string MOTIVO { get; set; }
            public string NOME_DST { get; set; }
        }
    }
}
