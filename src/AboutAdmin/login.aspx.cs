/*
 * Checks an administrator login in three steps. The typed check code must equal the one imagecome
 * stored in the session. The MD5 hash of the password must then match for the name. Finally the
 * account row is read to fill the loginname, adminpower and adminchannel session keys that other
 * admin pages and the menu read.
 */
namespace ZenmeNo.AboutAdmin
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using WebClassOne;

	/// <summary>
	///		login 的摘要说明：管理员登录。
	/// </summary>
	public class login : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox count;
		protected System.Web.UI.WebControls.TextBox word;
		protected System.Web.UI.WebControls.TextBox checknum;
		protected System.Web.UI.WebControls.Button Button1;

		public AboutAdminD adminlogin=new AboutAdminD();

		#region Web 窗体设计器生成的代码

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		protected void Button1_Click(object sender, System.EventArgs e)
		{
			//验证码只用一次，错了回到登录页取新的
			object checkNum=Session["CheckNum"];
			// The code is removed before comparing, so a failed or repeated try needs a new image.
			// A missing code also fails the check.
			Session.Remove("CheckNum");
			if(checkNum==null || checknum.Text.Trim()!=checkNum.ToString())
			{
				Response.Write("<script>alert('验证码输入错误,请重新输入!');location.href='login.aspx';</script>");
				Response.End();
			}

			//对验证信息进行HASH加密
			string hashedPass0 = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(word.Text.Trim(),"MD5");
			int result=adminlogin.SelectUsernameA(count.Text.Trim(),hashedPass0);
			if(result==0)
			{
				Response.Write("<script>alert('用户名或密码错误,请重新输入!');location.href='login.aspx';</script>");
				Response.End();
			}

			//取出权限与管理的频道
			DataView dvAdmin=adminlogin.AdminList("Admin_Infor").Tables["Admin_Infor"].DefaultView;
			// Single quotes are doubled so the name is read as one RowFilter string literal; for
			// example, a'b becomes a''b.
			dvAdmin.RowFilter="AdminName='"+count.Text.Trim().Replace("'","''")+"'";
			// The first matching row's name, power code and channel list go into the session.
			Session["loginname"]=dvAdmin[0]["AdminName"].ToString();
			Session["adminpower"]=dvAdmin[0]["AdminPower"].ToString();
			Session["adminchannel"]=dvAdmin[0]["AdminChannel"].ToString();
			Session["admincheck"]="1";
			Response.Redirect("mainboard.aspx");
		}
	}
}
