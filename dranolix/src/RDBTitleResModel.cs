/*
 * Wraps RDBTitleModel rows with an error code, message and text; the list is null until assigned.
 */
using System;
using System.Collections.Generic;

namespace dranolix
{
    public class RDBTitleResModel
    {
        public String errorMessage { get; set; }
        public String errorCode { get; set; }

        public String text { get; set; }

        public List<RDBTitleModel> data { get; set; }
    }
}
