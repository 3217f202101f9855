/*
 * Holds three header strings and a list of nested Message entries, each a pair of code and text,
 * all as plain get/set over private fields.
 */
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class RespostaRegistoAluno
    {
        private string _ws_id;
        public string ws_id { get => _ws_id; set => _ws_id = value; }

        private string _ws_name;
        public string ws_name { get => _ws_name; set => _ws_name = value; }

        private string _ws_version;
        public string ws_version { get => _ws_version; set => _ws_version = value; }

        /// <summary>
        /// Null until assigned, so an unset list differs from an empty one.
        /// </summary>
        private List<Message> _messages;
        public List<Message> messages { get => _messages; set => _messages = value; }

        public class Message
        {
            private string _cod_msg;
            public string cod_msg { get => _cod_msg; set => _cod_msg = value; }

            private string _msg;
            public string msg { get => _msg; set => _msg = value; }
        }
    }
}
