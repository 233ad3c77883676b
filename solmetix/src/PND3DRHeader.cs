/*
 * Declares header records for two return types that share one base, which validates three section
 * flags as 0 or 1. PND3Header and PND3AHeader differ only in validation. One expects TAX_TYPE
 * "PND3" and a month from 01 to 12, and the other expects "PND3A" with month "00". Both map a
 * 25-column LINE (indices 0 to 24) through identical LineToMaster methods. The section flags sit
 * at columns 9 to 11 and TAX_MONTH at column 13.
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
	/// <summary>
	/// Holds the flags common to both headers. Range(0, 1) compares the string as a number, so "0"
	/// and "1" pass and "2" fails.
	/// </summary>
	public class PND3HeaderFile : PNDHeader
    {
        [Mandatory]        
        [Range(0, 1, ErrorMessage = "SECTION3 is in wrong data format")]
        public string SECTION3 { get; set; }

        [Mandatory]       
        [Range(0, 1, ErrorMessage = "SECTION48 is in wrong data format")]
        public string SECTION48 { get; set; }

        [Mandatory]
        [Range(0, 1, ErrorMessage = "SECTION50 is in wrong data format")]
        public string SECTION50 { get; set; }
    }

    public class PND3Header : PND3HeaderFile
    {
        [Mandatory(data: "PND3")]
        public string TAX_TYPE { get; set; }

        /// <summary>
        /// The pattern admits only two-digit months: "07" and "12" pass, while "7", "00" and "13"
        /// fail.
        /// </summary>
        [Mandatory(filename: "FILE_MONTH", regEx: @"^(0[1-9]|1[012])$")]
        public string TAX_MONTH { get; set; }
        #region [Line to Object]
        /// <summary>
        /// Set values from LINE[] to Defined [Field] on Old PND.
        /// </summary>
        public void LineToMaster()
        {
            // LINE needs at least 25 entries. A shorter array throws IndexOutOfRangeException at
            // the first missing index, and a null entry throws on Trim.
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
            SECTION48 = LINE[ 10].Trim();
            SECTION50 = LINE[ 11].Trim();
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

    public class PND3AHeader : PND3HeaderFile
    {
        [Mandatory(data: "PND3A")]
        public string TAX_TYPE { get; set; }

        /// <summary>
        /// No pattern is given here, and the expected data is "00". A month such as "07", which
        /// PND3Header accepts, does not match the expected value for this header.
        /// </summary>
        [Mandatory(data: "00", filename: "FILE_MONTH")]
        public string TAX_MONTH { get; set; }
        #region [Line to Object]
        /// <summary>
        /// Set values from LINE[] to Defined [Field].
        /// </summary>
        public void LineToMaster()
        {
            // This column order matches PND3Header.LineToMaster exactly, so a line parses the same
            // way into either type. Only the validation attributes tell the two apart.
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
            SECTION48 = LINE[ 10].Trim();
            SECTION50 = LINE[ 11].Trim();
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
