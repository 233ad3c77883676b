/*
 * Wraps a list of WHTCCodeDataModel rows with an error code, message and text, like the other
 * response classes.
 */
using System;
using System.Collections.Generic;

namespace dranolix
{
    public class WHTCCodeModel
    {
        public String errorMessage { get; set; }
        public String errorCode { get; set; }

        public String text { get; set; }

        public List<WHTCCodeDataModel> data { get; set; }
    }

    /// <summary>
    /// One row: reference document number, tax year and month, type, status and code, all strings.
    /// </summary>
    public class WHTCCodeDataModel
    {
        public String REF_DOC_NO { get; set; }
        public String TAX_YEAR { get; set; }
        public String TAX_MONTH { get; set; }
        public String TYPE { get; set; }
        public String STATUS { get; set; }
        public String WHTCCODE { get; set; }
    }
}
