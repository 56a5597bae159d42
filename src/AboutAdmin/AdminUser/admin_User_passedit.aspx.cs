/*
 * Lets the logged-in administrator change their own password. Button1_Click checks that the two
 * new-password boxes match and verifies the old password's MD5 hash through SelectUsernameA for
 * the loginname in session. It then stores the new hash with EditPass and swaps the form table for
 * the result table.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebClassOne;
namespace ZenmeNo.AboutAdmin.AdminUser
{
	/// <summary>
	/// Summary description for admin_User_passedit.
	/// </summary>
	public class admin_User_passedit : System.Web.UI.Page
	{
        protected HtmlForm Form1;
        protected HtmlTable TABLE1;
        protected Label Label1;
        protected TextBox wordo;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Label Label2;
        protected TextBox wordn;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected Label Label3;
        protected TextBox wordnr;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected Button Button1;
        protected HtmlTable TABLE2;
        protected Label Label6;
        protected HyperLink HyperLink2;

        public AboutAdminD channeltype=new AboutAdminD();
       
		protected void Page_Load(object sender, EventArgs e)
		{
			// This is the only work done on load, since the form needs no data.
			if(Session["loginname"]==null)
			{
				Response.Redirect("../logine.aspx");
			}
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		protected void Button1_Click(object sender, System.EventArgs e)
		{
			// The comparison uses trimmed text, so trailing spaces do not make the boxes differ.
			if(wordn.Text.Trim()!=wordnr.Text.Trim())
			{
				Response.Write("<script>alert('确认密码与新密码不同，请重新输入!');history.back();</script>");
				Response.End();
			}
			else
			{			
				// The full 32-character hash is compared, the same form that admin_admin_add
				// stores.
				string password=FormsAuthentication.HashPasswordForStoringInConfigFile(wordo.Text.Trim(),"MD5");
				int result=channeltype.SelectUsernameA(Session["loginname"].ToString(),password);
				// 0 means no account matches the name and hash. The alert goes back a page and
				// Response.End stops the request.
				if(result==0)
				{
					Response.Write("<script>alert('旧密码输入错误,请重新输入!');history.back();</script>");
					Response.End();
				}
				else
				{
					string XC_password=FormsAuthentication.HashPasswordForStoringInConfigFile(wordn.Text.Trim(),"MD5");
					
					int result1=channeltype.EditPass(Session["loginname"].ToString(),XC_password);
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
