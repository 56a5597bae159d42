/*
 * Lets the logged-in administrator change their own password. A click first requires the new and
 * confirm boxes to match after trimming. It then checks the old password by hashing it and asking
 * SelectUsernameA about the session's login name. Only after that does it store the new hash with
 * EditPass. Each failure writes a script alert that sends the browser back and ends the response,
 * so the later steps never run.
 */
namespace ZenmeNo.AboutAdmin.Admin
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using WebClassOne;


	/// <summary>
	///		admin_admin_passedit 的摘要说明。
	/// </summary>
	public class admin_admin_passedit : System.Web.UI.Page
	{
		public AboutAdminD channeltype=new AboutAdminD();

		protected System.Web.UI.HtmlControls.HtmlForm Form1;
	
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label Label1;

		protected System.Web.UI.WebControls.TextBox wordo;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox wordn;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox wordnr;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;

		#region Web 窗体设计器生成的代码

		/// <summary>
		/// Page_Load only guards the session; all the work happens in the click handler.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["loginname"]==null)
			{
				Response.Redirect("../logine.aspx");
			}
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

			//获取表单信息
			//新旧密码
			if(wordn.Text.Trim()!=wordnr.Text.Trim())
			{
				Response.Write("<script>alert('确认密码与新密码不同，请重新输入!');history.back();</script>");   
				Response.End(); 
			}
			else
			{
				//对验证信息进行HASH加密
				string hashedPass0 = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(wordo.Text.Trim(),"MD5");

				//判断原始密码是否正确
				int result0=channeltype.SelectUsernameA(Session["loginname"].ToString(),hashedPass0);
				// SelectUsernameA returns 0 when the name and hash do not match, which is the same
				// check login uses.
				if(result0==0)
				{
					Response.Write("<script>alert('旧密码输入错误,请重新输入!');history.back();</script>");   
					Response.End();  
				}
				else
				{
					//对验证信息进行HASH加密
					string hashedPass1 = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(wordn.Text.Trim(),"MD5");
					//修改密码
					int result1=channeltype.EditPass(Session["loginname"].ToString(),hashedPass1);
					// EditPass returning 1 means the row was updated; the form table is then
					// swapped for the success message.
					if(result1==1)
					{
						TABLE1.Visible=false;
						TABLE2.Visible=true;
						Label6.Text="密码修改成功，";
					}
					else
					{
						Response.Redirect("../login.aspx");
					}
				}
			}

		}
	}
}
