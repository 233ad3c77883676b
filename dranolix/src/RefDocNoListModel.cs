/*
 * Carries a list of reference document numbers, or an error code and errorMsg.
 */
using System.Collections.Generic;

namespace dranolix
{
    public class RefDocNoListModel
    {
        public List<string> refDocNo { get; set; }

        public string errorCode { get; set; }

        public string errorMsg { get; set; }
    }
}
