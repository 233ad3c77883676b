/*
 * Like the other response wrappers: error code and message, text, and a list of RDBMOIModel rows.
 */
using System;
using System.Collections.Generic;

namespace dranolix
{
    public class RDBMOIResModel
    {
        public String errorMessage { get; set; }
        public String errorCode { get; set; }

        public String text { get; set; }

        public List<RDBMOIModel> data { get; set; }
    }
}
