/*
 * Reads and writes administrators in Admin_Infor through DbHelper, and lists the second-level
 * channels from Admin_Channel that can be assigned to them. Each method runs one parameterized
 * statement. Passwords are stored and compared exactly as passed in, so callers must hash them the
 * same way for adding, editing and checking.
 */
namespace WebClassOne
{
	using System;
	using System.Data;

	/// <summary>
	///		AboutAdminD 的摘要说明：管理员的增改查，密码存整个 MD5。
	/// </summary>
	public class AboutAdminD
	{
		public DataSet AdminList(string table)
		{
			return DbHelper.Fill(table,"select * from Admin_Infor order by AdminId");
		}

		//[0]编号 [1]用户名 [2]密码 [3]邮箱 [4]权限 [5]管理的频道代码，以逗号分隔
		public DataSet AdminEdit(int AdminId,string table)
		{
			return DbHelper.Fill(table,"select * from Admin_Infor where AdminId=@p0",AdminId);
		}

		//可分配的频道（二级频道）
		public DataSet AdminChannelList(string table)
		{
			return DbHelper.Fill(table,"select * from Admin_Channel where ChannelParent<>0 order by ChannelId");
		}

		public int EditAdmin(string AdminPass,string AdminEmail,int AdminPower,string AdminChannel,int AdminId)
		{
			return DbHelper.Execute("update Admin_Infor set AdminPass=@p0,AdminEmail=@p1,AdminPower=@p2,AdminChannel=@p3 where AdminId=@p4",
				AdminPass,AdminEmail,AdminPower,AdminChannel,AdminId);
		}

		public int SelectUsernameA(string AdminName,string AdminPass)
		{
			return Convert.ToInt32(DbHelper.Scalar("select count(*) from Admin_Infor where AdminName=@p0 and AdminPass=@p1",AdminName,AdminPass));
		}

		public int EditPass(string AdminName,string AdminPass)
		{
			// Placeholders bind by index, so @p1 still takes AdminPass, the second argument, even
			// though it appears first in the SQL.
			return DbHelper.Execute("update Admin_Infor set AdminPass=@p1 where AdminName=@p0",AdminName,AdminPass);
		}

		public int AddAdminExits(string AdminName)
		{
			// Any count above zero becomes 1, so two rows with the same name also give 1.
			return Convert.ToInt32(DbHelper.Scalar("select count(*) from Admin_Infor where AdminName=@p0",AdminName))>0 ? 1 : 0;
		}

		public int AddAdmin(string AdminName,string AdminPass,string AdminEmail,int AdminPower,string AdminChannel)
		{
			return DbHelper.Execute("insert into Admin_Infor(AdminName,AdminPass,AdminEmail,AdminPower,AdminChannel) values(@p0,@p1,@p2,@p3,@p4)",
				AdminName,AdminPass,AdminEmail,AdminPower,AdminChannel);
		}
	}
}
