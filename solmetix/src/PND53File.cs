/*
 * Turns one already-split row of a delimited text record into named string properties. The caller
 * sets LINE, then calls the method for the row's layout: LineToMaster for the summary row, or
 * LineToDetailOld or LineToDetailNew for a payee row. Each call trims the values and overwrites
 * only its own group of properties; the other group keeps what it held before. All values stay
 * strings, with no parsing or checks.
 */
using System;

namespace solmetix
{
	public class PND53File
	{
		/// <summary>
		/// Summary-row group, filled only by LineToMaster from LINE indexes 0 to 24, in declaration
		/// order.
		/// </summary>
		public string HEADER { get; set; }
		public string SENDER_ID { get; set; }
		public string SENDER_NID { get; set; }
		public string SENDER_BRANCH { get; set; }
		public string SENDER_ROLE { get; set; }
		public string TAX_TYPE { get; set; }
		public string NID { get; set; }
		public string BRANCH_NO { get; set; }
		public string DEPT_NAME { get; set; }
		public string SECTION3 { get; set; }
		public string SECTION65 { get; set; }
		public string SECTION69 { get; set; }
		public string LTO { get; set; }
		public string TAX_MONTH { get; set; }
		public string TAX_YEAR { get; set; }
		public string BRANCH_TYPE { get; set; }
		public string FORM_TYPE { get; set; }
		public string TOT_NUM { get; set; }
		public string TOT_AMT { get; set; }
		public string TOT_TAX { get; set; }
		public string SUR_AMT { get; set; }
		public string GTOT_TAX { get; set; }
		public string TRANS_AMT { get; set; }
		public string USER_ID { get; set; }
		public string FORM_FLAG { get; set; }
		/// <summary>
		/// Payee-row group, filled by either detail method; both methods use the same indexes up to
		/// SOI.
		/// </summary>
		public string DETAIL { get; set; }
		public string SEQ_NO { get; set; }
		public string BRANCH_NO2 { get; set; }
		public string PIN { get; set; }
		public string TIN { get; set; }
		public string TITLE_NAME { get; set; }
		public string FNAME { get; set; }
		public string SNAME { get; set; }
		/// <summary>
		/// Three slots of six fields each (date, rate, paid amount, tax amount, income type,
		/// condition). Slot 1 takes indexes 8 to 13, slot 2 takes 14 to 19 and slot 3 takes 20 to
		/// 25.
		/// </summary>
		public string PAID_DATE1 { get; set; }
		public string TAX_RATE1 { get; set; }
		public string PAID_AMT1 { get; set; }
		public string TAX_AMT1 { get; set; }
		public string INC_TYPE_PND1 { get; set; }
		public string PAY_CON1 { get; set; }
		public string PAID_DATE2 { get; set; }
		public string TAX_RATE2 { get; set; }
		public string PAID_AMT2 { get; set; }
		public string TAX_AMT2 { get; set; }
		public string INC_TYPE_PND2 { get; set; }
		public string PAY_CON2 { get; set; }
		public string PAID_DATE3 { get; set; }
		public string TAX_RATE3 { get; set; }
		public string PAID_AMT3 { get; set; }
		public string TAX_AMT3 { get; set; }
		public string INC_TYPE_PND3 { get; set; }
		public string PAY_CON3 { get; set; }
		public string BUILD_NAME { get; set; }
		public string ROOM_NO { get; set; }
		public string FLOOR_NO { get; set; }
		public string VILLAGE_NAME { get; set; }
		public string ADD_NO { get; set; }
		public string MOO_NO { get; set; }
		public string SOI { get; set; }
		public string YAEK { get; set; }
		public string STREET_NAME { get; set; }
		public string TAMBON { get; set; }
		public string AMPHUR { get; set; }
		public string PROVINCE { get; set; }
		public string POSTAL_CODE { get; set; }

		/// <summary>
		/// Must be set before any method runs. Each method indexes it directly, so a shorter array
		/// throws IndexOutOfRangeException and a null element throws NullReferenceException when
		/// trimmed.
		/// </summary>
		public string[] LINE { get; set; }
		public string text { get; set; }

		/// <summary>
		/// Needs at least 25 elements. Entries past index 24 are ignored.
		/// </summary>
		public void LineToMaster()
		{
			HEADER = LINE[0].Trim();
			SENDER_ID = LINE[1].Trim();
			SENDER_NID = LINE[2].Trim();
			SENDER_BRANCH = LINE[3].Trim();
			SENDER_ROLE = LINE[4].Trim();
			TAX_TYPE = LINE[5].Trim();
			NID = LINE[6].Trim();
			BRANCH_NO = LINE[7].Trim();
			DEPT_NAME = LINE[8].Trim();
			SECTION3 = LINE[9].Trim();
			SECTION65 = LINE[10].Trim();
			SECTION69 = LINE[11].Trim();
			LTO = LINE[12].Trim();
			TAX_MONTH = LINE[13].Trim();
			TAX_YEAR = LINE[14].Trim();
			BRANCH_TYPE = LINE[15].Trim();
			FORM_TYPE = LINE[16].Trim();
			TOT_NUM = LINE[17].Trim();
			TOT_AMT = LINE[18].Trim();
			TOT_TAX = LINE[19].Trim();
			SUR_AMT = LINE[20].Trim();
			GTOT_TAX = LINE[21].Trim();
			TRANS_AMT = LINE[22].Trim();
			USER_ID = LINE[23].Trim();
			FORM_FLAG = LINE[24].Trim();
		}

		/// <summary>
		/// Needs at least 38 elements. This layout has no YAEK column, so index 33 is STREET_NAME
		/// and POSTAL_CODE ends at 37.
		/// </summary>
		public void LineToDetailOld()
		{
			DETAIL = LINE[0].Trim();
			SEQ_NO = LINE[1].Trim();
			BRANCH_NO2 = LINE[2].Trim();
			PIN = LINE[3].Trim();
			TIN = LINE[4].Trim();
			TITLE_NAME = LINE[5].Trim();
			FNAME = LINE[6].Trim();
			SNAME = LINE[7].Trim();
			PAID_DATE1 = LINE[8].Trim();
			TAX_RATE1 = LINE[9].Trim();
			PAID_AMT1 = LINE[10].Trim();
			TAX_AMT1 = LINE[11].Trim();
			INC_TYPE_PND1 = LINE[12].Trim();
			PAY_CON1 = LINE[13].Trim();
			PAID_DATE2 = LINE[14].Trim();
			TAX_RATE2 = LINE[15].Trim();
			PAID_AMT2 = LINE[16].Trim();
			TAX_AMT2 = LINE[17].Trim();
			INC_TYPE_PND2 = LINE[18].Trim();
			PAY_CON2 = LINE[19].Trim();
			PAID_DATE3 = LINE[20].Trim();
			TAX_RATE3 = LINE[21].Trim();
			PAID_AMT3 = LINE[22].Trim();
			TAX_AMT3 = LINE[23].Trim();
			INC_TYPE_PND3 = LINE[24].Trim();
			PAY_CON3 = LINE[25].Trim();
			BUILD_NAME = LINE[26].Trim();
			ROOM_NO = LINE[27].Trim();
			FLOOR_NO = LINE[28].Trim();
			VILLAGE_NAME = LINE[29].Trim();
			ADD_NO = LINE[30].Trim();
			MOO_NO = LINE[31].Trim();
			SOI = LINE[32].Trim();
			STREET_NAME = LINE[33].Trim();
			TAMBON = LINE[34].Trim();
			AMPHUR = LINE[35].Trim();
			PROVINCE = LINE[36].Trim();
			POSTAL_CODE = LINE[37].Trim();
			// Cleared explicitly so that a YAEK value from an earlier new-layout row on the same
			// instance does not carry over.
			YAEK = "";
		}

		/// <summary>
		/// Needs at least 39 elements. It matches the old layout through SOI at index 32, then
		/// reads YAEK at 33, which shifts every later field one place right. For example,
		/// STREET_NAME moves from 33 to 34 and POSTAL_CODE from 37 to 38.
		/// </summary>
		public void LineToDetailNew()
		{
			DETAIL = LINE[0].Trim();
			SEQ_NO = LINE[1].Trim();
			BRANCH_NO2 = LINE[2].Trim();
			PIN = LINE[3].Trim();
			TIN = LINE[4].Trim();
			TITLE_NAME = LINE[5].Trim();
			FNAME = LINE[6].Trim();
			SNAME = LINE[7].Trim();
			PAID_DATE1 = LINE[8].Trim();
			TAX_RATE1 = LINE[9].Trim();
			PAID_AMT1 = LINE[10].Trim();
			TAX_AMT1 = LINE[11].Trim();
			INC_TYPE_PND1 = LINE[12].Trim();
			PAY_CON1 = LINE[13].Trim();
			PAID_DATE2 = LINE[14].Trim();
			TAX_RATE2 = LINE[15].Trim();
			PAID_AMT2 = LINE[16].Trim();
			TAX_AMT2 = LINE[17].Trim();
			INC_TYPE_PND2 = LINE[18].Trim();
			PAY_CON2 = LINE[19].Trim();
			PAID_DATE3 = LINE[20].Trim();
			TAX_RATE3 = LINE[21].Trim();
			PAID_AMT3 = LINE[22].Trim();
			TAX_AMT3 = LINE[23].Trim();
			INC_TYPE_PND3 = LINE[24].Trim();
			PAY_CON3 = LINE[25].Trim();
			BUILD_NAME = LINE[26].Trim();
			ROOM_NO = LINE[27].Trim();
			FLOOR_NO = LINE[28].Trim();
			VILLAGE_NAME = LINE[29].Trim();
			ADD_NO = LINE[30].Trim();
			MOO_NO = LINE[31].Trim();
			SOI = LINE[32].Trim();
			// Only this method reads YAEK from the row; the old layout sets it to an empty string
			// instead.
			YAEK = LINE[33].Trim();
			STREET_NAME = LINE[34].Trim();
			TAMBON = LINE[35].Trim();
			AMPHUR = LINE[36].Trim();
			PROVINCE = LINE[37].Trim();
			POSTAL_CODE = LINE[38].Trim();
		}
	}
}
