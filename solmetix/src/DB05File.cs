/*
 * Plain data holder with one string property per field of a DB05 record. It covers payer, account
 * holder and spouse details, a deposit opening date and amount, month-by-month deposit dates and
 * amounts, and interest figures. No method here fills or checks it, and no attributes are applied.
 * Dates and amounts therefore stay unparsed strings, and any comparison or arithmetic needs a
 * conversion first.
 */
using System.ComponentModel.DataAnnotations;

namespace solmetix {
    public class DB05File {
        public string cTin_Payer { get; set; }

        public string cType_Payer { get; set; }

        public string cBranch_No { get; set; }

        public string cSex { get; set; }

        public string cStatus { get; set; }

        public string cDep_Type { get; set; }

        public string cAcc_No { get; set; }

        public string cTin { get; set; }

        public string cPin { get; set; }

        public string cTitle { get; set; }

        public string cName { get; set; }

        public string cLastname { get; set; }

        public string cTin_Spouse { get; set; }

        public string cPin_Spouse { get; set; }

        public string cTitle_Spouse { get; set; }

        public string cName_Spouse { get; set; }

        public string cLastname_Spouse { get; set; }

        public string cDep_Time { get; set; }

        public string dDepOpen_Date { get; set; }

        /// <summary>
        /// nDeposit is a string like every amount here, so "1,000.00" and "1000.00" are different
        /// values until parsed.
        /// </summary>
        public string nDeposit { get; set; }

        public string dDepDate_Jan { get; set; }

        public string nDep_Jan { get; set; }

        public string dDepDate_Feb { get; set; }

        public string nDep_Feb { get; set; }

        public string dDepDate_Mar { get; set; }

        public string nDep_Mar { get; set; }

        public string dDepDate_Apr { get; set; }

        public string nDep_Apr { get; set; }

        public string dDepDate_May { get; set; }

        public string nDep_May { get; set; }

        public string dDepDate_Jun { get; set; }

        public string nDep_Jun { get; set; }

        public string dDepDate_Jul { get; set; }

        public string nDep_Jul { get; set; }

        public string dDepDate_Aug { get; set; }

        public string nDep_Aug { get; set; }

        public string dDepDate_Sep { get; set; }

        public string nDep_Sep { get; set; }

        public string dDepDate_Oct { get; set; }

        public string nDep_Oct { get; set; }

        public string dDepDate_Nov { get; set; }

        public string nDep_Nov { get; set; }

        /// <summary>
        /// dDepDate_ is the date property placed just before nDep_Dec. Code that reads the December
        /// pair by property name must use dDepDate_.
        /// </summary>
        public string dDepDate_ { get; set; }

        public string nDep_Dec { get; set; }

        public string cDep_Code { get; set; }

        public string dMissCon_Date { get; set; }

        /// <summary>
        /// The three interest values are strings with no format enforced in this class.
        /// </summary>
        public string nMissCon_Interest { get; set; }

        public string nEndYear_Interest { get; set; }

        public string nEndTime_Interest { get; set; }
    }
}
