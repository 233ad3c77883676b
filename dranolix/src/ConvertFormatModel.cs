/*
 * Holds five H_ prefixed header strings: branch, NID, tax month, tax year and form type.
 */
using System;

namespace dranolix
{
    public class ConvertFormatModel
    {
        public String H_BRANCH_NO { get; set; }
        public String H_NID { get; set; }
        public String H_TAXMONTH { get; set; }
        public String H_TAXYEAR { get; set; }
        public String H_FORM_TYPE { get; set; }
    }
}
