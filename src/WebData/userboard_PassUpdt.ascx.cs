/*
 * Lets a logged-in front-end user change their password. The click hashes the old password and
 * keeps the same 16-character slice of the MD5 hex that admin_User_add stores. It checks that
 * slice with PassJudge for the session user. On a match, the new password is hashed and sliced the
 * same way and saved with UserPassUpdate.
 */
namespace ZenmeNo.WebData
{
	using System;
	using System.Data.OleDb;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using WebClassOne;

	/// <summary>
	///		userboard_PassUpdt 的摘要说明。
	/// </summary>
	public  class userboard_PassUpdt : System.Web.UI.UserControl
	{
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox oldpass;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox newpass;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox newpass1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
		protected System.Web.UI.WebControls.Button ButtonPass;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
	
		/// <summary>
		/// One instance serves each request and is used both for the old-password check and for the
		/// update.
		/// </summary>
		AboutUserN userjudge=new AboutUserN();//读取用户表和查询密码和修改密码

		#region Web 窗体设计器生成的代码

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["jusername"]==null) 
			{
				Response.Redirect("login.aspx");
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

		protected void ButtonPass_Click(object sender, System.EventArgs e)
		{
            //对验证信息进行HASH加密
            string hashedPass0 = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(oldpass.Text.Trim(),"MD5");
            // Substring(8, 32 - 16) keeps hex indices 8 through 23, which must match the stored
            // form or PassJudge fails.
            string oldpassUI=hashedPass0.Substring(8,hashedPass0.Length-16);

            int result=userjudge.PassJudge(Session["jusername"].ToString(),oldpassUI);
            // PassJudge returning 0 means no match. The alert sends the browser back, and ending
            // the response stops the update.
            if(result==0)
            {
                 Response.Write("<script>alert('旧密码输入错误,请重新输入！');history.back();</script>");   
                 Response.End();   
            }			
            else
            {
                string hashedPass1 = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(newpass.Text.Trim(),"MD5");
                string newpassUI=hashedPass1.Substring(8,hashedPass1.Length-16);
                int resultq=userjudge.UserPassUpdate(Session["jusername"].ToString(),newpassUI);
                // The form is swapped for TABLE2 once UserPassUpdate returns, whatever value it
                // gives.
                TABLE1.Visible=false;
                TABLE2.Visible=true;
            }
		}

	}
}
