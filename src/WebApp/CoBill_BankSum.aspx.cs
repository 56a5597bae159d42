/*
 * Shows per-bank reply statistics for a chosen flag and month, and lists nothing until OK is
 * clicked. That click and each page change read the flag and month from the controls into tCoFlag
 * and tMonth. They then fetch the bank list with CoBankList, rebind the grid and refresh the page
 * labels. GetReplyNum and GetReplyRate pass those same fields along with a bank code, so the
 * fields must be set before DataBind runs.
 */
namespace ZenmeNo.WebApp
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using WebClassOne;

	/// <summary>
	///		CoBill_BankSum 的摘要说明。
	/// </summary>
	public class CoBill_BankSum : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label Label5;
		protected ZenmeNo.WebData.indexhead indexhead1;
		protected ZenmeNo.WebData.userboardMenu userboardMenu1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE3;
		protected System.Web.UI.WebControls.Label lblHead;

		public AboutCoList CoList=new AboutCoList();

		DataSet dsCoList=new DataSet();

		protected System.Web.UI.WebControls.Label lblUserNo;
		protected System.Web.UI.WebControls.RadioButtonList rblCoFlag;
		protected System.Web.UI.WebControls.Label lblMonth;
		protected System.Web.UI.WebControls.TextBox txtMonth;
		protected System.Web.UI.WebControls.Button btnOK;
		protected System.Web.UI.WebControls.DataGrid DataGrid;
		protected System.Web.UI.WebControls.Label lblCurrentIndex;
		protected System.Web.UI.WebControls.Label lblPageCount;
		protected System.Web.UI.WebControls.Label lblPageSize;
		protected System.Web.UI.WebControls.CheckBox chk1;
	
		// 定义过滤条件属性
		public int nPage;
		/// <summary>
		/// These fields start empty on every request, since a new page object serves each one;
		/// nothing keeps them between postbacks.
		/// </summary>
		public string tCoFlag="";
		public string tMonth="";

		#region Web 窗体设计器生成的代码
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Only the user session is checked here, so the grid stays empty on first load.
			if(Session["jusername"]==null)
			{
				Response.Redirect("login.aspx");
			}
		}

		protected void ButtonOK_Click(object sender, System.EventArgs e)
		{			
			tCoFlag=rblCoFlag.SelectedValue;
			tMonth=txtMonth.Text;
			dsCoList=CoList.CoBankList("tBankList",tCoFlag,tMonth);
			DataGrid.DataSource=dsCoList.Tables["tBankList"];
			DataGrid.DataBind();
			ShowStats();			
		}

		public string GetReplyNum(string tBankCodeA)
		{
			// Returns the reply count for one bank under the current flag and month.
			return CoList.Get_ReplyNum(tBankCodeA,tCoFlag,tMonth);
		}
		public string GetReplyRate(string tBankCodeA)
		{
			return CoList.Get_ReplyRate(tBankCodeA,tCoFlag,tMonth);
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

		#region 翻页事件
		public void DataGrid_Page(object sender, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// The new index is set before binding, so the grid renders that page of the freshly
			// fetched data.
			DataGrid.CurrentPageIndex=e.NewPageIndex;
			tCoFlag=rblCoFlag.SelectedValue;
			tMonth=txtMonth.Text;
			dsCoList=CoList.CoBankList("tBankList",tCoFlag,tMonth);
			DataGrid.DataSource=dsCoList.Tables["tBankList"];
			DataGrid.DataBind();
			ShowStats();

		}
		#endregion
		#region 取出结果
		private void ShowStats()
		{
			// CurrentPageIndex is zero-based, so index 0 shows page 1. The record total counts
			// every row returned, not just the current page.
			nPage=this.DataGrid.CurrentPageIndex+1;
			lblCurrentIndex.Text="当前页：<font color=\"red\"><b>"+nPage+"</b>";
			lblPageCount.Text="总页数：<b>"+DataGrid.PageCount+"</b>";
			lblPageSize.Text="总记录数：<b>"+ dsCoList.Tables["tBankList"].Rows.Count +"</b>";
		}
		#endregion
		protected void DataGrid_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			return;
		}
	
	}
}
