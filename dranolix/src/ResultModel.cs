/*
 * Generic operation result: a success flag, message and value string, plus optional DataTable or
 * DataSet payloads.
 */
using System;
using System.Data;

namespace dranolix
{
    public class ResultModel 
    {
        /// <summary>
        /// Backing fields start as false and empty strings, so an untouched result reads as failed
        /// with no message, not null.
        /// </summary>
        bool _SUCCESS = false;
        public bool SUCCESS
        {
            get { return _SUCCESS; }
            set { _SUCCESS = value; }
        }

        string _MESSAGE = String.Empty;
        public string MESSAGE {
            get { return _MESSAGE; }
            set { _MESSAGE = value; }
        }

        string _VAL = String.Empty;
        public string VAL
        {
            get { return _VAL; }
            set { _VAL = value; }
        }

        public DataTable DATA_DT { get; set; }
        public DataSet DATA_DS { get; set; }
    }
    
}
