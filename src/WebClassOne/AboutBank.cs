/*
 * Reads tBank, either listing every bank ordered by code or looking up a bank's code by name,
 * which comes back empty when no row matches.
 */
namespace WebClassOne
{
	using System;
	using System.Data;

	/// <summary>
	///		AboutBank 的摘要说明：银行。
	/// </summary>
	public class AboutBank
	{
		public DataSet BankList(string table)
		{
			return DbHelper.Fill(table,"select * from tBank order by tBankCode");
		}

		public string Get_BankCode(string tName)
		{
			return DbHelper.Scalar("select tBankCode from tBank where tName=@p0",tName);
		}
	}
}
