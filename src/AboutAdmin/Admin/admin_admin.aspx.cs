/*
 * Lists every administrator account in a grid. Visitors without an admin session are first sent to
 * the login redirect page. GetPower turns a stored power code into a display label.
 */
namespace ZenmeNo.AboutAdmin.Admin
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using WebClassOne;


	/// <summary>
	///		admin_admin 的摘要说明。
	/// </summary>
	public class admin_admin : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.DataGrid DataGridAdmin;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;

		public AboutAdminD recordlist=new AboutAdminD();

		/// <summary>
		/// Power code "0" gives the ordinary operator label. Any other value, including an empty
		/// string, gives the senior operator label.
		/// </summary>
		public string GetPower(string power) 
		{
			if(power=="0") return "普通操作员";
			else return "高级操作员";
		}

		#region Web 窗体设计器生成的代码

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["loginname"]==null)
			{
				Response.Redirect("../logine.aspx");
			}
			
			DataSet dsAdmin=new DataSet();
			// The grid is rebound on postbacks as well, because no IsPostBack check guards this
			// step.
			dsAdmin=recordlist.AdminList("Admin_Infor");
			DataGridAdmin.DataSource=dsAdmin.Tables["Admin_Infor"];
			DataGridAdmin.DataBind();		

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

		protected void DataGridAdmin_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			return;
		}		

	}
}
