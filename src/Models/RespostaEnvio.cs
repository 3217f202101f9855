/*
 * Describes a reply as plain data: RespostaEnvio carries identifying fields and a list of Message
 * entries, each a code and text pair, while ModuloDisponibilidades enumerates module codes.
 */
using System.Collections.Generic;

namespace SysaVex.Models
{
    public class RespostaEnvio
    {
        private int _ws_id;

        public int ws_id
        {
            get { return _ws_id; }
            set { _ws_id = value; }
        }

        private string _ws_name;

        public string ws_name
        {
            get { return _ws_name; }
            set { _ws_name = value; }
        }

        private string _ws_version;

        public string ws_version
        {
            get { return _ws_version; }
            set { _ws_version = value; }
        }

        /// <summary>
        /// The date stamp is held as a raw string, and nothing in this class parses or checks its
        /// format.
        /// </summary>
        private string _ws_date_stamp;

        public string ws_date_stamp
        {
            get { return _ws_date_stamp; }
            set { _ws_date_stamp = value; }
        }

        /// <summary>
        /// The list starts as null and is never created here, so callers must check it before
        /// iterating or adding.
        /// </summary>
        private List<Message> _messages;

        public List<Message> messages
        {
            get { return _messages; }
            set { _messages = value; }
        }


    }

    public class Message
    {
        private string _cod_msg;

        public string cod_msg
        {
            get { return _cod_msg; }
            set { _cod_msg = value; }
        }

        private string _msg;

        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

    }


    public enum ModuloDisponibilidades
    {
        TODOS,
        DE,
        CVIVA,
        CTE,
        REACT,
        RDE,
        ERedes,
        RCP,
        QUA,
        ASE,
        POCH,
        RI,
        ACD
    }
}
