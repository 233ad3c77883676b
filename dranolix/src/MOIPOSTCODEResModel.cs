/*
 * Wraps MOIPOSTCODEModel rows with an error code, message and text; data is null until set.
 */
using System;
using System.Collections.Generic;

namespace dranolix
{
    public class MOIPOSTCODEResModel
    {
        public String errorMessage { get; set; }
        public String errorCode { get; set; }

        public String text { get; set; }

        public List<MOIPOSTCODEModel> data { get; set; }
    }
}
