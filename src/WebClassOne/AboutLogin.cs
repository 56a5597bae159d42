/*
 * Supports operator login against tUser by counting matching credentials, loading the operator's
 * details and counting their rows in tMessage.
 */
namespace WebClassOne
{
	using System;
	using System.Data;

	/// <summary>
	///		AboutLogin 的摘要说明：操作员登录。
	/// </summary>
	public class AboutLogin
	{
		//有效的操作员中用户名与密码（MD5 中间16位）相符的个数；调用者已把用户名中的单引号加倍
		public int UsernameCount(string tUserName,string tPassword)
		{
			return Convert.ToInt32(DbHelper.Scalar("select count(*) from tUser where tUserName='"+tUserName+"' and tPassword=@p0 and nIsValid=1",tPassword));
		}

		//操作员信息：[1]姓名 [2]权限 [3]银行代码 [4]银行名称
		public DataSet UsernameDet(string tUserName,string table)
		{
			return DbHelper.Fill(table,"select tId,tUserName,nUserPower,tBankCode,tBankName from tUser where tUserName=@p0",tUserName);
		}

		//操作员的消息数
		public int MessageExits(string tUserName)
		{
			// The count comes back as text from DbHelper.Scalar and is parsed to an int, so 0
			// means no messages.
			return Convert.ToInt32(DbHelper.Scalar("select count(*) from tMessage where tUserName=@p0",tUserName));
		}
	}
}
