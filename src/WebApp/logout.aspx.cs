/*
 * Logs a front-end user out. It clears the jusername session key, empties the juserpower and
 * lastlink cookies, and sends the browser to the index page.
 */
namespace ZenmeNo.WebApp
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		logout 的摘要说明。
	/// </summary>
	public class logout : System.Web.UI.Page
	{

		protected System.Web.UI.HtmlControls.HtmlForm Form1;
	
		#region Web 窗体设计器生成的代码
		protected void Page_Load(object sender, System.EventArgs e)
		{
			Session["jusername"] = null;
			Response.Cookies["juserpower"].Value = "";
			// An expiry date in the past makes the browser delete the cookie rather than keep an
			// empty value.
			Response.Cookies["juserpower"].Expires = new System.DateTime(1979, 10, 21);
			Response.Cookies["lastlink"].Value = "";
			Response.Cookies["lastlink"].Expires = new System.DateTime(1979, 10, 21);
			Response.Redirect("index.aspx");
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		override protected void OnInit(EventArgs e)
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
	}
}
