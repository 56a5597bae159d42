/*
 * Searches bill records for one account number and month, limited to the bank code held in
 * session, and shows them in a paged DataGrid. ButtonOK_Click and DataGrid_Page both rerun
 * CoListQuery, because the result DataSet lasts only one request. Each bind is followed by
 * ShowStats, which reads the grid's page index and page count and the row count of the same table.
 * Without the jusername session value the page redirects to login.aspx.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebClassOne;

namespace ZenmeNo.WebApp
{
    public class CoBill_Query : System.Web.UI.Page
    {
        protected HtmlForm Form1;
        protected Label Label5;
        protected ZenmeNo.WebData.indexhead indexhead1;
        protected ZenmeNo.WebData.userboardMenu userboardMenu1;
        protected HtmlTable TABLE3;
        protected Label lblHead;
        protected Label lblUserNo;
        protected TextBox txtUserNo;
        protected Label lblMonth;
        protected TextBox txtMonth;
        protected Button btnOK;
        protected DataGrid DataGrid;
        protected Label lblCurrentIndex;
        protected Label lblPageCount;
        protected Label lblPageSize;
        protected CheckBox chk1;

        public AboutCoList CoList = new AboutCoList();
        /// <summary>
        /// The handlers fill this during the request and ShowStats reads it, so ShowStats must run
        /// after a query.
        /// </summary>
        private DataSet dsCoList = new DataSet();
        public int nPage;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (Session["jusername"] == null)
            {
                Response.Redirect("login.aspx");
            }
            else
            {
                if (!IsPostBack)
                {
                }

            }
        }

        #region Web 窗体设计器生成的代码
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

        protected void ButtonOK_Click(object sender, System.EventArgs e)
        {
            string AcntNo = ""; string vMonth = "";

            AcntNo = txtUserNo.Text;
            vMonth = txtMonth.Text;

            // An empty account number skips the query and leaves the grid unbound.
            if (AcntNo != "")
            {
                // The month text is passed as typed, even when it is empty.
                dsCoList = CoList.CoListQuery("tCoList", AcntNo, vMonth, Session["bankcode"].ToString());
                if (dsCoList.Tables["tCoList"].Rows.Count == 0)
                {
                    DataGrid.DataSource = dsCoList.Tables["tCoList"];
                    DataGrid.DataBind();
                    ShowStats();
                }
                else
                {
                    DataGrid.DataSource = dsCoList.Tables["tCoList"];
                    DataGrid.DataBind();
                    ShowStats();
                }
            }
        }

        public void DataGrid_Page(Object sender, DataGridPageChangedEventArgs e) 
        {
            string AcntNo = ""; string vMonth = "";

            // The new page index is set before binding, so the grid shows that slice of the
            // freshly queried rows.
            DataGrid.CurrentPageIndex = e.NewPageIndex;
            AcntNo = txtUserNo.Text;
            vMonth = txtMonth.Text;
            if (AcntNo != "")
            {
                dsCoList = CoList.CoListQuery("tCoList", AcntNo, vMonth, Session["bankcode"].ToString());
                DataGrid.DataSource = dsCoList.Tables["tCoList"];
                DataGrid.DataBind();
                ShowStats();
            }
        }

        private void ShowStats()
        {
            // Turns the zero-based index into a page number, so index 0 shows as 1.
            nPage = DataGrid.CurrentPageIndex + 1;
            // The text carries HTML markup, and the Label renders it as markup rather than plain
            // text.
            lblCurrentIndex.Text = "当前页：<font color=\"red\"><b>" + nPage + "</b>";
            lblPageCount.Text = "总页数：<b>" + DataGrid.PageCount + "</b>";
            // Counts every row returned, not only the rows on the current page; for example, 45
            // rows at a page size of 20 show 45 here and 3 pages above.
            lblPageSize.Text = "总记录数：<b>" + dsCoList.Tables["tCoList"].Rows.Count.ToString() + "</b>";
        }

        private void rdoSelect_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        protected void DataGrid_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }


        protected void ButtonSelect_Click(object sender, System.EventArgs e)
        {

        }

        protected void txtAddresser_TextChanged(object sender, System.EventArgs e)
        {

        }
    }
}
