/*
 * Holds a header of ws_ fields, three more strings and two lists. The lists' item types, Message
 * and Pagas, are nested classes that each wrap a single string, so outside code must name them
 * RequisicoesPagas.Message and RequisicoesPagas.Pagas.
 */
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class RequisicoesPagas
    {
        /// <summary>
        /// ws_id is the only non-string value in these models. When unset it reads 0 rather than
        /// null, so an unset id cannot be told apart from an explicit 0.
        /// </summary>
        public int ws_id
        {
            get;
            set;
        }

        public string ws_name
        {
            get;
            set;
        }

        public string ws_version
        {
            get;
            set;
        }

        public string ws_date_stamp
        {
            get;
            set;
        }

        public List<Message> messages
        {
            get;
            set;
        }
        
        public string UO
        {
            get;
            set;
        }

        public string Ano
        {
            get;
            set;
        }
        
        public string Mes
        {
            get;
            set;
        }	
        
        /// <summary>
        /// The property name contains ç and õ, which C# accepts in identifiers. Any code or mapping
        /// that refers to it by name must use the same accented spelling.
        /// </summary>
        public List<Pagas> RequisiçõesPagas
        {
            get;
            set;
        }

        public class Message
        {
            private string _cod_msg;

            public string cod_msg
            {
                get 
                { 
                    return _cod_msg; 
                }
                set 
                { 
                    _cod_msg = value;
                }
            }
        }

        public class Pagas
        {
            private string _NReq;

            public string NReq
            {
                get 
                { 
                    return _NReq; 
                }
                set 
                { 
                    _NReq = value;
                }
            }
        }
    }
}
