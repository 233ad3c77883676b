/*
 * Declares a header record with section flags SECTION3, SECTION65 and SECTION69, each validated as
 * 0 or 1. It also expects TAX_TYPE "PND53" and a two-digit TAX_MONTH. LineToMaster trims a
 * 25-column LINE into the properties. The three flags sit at columns 9 to 11, the same positions
 * the PND3 headers use for their own flags.
 */
using System.Linq;
using System.ComponentModel.DataAnnotations;
using solmetix.BL;
using solmetix.Common;
using solmetix.Extensions;
using solmetix.Models;
using solmetix.Validation;
using zenrevel.Ext;

namespace solmetix
{
	public class PND53Header : PNDHeader
    {
        [Mandatory(data: "PND53")]
        public string TAX_TYPE { get; set; }

        /// <summary>
        /// This is the same month rule as PND3Header: only "01" to "12" pass, so "1", "00" or "13"
        /// fails.
        /// </summary>
        [Mandatory(filename:"FILE_MONTH", regEx: @"^(0[1-9]|1[012])$")]
        public string TAX_MONTH { get; set; }
 
        /// <summary>
        /// Range(0, 1) treats the string as a number: "0" and "1" pass and "2" fails.
        /// </summary>
        [Mandatory]
        [Range(0, 1, ErrorMessage = "SECTION3 is in wrong data format")]
        public string SECTION3 { get; set; }

        [Mandatory]
        [Range(0, 1, ErrorMessage = "SECTION65 is in wrong data format")]
        public string SECTION65 { get; set; }

        [Mandatory]
        [Range(0, 1, ErrorMessage = "SECTION69 is in wrong data format")]
        public string SECTION69 { get; set; }
        #region [Line to Object]
        /// <summary>
        /// Set values from LINE[] to Defined [Field] on Old PND.
        /// </summary>
        public void LineToMaster()
        {
            // LINE needs at least 25 entries, and FORM_FLAG at index 24 is the last one read. A
            // shorter array throws IndexOutOfRangeException.
            HEADER = LINE[ 0].Trim();
            SENDER_ID = LINE[ 1].Trim();
            SENDER_NID = LINE[ 2].Trim();
            SENDER_BRANCH = LINE[ 3].Trim();
            SENDER_ROLE = LINE[ 4].Trim();
            TAX_TYPE = LINE[ 5].Trim();
            NID = LINE[ 6].Trim();
            BRANCH_NO = LINE[ 7].Trim();
            DEPT_NAME = LINE[ 8].Trim();
            SECTION3 = LINE[ 9].Trim();
            SECTION65 = LINE[ 10].Trim();
            SECTION69 = LINE[ 11].Trim();
            LTO = LINE[ 12].Trim();
            TAX_MONTH = LINE[ 13].Trim();
            TAX_YEAR = LINE[ 14].Trim();
            BRANCH_TYPE = LINE[ 15].Trim();
            FORM_TYPE = LINE[ 16].Trim();
            TOT_NUM = LINE[ 17].Trim();
            TOT_AMT = LINE[ 18].Trim();
            TOT_TAX = LINE[ 19].Trim();
            SUR_AMT = LINE[ 20].Trim();
            GTOT_TAX = LINE[ 21].Trim();
            TRANS_AMT = LINE[ 22].Trim();
            USER_ID = LINE[ 23].Trim();
            FORM_FLAG = LINE[ 24].Trim();
        }
        #endregion
    }
}
