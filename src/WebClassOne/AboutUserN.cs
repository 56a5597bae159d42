/*
 * Adds, lists, edits and checks operators in tUser through DbHelper, running one parameterized
 * statement per call. The password is stored and matched as passed in, so callers must hash it the
 * same way before AddUser, EditWebUser, PassJudge and UserPassUpdate.
 */
namespace WebClassOne
{
	using System;
	using System.Data;

	/// <summary>
	///		AboutUserN 的摘要说明：操作员的增改查，密码存 MD5 的中间16位。
	/// </summary>
	public class AboutUserN
	{
		public int AddUserExits(string tUserName)
		{
			return Convert.ToInt32(DbHelper.Scalar("select count(*) from tUser where tUserName=@p0",tUserName))>0 ? 1 : 0;
		}

		public int AddUser(string tUserName,string tPassword,string tUserEmail,string tMobile,string tBankCode,string tBankName,int nUserPower,int nIsValid)
		{
			// Arguments bind to @p0, @p1 and so on by position, so they follow the column list
			// rather than the method's parameters, with tBankName before nUserPower and tBankCode.
			// dAddDate gets the current local time as yyyy-MM-dd HH:mm:ss text.
			return DbHelper.Execute("insert into tUser(tUserName,tPassword,tUserEmail,tMobile,tBankName,nUserPower,tBankCode,dAddDate,nIsValid) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8)",
				tUserName,tPassword,tUserEmail,tMobile,tBankName,nUserPower,tBankCode,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),nIsValid);
		}

		public DataSet UserList(string table,string tFlag)
		{
			return DbHelper.Fill(table,"select * from tUser order by tId");
		}

		//[0]编号 [1]姓名 [2]密码 [3]邮箱 [4]手机 [5]银行名称 [6]权限 [10]是否有效
		public DataSet UserEdit(int tId,string table)
		{
			return DbHelper.Fill(table,"select * from tUser where tId=@p0",tId);
		}

		public int EditWebUser(string tPassword,string tUserEmail,string tMobile,string tBankCode,string tBankName,int nUserPower,int tId,int nIsValid)
		{
			// tId is passed last to match @p7 in the WHERE clause, after nIsValid at @p6, although
			// the method takes them in the other order.
			return DbHelper.Execute("update tUser set tPassword=@p0,tUserEmail=@p1,tMobile=@p2,tBankCode=@p3,tBankName=@p4,nUserPower=@p5,nIsValid=@p6 where tId=@p7",
				tPassword,tUserEmail,tMobile,tBankCode,tBankName,nUserPower,nIsValid,tId);
		}

		public int PassJudge(string tUserName,string tPassword)
		{
			return Convert.ToInt32(DbHelper.Scalar("select count(*) from tUser where tUserName=@p0 and tPassword=@p1",tUserName,tPassword));
		}

		public int UserPassUpdate(string tUserName,string tPassword)
		{
			return DbHelper.Execute("update tUser set tPassword=@p1 where tUserName=@p0",tUserName,tPassword);
		}
	}
}
