/*
 * Hosts the UserLogin control under the id UserLogin1, which that control's Enter-key script
 * relies on; the page itself does nothing on load.
 */
namespace ZenmeNo.WebApp
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;


	/// <summary>
	///		login 的摘要说明。
	/// </summary>
	public class login : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label Label1;
		protected ZenmeNo.WebData.UserLogin UserLogin1;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
	}
}
