/*
 * Describes fixed record layouts for one header record and several kinds of detail record. Every
 * property is a string except one int, and the rules for each field sit in Mandatory, Optional,
 * Range and other validation attributes rather than in code. PNDHeader stands alone. PNDDetail
 * holds the columns every detail record shares, and PND12DetailMaster, PND3DetailMaster and
 * PND53DetailMaster inherit them along with their attributes, then add their own payment columns.
 * Several attributes name sibling properties by string, such as FILE_NID or PREVIOUS_SEQ_NO. The
 * compiler does not check those strings, so they must be kept matching the property names. No
 * class here declares methods, constructors or static members.
 */
using System;

namespace solmetix
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using solmetix.Validation;

    #region Parent Definition
    /// <summary>
    /// Header data
    /// </summary>
    public class PNDHeader
    {
        /// <summary>
        /// Mandatory is given 23 positional arguments here and Optional 24, so moving a field
        /// between the two means adding or dropping the trailing argument. DETAIL in PNDDetail uses
        /// the same argument shape, with "D" in the fourth slot instead of "H".
        /// </summary>
        [Mandatory(0, 0, 0, "H", null, null, null, false, false, 1, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string HEADER { get; set; }
        [Mandatory(0, 0, 0, "0000", null, null, null, true, false, 4, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string SENDER_ID { get; set; }
        /// <summary>
        /// Apart from its attributes, SENDER_NID's Mandatory arguments match NID's except in the
        /// fourteenth position, which is false here and true on NID. Its cross-field attribute
        /// names NID, SENDER_ROLE and FILE_NID, all declared in this class.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, null, null, true, false, 13, null, true, true, false, true, true, true, null, false, true, null, false, false)]
        [ConfigValidation()]
        [SenderNidValidation("NID", "SENDER_ROLE", "FILE_NID")]
        public string SENDER_NID { get; set; }
        /// <summary>
        /// Mirrors SENDER_NID. The Mandatory arguments match BRANCH_NO's exactly, and the
        /// cross-field attribute names BRANCH_NO, SENDER_ROLE and FILE_BRANCH_NO, so renaming any
        /// of those properties must be repeated in this string.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, null, null, true, false, 6, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        [ConfigValidation()]
        [SenderBranchNoValidation("BRANCH_NO", "SENDER_ROLE", "FILE_BRANCH_NO")]
        public string SENDER_BRANCH { get; set; }
        /// <summary>
        /// A Range with int bounds makes DataAnnotations convert the string to an int before
        /// comparing. "1" through "4" pass, while "0" or "5" fail with the message given.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, null, null, true, false, 1, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        [Range(1, 4, ErrorMessage = "SENDER_ROLE is in wrong data format (1, 2, 3, 4)")]
        public string SENDER_ROLE { get; set; }
        [Mandatory(0, 0, 0, null, null, null, null, true, false, 13, null, true, true, true, true, true, true, null, false, true, null, false, false)]
        public string NID { get; set; }
        [Mandatory(0, 0, 0, null, null, null, null, true, false, 6, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string BRANCH_NO { get; set; }
        [Mandatory(80, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string DEPT_NAME { get; set; }
        /// <summary>
        /// Same int conversion as SENDER_ROLE, so "0" and "1" pass and "2" fails.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, null, null, true, false, 1, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        [Range(0, 1, ErrorMessage = "LTO is not equal '0' or '1'")]
        public string LTO { get; set; }
        /// <summary>
        /// The only header field that passes true in the nineteenth argument. It names FILE_YEAR in
        /// the sixth slot. The pattern needs the value to begin with 25 followed by two digits, so
        /// "2567" matches and "2467" does not.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, "FILE_YEAR", null, true, false, 4, "^([2][5][0-9][0-9])", false, true, true, true, true, true, null, true, true, null, false, false)]
        public string TAX_YEAR { get; set; }
        /// <summary>
        /// The only Optional header field and the only one given a string array. "NULL" in that
        /// array is a four-character literal, not a null reference.
        /// </summary>
        [Optional(0, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, new string[] { "V", "S", "O", "NULL" }, false, true, null, false, false, false)]
        public string BRANCH_TYPE { get; set; }
        /// <summary>
        /// Names FILE_FORM_TYPE in the sixth slot. The pattern needs exactly two digits, so "03"
        /// matches while "3" or "123" do not.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, "FILE_FORM_TYPE", null, true, false, 2, "^([0-9]{2})$", false, true, true, true, true, true, null, false, true, null, false, false)]
        public string FORM_TYPE { get; set; }
        /// <summary>
        /// The only header field that passes true in the ninth argument.
        /// </summary>
        [Mandatory(7, 0, 0, null, null, null, null, false, true, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string TOT_NUM { get; set; }
        /// <summary>
        /// TOT_AMT, TOT_TAX and GTOT_TAX carry FormTypeValidation and pass true in the
        /// twenty-second argument. SUR_AMT and TRANS_AMT carry no FormTypeValidation and instead
        /// pass the literal "0.00" in the twenty-first. All five share the (0, 15, 2) triple used
        /// by every amount field in the file.
        /// </summary>
        [Mandatory(0, 15, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, true, false)]
        [FormTypeValidation()]
        public string TOT_AMT { get; set; }
        [Mandatory(0, 15, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, true, false)]
        [FormTypeValidation()]
        public string TOT_TAX { get; set; }
        [Mandatory(0, 15, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, "0.00", false, false)]
        public string SUR_AMT { get; set; }
        /// <summary>
        /// Names TOT_TAX in the sixth slot, the same slot where TAX_YEAR and FORM_TYPE name
        /// FILE_YEAR and FILE_FORM_TYPE.
        /// </summary>
        [Mandatory(0, 15, 2, null, null, "TOT_TAX", null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, true, false)]
        [FormTypeValidation()]
        public string GTOT_TAX { get; set; }
        [Mandatory(0, 15, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, "0.00", false, false)]
        public string TRANS_AMT { get; set; }
        /// <summary>
        /// The pattern needs exactly twenty digits, so a nineteen-digit value fails.
        /// ConfigValidation also appears on SENDER_NID and SENDER_BRANCH.
        /// </summary>
        [Mandatory(0, 0, 0, null, "00000000000000000000", null, null, true, false, 20, "^([0-9]{20})$", false, true, true, true, true, true, null, false, true, null, false, false)]
        [ConfigValidation()]
        public string USER_ID { get; set; }
        /// <summary>
        /// Converted to int like SENDER_ROLE, so "1" and "2" pass and "0" or "3" fail.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, null, null, true, false, 1, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        [Range(1, 2, ErrorMessage = "FORM_FLAG is in wrong data format")]
        public string FORM_FLAG { get; set; }
        /// <summary>
        /// LINE and text carry no validation attributes and sit beside the validated fields on the
        /// same instance.
        /// </summary>
        public string[] LINE { get; set; }
        public string text { get; set; }
        /// <summary>
        /// Attributes above name FILE_NID, FILE_BRANCH_NO, FILE_YEAR and FILE_FORM_TYPE by string.
        /// No attribute in this class names FILE_MONTH.
        /// </summary>
        public string FILE_NID { get; set; }
        public string FILE_BRANCH_NO { get; set; }
        public string FILE_MONTH { get; set; }
        public string FILE_YEAR { get; set; }
        public string FILE_FORM_TYPE { get; set; }
    }

    /// <summary>
    /// Detail data
    /// </summary>
    public class PNDDetail
    {
        [Mandatory(0, 0, 0, "D", null, null, null, false, false, 1, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string DETAIL { get; set; }
        /// <summary>
        /// The upper bound does not fit in an int, so C# overload resolution picks Range(double,
        /// double) and the string is compared as a double. "0" fails, while "1" and "9999999999"
        /// pass. CheckSeqValidation names PREVIOUS_SEQ_NO, which is declared below as an int.
        /// </summary>
        [Mandatory(10, 0, 0, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        [Range(1, 9999999999, ErrorMessage = "SEQ_NO is incorrect")]
        [CheckSeqValidation("PREVIOUS_SEQ_NO")]
        public string SEQ_NO { get; set; }
        [Mandatory(0, 0, 0, null, null, null, null, true, false, 6, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string BRANCH_NO2 { get; set; }
        [Mandatory(0, 0, 0, null, null, null, null, true, false, 10, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string TIN { get; set; }
        /// <summary>
        /// TITLE_NAME and FNAME are the only Mandatory text columns in PNDDetail besides the
        /// fixed-width ones. Both pass 100 in the first argument.
        /// </summary>
        [Mandatory(100, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string TITLE_NAME { get; set; }
        [Mandatory(100, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string FNAME { get; set; }
        /// <summary>
        /// The address columns from BUILD_NAME to PROVINCE are all Optional, and their arguments
        /// differ only in the first number (40, 20, 100 or 50).
        /// </summary>
        [Optional(40, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string BUILD_NAME { get; set; }
        [Optional(20, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string ROOM_NO { get; set; }
        [Optional(20, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string FLOOR_NO { get; set; }
        [Optional(100, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string VILLAGE_NAME { get; set; }
        [Optional(40, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string ADD_NO { get; set; }
        [Optional(20, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string MOO_NO { get; set; }
        [Optional(100, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string SOI { get; set; }
        [Optional(40, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string YAEK { get; set; }
        [Optional(100, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string STREET_NAME { get; set; }
        [Optional(50, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string TAMBON { get; set; }
        [Optional(50, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string AMPHUR { get; set; }
        [Optional(50, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string PROVINCE { get; set; }
        /// <summary>
        /// The whole group in the pattern is optional, so an empty string matches, as does exactly
        /// five digits. "10200" passes and "1020" fails.
        /// </summary>
        [Optional(0, 0, 0, null, null, null, null, true, false, 5, "^([0-9]{5})?$", false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string POSTAL_CODE { get; set; }
        
        /// <summary>
        /// None of these four properties has attributes, and none is named by a string in
        /// PNDDetail's attributes.
        /// </summary>
        public string FILE_YEAR { get; set; }
        public string FILE_MONTH { get; set; }
        /// <summary>
        /// The only int property in the file, so it is 0 unless something sets it. SEQ_NO's
        /// CheckSeqValidation names it.
        /// </summary>
        public int PREVIOUS_SEQ_NO { get; set; }
        public string[] LINE { get; set; }
        public string text { get; set; }
    }
    #endregion

    #region Chill Definition

    /// <summary>
    /// Variety of Detail prototype and scale up differently detail. Here chill into PND_12 type.
    /// </summary>
    public class PND12DetailMaster : PNDDetail
    {
        /// <summary>
        /// Adds a single payment group to the inherited PNDDetail columns. PIN's Mandatory
        /// arguments are the same as those on PND3's PIN, PND53's NID and the header's NID.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, null, null, true, false, 13, null, true, true, true, true, true, true, null, false, true, null, false, false)]
        public string PIN { get; set; }
        /// <summary>
        /// Passes isReceipt: false, as the first payment date does in PND3 and PND53.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, null, null, true, false, 8, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        [PaidDateValidation(isReceipt: false)]
        public string PAID_DATE { get; set; }
        /// <summary>
        /// Rates use the (0, 4, 2) triple, while amounts use (0, 15, 2).
        /// </summary>
        [Mandatory(0, 4, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string TAX_RATE { get; set; }
        /// <summary>
        /// In every class here, PAID_AMT columns pass true in the twenty-third argument and TAX_AMT
        /// columns pass false.
        /// </summary>
        [Mandatory(0, 15, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, true)]
        public string PAID_AMT { get; set; }
        [Mandatory(0, 15, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string TAX_AMT { get; set; }
        /// <summary>
        /// The pattern needs one or more characters from A to Z, the digits 1 to 3, underscore or
        /// dot. "1" and "A" pass, while "4" and an empty string fail.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, null, null, false, false, 1, "^[A-Z1-3_.]+$", false, true, true, true, true, true, null, false, true, null, false, false)]
        public string PAY_CON { get; set; }
    }

    /// <summary>
    /// Variety of Detail prototype and scale up differently detail. Here chill into PND_3 type.
    /// </summary>
    public class PND3DetailMaster : PNDDetail
    {
        /// <summary>
        /// Declares the same properties and attribute arguments as PND53DetailMaster, except that
        /// its first column is PIN where PND53 has NID. A rule meant for both must be changed in
        /// both. Group 1 is fully Mandatory. Groups 2 and 3 have a Mandatory date, but their rate,
        /// amounts, income type and condition are Optional.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, null, null, true, false, 13, null, true, true, true, true, true, true, null, false, true, null, false, false)]
        public string PIN { get; set; }
        [Optional(80, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string SNAME { get; set; }
        [Mandatory(0, 0, 0, null, null, null, null, true, false, 8, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        [PaidDateValidation(isReceipt: false)]
        public string PAID_DATE1 { get; set; }
        [Mandatory(0, 4, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string TAX_RATE1 { get; set; }
        [Mandatory(0, 15, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, true)]
        public string PAID_AMT1 { get; set; }
        [Mandatory(0, 15, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string TAX_AMT1 { get; set; }
        [Mandatory(100, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string INC_TYPE_PND1 { get; set; }
        [Mandatory(0, 0, 0, null, null, null, null, false, false, 1, "^[A-Z1-3_.]+$", false, true, true, true, true, true, null, false, true, null, false, false)]
        public string PAY_CON1 { get; set; }
        /// <summary>
        /// This date stays Mandatory even though the rest of its group is Optional. It passes
        /// isReceipt: true, where group 1's date passes false.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, null, null, true, false, 8, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        [PaidDateValidation(isReceipt: true)]
        public string PAID_DATE2 { get; set; }
        /// <summary>
        /// In groups 2 and 3 the Optional numeric columns pass true in the last, twenty-fourth
        /// argument. The Optional text columns INC_TYPE_PND and PAY_CON pass false there.
        /// </summary>
        [Optional(0, 4, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, true)]
        public string TAX_RATE2 { get; set; }
        [Optional(0, 15, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, true, true)]
        public string PAID_AMT2 { get; set; }
        [Optional(0, 15, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, true)]
        public string TAX_AMT2 { get; set; }
        [Optional(100, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string INC_TYPE_PND2 { get; set; }
        /// <summary>
        /// Uses the same pattern as PAY_CON1, so "1" passes and "4" fails, but the field is
        /// Optional.
        /// </summary>
        [Optional(0, 0, 0, null, null, null, null, false, false, 1, "^[A-Z1-3_.]+$", false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string PAY_CON2 { get; set; }
        [Mandatory(0, 0, 0, null, null, null, null, true, false, 8, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        [PaidDateValidation(isReceipt: true)]
        public string PAID_DATE3 { get; set; }
        [Optional(0, 4, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, true)]
        public string TAX_RATE3 { get; set; }
        [Optional(0, 15, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, true, true)]
        public string PAID_AMT3 { get; set; }
        [Optional(0, 15, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, true)]
        public string TAX_AMT3 { get; set; }
        [Optional(100, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string INC_TYPE_PND3 { get; set; }
        [Optional(0, 0, 0, null, null, null, null, false, false, 1, "^[A-Z1-3_.]+$", false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string PAY_CON3 { get; set; }
    }

    /// <summary>
    /// Variety of Detail prototype and scale up differently detail. Here chill into PND_53 type.
    /// </summary>
    public class PND53DetailMaster : PNDDetail
    {
        /// <summary>
        /// PNDDetail declares no NID, so this property hides nothing. It is separate from
        /// PNDHeader.NID, and its Mandatory arguments match PND3's PIN.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, null, null, true, false, 13, null, true, true, true, true, true, true, null, false, true, null, false, false)]
        public string NID { get; set; }
        [Optional(80, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string SNAME { get; set; }
        [Mandatory(0, 0, 0, null, null, null, null, true, false, 8, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        [PaidDateValidation(isReceipt: false)]
        public string PAID_DATE1 { get; set; }
        [Mandatory(0, 4, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string TAX_RATE1 { get; set; }
        [Mandatory(0, 15, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, true)]
        public string PAID_AMT1 { get; set; }
        [Mandatory(0, 15, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string TAX_AMT1 { get; set; }
        [Mandatory(100, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        public string INC_TYPE_PND1 { get; set; }
        [Mandatory(0, 0, 0, null, null, null, null, false, false, 1, "^[A-Z1-3_.]+$", false, true, true, true, true, true, null, false, true, null, false, false)]
        public string PAY_CON1 { get; set; }
        /// <summary>
        /// Matches PND3's group 2: a Mandatory date with isReceipt: true ahead of Optional columns.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, null, null, true, false, 8, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        [PaidDateValidation(isReceipt: true)]
        public string PAID_DATE2 { get; set; }
        [Optional(0, 4, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, true)]
        public string TAX_RATE2 { get; set; }
        [Optional(0, 15, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, true, true)]
        public string PAID_AMT2 { get; set; }
        [Optional(0, 15, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, true)]
        public string TAX_AMT2 { get; set; }
        [Optional(100, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string INC_TYPE_PND2 { get; set; }
        [Optional(0, 0, 0, null, null, null, null, false, false, 1, "^[A-Z1-3_.]+$", false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string PAY_CON2 { get; set; }
        /// <summary>
        /// Group 3 repeats group 2's attributes exactly, including the Mandatory date with
        /// isReceipt: true.
        /// </summary>
        [Mandatory(0, 0, 0, null, null, null, null, true, false, 8, null, false, true, true, true, true, true, null, false, true, null, false, false)]
        [PaidDateValidation(isReceipt: true)]
        public string PAID_DATE3 { get; set; }
        [Optional(0, 4, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, true)]
        public string TAX_RATE3 { get; set; }
        [Optional(0, 15, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, true, true)]
        public string PAID_AMT3 { get; set; }
        [Optional(0, 15, 2, null, null, null, null, true, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, true)]
        public string TAX_AMT3 { get; set; }
        [Optional(100, 0, 0, null, null, null, null, false, false, 0, null, false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string INC_TYPE_PND3 { get; set; }
        [Optional(0, 0, 0, null, null, null, null, false, false, 1, "^[A-Z1-3_.]+$", false, true, true, true, true, true, null, false, true, null, false, false, false)]
        public string PAY_CON3 { get; set; }
    }
    #endregion

}
