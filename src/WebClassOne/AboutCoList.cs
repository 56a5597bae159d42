/*
 * Builds and runs SQL through DbHelper for statements, their bills, replies and phone records, and
 * returns either a filled DataSet table or one scalar string. Optional filters come from three
 * fragment builders that refer to numbered parameters, so each fragment's number must match the
 * position of its value among the arguments passed to DbHelper. Bank code 0000 lifts the bank
 * filter, and an empty month or flag lifts that filter. A statement whose reply date is null or
 * empty counts as pending.
 */
namespace WebClassOne
{
	using System;
	using System.Data;

	/// <summary>
	///		AboutCoList 的摘要说明：对账单、回执与电话记录。
	///		银行代码 0000 为全省，查所有银行；空的条件不作过滤；未回执（dReplyDate 为空）的对账单即滞压单。
	/// </summary>
	public class AboutCoList
	{
		/// <summary>
		/// Each fragment starts and ends with a space because callers join it directly to "where",
		/// "and" and "not" with no space of their own. "not"+Unfinish therefore selects the
		/// statements that do have a reply date.
		/// </summary>
		private const string Unfinish=" ifnull(c.dReplyDate,'')='' ";

		//第 n 个参数为银行代码、月份、标志时的条件
		private static string BankScope(int n)
		{
			return " (@p"+n+"='0000' or c.tBankCode=@p"+n+") ";
		}
		private static string MonthScope(int n)
		{
			return " (@p"+n+"='' or c.tMonth=@p"+n+") ";
		}
		private static string FlagScope(int n)
		{
			return " (@p"+n+"='' or c.tCoFlag=@p"+n+") ";
		}

		//按账号与月份查对账单
		public DataSet CoListQuery(string table,string tAcntNo,string tMonth,string tBankCode)
		{
			// The left join keeps statements whose bank code has no row in tBank, with a null bank
			// name. Newest months come first, and ties are broken by id.
			return DbHelper.Fill(table,"select c.*,b.tName as tBankName from tCoList c left join tBank b on b.tBankCode=c.tBankCode where c.tId in (select tCoId from tCoBill where tAcntNo=@p0) and"
				+MonthScope(1)+"and"+BankScope(2)+"order by c.tMonth desc,c.tId",tAcntNo,tMonth,tBankCode);
		}

		//只查本行的对账单，全省查所有银行
		public DataSet CoBillList(string table,string tId,string tBankCode)
		{
			// Asking for another bank's statement, unless the bank code is 0000, gives an empty
			// table rather than an error.
			return DbHelper.Fill(table,"select * from tCoList c where c.tId=@p0 and"+BankScope(1),tId,tBankCode);
		}

		public string Get_AcntNoList(string tId)
		{
			// distinct drops an account that appears on several bills of one statement.
			// group_concat joins the values with commas.
			return DbHelper.Scalar("select group_concat(distinct tAcntNo) from tCoBill where tCoId=@p0",tId);
		}

		public string Get_BarcodeList(string tId)
		{
			// Unlike the account list, barcodes are not deduplicated.
			return DbHelper.Scalar("select group_concat(tBarcode) from tCoBill where tCoId=@p0",tId);
		}

		public DataSet CoPhoneRec(string table,string tId)
		{
			return DbHelper.Fill(table,"select * from tCoPhoneRec where tCoId=@p0 order by dCallDate",tId);
		}

		//本行滞压单
		public DataSet CoListUnfinish(string table,string tMonth,string tBankCode)
		{
			// Pending statements are listed oldest month first.
			return DbHelper.Fill(table,"select c.* from tCoList c where"+Unfinish+"and"+MonthScope(0)+"and"+BankScope(1)+"order by c.tMonth,c.tId",tMonth,tBankCode);
		}

		public string Get_Content(string tId)
		{
			return DbHelper.Scalar("select tRemark from tCoList where tId=@p0",tId);
		}

		public string Get_BankName(string tId)
		{
			// This is an inner join, so a statement whose bank code is missing from tBank yields
			// no row.
			return DbHelper.Scalar("select b.tName from tCoList c join tBank b on b.tBankCode=c.tBankCode where c.tId=@p0",tId);
		}

		//全省滞压总表：各行的滞压单量，全省一行为总数
		public DataSet CoListUnfinishSum(string table)
		{
			// For the 0000 row the bank test is always true, so its count covers every pending
			// statement, including those of banks that have no row in tBank.
			return DbHelper.Fill(table,"select b.tBankCode,b.tName,(select count(*) from tCoList c where (b.tBankCode='0000' or c.tBankCode=b.tBankCode) and"+Unfinish+") as nUnfinish from tBank b order by b.tBankCode");
		}

		//各行按标志与月份的对账单量
		public DataSet CoBankList(string table,string tCoFlag,string tMonth)
		{
			return DbHelper.Fill(table,"select b.tBankCode,b.tName,(select count(*) from tCoList c where (b.tBankCode='0000' or c.tBankCode=b.tBankCode) and"+FlagScope(0)+"and"+MonthScope(1)+") as nCoNum from tBank b order by b.tBankCode",tCoFlag,tMonth);
		}

		public string Get_ReplyNum(string tBankCode,string tCoFlag,string tMonth)
		{
			return DbHelper.Scalar("select count(*) from tCoList c where not"+Unfinish+"and"+BankScope(0)+"and"+FlagScope(1)+"and"+MonthScope(2),tBankCode,tCoFlag,tMonth);
		}

		//回执率；没有对账单的银行为 0.00%
		public string Get_ReplyRate(string tBankCode,string tCoFlag,string tMonth)
		{
			// nAll counts every statement that passes the three filters, replied or not. nReply
			// counts the replied ones under the same filters. For example, 14 of 17 gives 1400/17
			// = 82.35…, printed as "82.35%". With no statements, the zero branch avoids dividing
			// by zero and prints "0.00%".
			int nAll=Convert.ToInt32(DbHelper.Scalar("select count(*) from tCoList c where"+BankScope(0)+"and"+FlagScope(1)+"and"+MonthScope(2),tBankCode,tCoFlag,tMonth));
			int nReply=Convert.ToInt32(Get_ReplyNum(tBankCode,tCoFlag,tMonth));
			return (nAll==0 ? 0 : nReply*100.0/nAll).ToString("0.00")+"%";
		}
	}
}
