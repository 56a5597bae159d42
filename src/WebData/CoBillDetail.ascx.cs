/*
 * Shows one bill record, picked by the id query string and limited to the session bank code, as a
 * set of labels plus a grid of related phone records. Page_Load fills most labels from the first
 * row of the CoBillList result. It gets the account number and barcode text through separate calls
 * on the same id, then calls DataBindA to bind the phone records. GetPlayButton builds HTML for
 * play and stop buttons from a recording file name.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Security.Cryptography;
using WebClassOne;

namespace ZenmeNo.WebData
{
    /// <summary>
    ///		CoBillDetail 的摘要说明。
    /// </summary>
    public class CoBillDetail : System.Web.UI.UserControl
    {
        protected HtmlTable TABLE3;
        protected Label lblHead;
        protected Label lblMonth;
        protected Label lblName;
        protected Label lblAcntNo;
        protected Label lblCoFlag;
        protected Label lblBillNum;
        protected Label lblBarcode;
        protected Label lblMailMode;
        protected Label lblSpecDate;
        protected Label lblRemark;
        protected Label lblSpecCode;
        protected Label lblReplyMode;
        protected Label lblReplyBank;
        protected Label lblReplyDate;
        protected Label lblReplyOper;
        protected Label lblReplyRemark;
        protected Label lblBatchNo;
        protected Label lblReturnDate;
        protected Label lblReturnReason;
        protected DataGrid DataGrid;

        public AboutCoList CoBillList = new AboutCoList();
        private DataSet dsCoDetail = new DataSet();
        private DataSet dsCoPhoneRec = new DataSet();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["jusername"] == null)
            {
                // Without a logged-in user the control redirects the whole page and fills nothing.
                Response.Redirect("login.aspx");
            }
            else
            {
                DataSet dSet = new DataSet();
                dSet = CoBillList.CoBillList("tCoList", Request.QueryString["id"], Session["bankcode"].ToString());

                // 通过DataSet 索引 DataView对象对象的第一行  
                DataRowView myRowView = dSet.Tables["tCoList"].DefaultView[0];
                // Every field comes from the first row of the default view taken just above, so an
                // empty result fails before any label is set.
                lblMonth.Text = myRowView.Row["tMonth"].ToString();
                lblName.Text = myRowView.Row["tName"].ToString();
                // Account numbers and barcodes come from their own calls keyed by the id, not from
                // the row.
                lblAcntNo.Text = CoBillList.Get_AcntNoList(Request.QueryString["id"]);
                lblCoFlag.Text = myRowView.Row["tCoFlag"].ToString();
                lblBillNum.Text = myRowView.Row["nBillNum"].ToString();
                lblBarcode.Text = CoBillList.Get_BarcodeList(Request.QueryString["id"]);
                lblMailMode.Text = myRowView.Row["tMailMode"].ToString();
                // Values shorter than 8 characters are kept whole; longer ones lose their last 8,
                // so a 19-character value keeps its first 11.
                lblSpecDate.Text = myRowView.Row["dSpecDate"].ToString().Length < 8 ? myRowView.Row["dSpecDate"].ToString() : myRowView.Row["dSpecDate"].ToString().Substring(0, myRowView.Row["dSpecDate"].ToString().Length - 8);
                lblRemark.Text = myRowView.Row["tRemark"].ToString();
                lblSpecCode.Text = myRowView.Row["tSpecCode"].ToString();
                lblReplyMode.Text = myRowView.Row["tReplyMode"].ToString();
                lblReplyBank.Text = myRowView.Row["tReplyBank"].ToString();
                lblReplyDate.Text = myRowView.Row["dReplyDate"].ToString();
                lblReplyOper.Text = myRowView.Row["tReplyMan"].ToString();
                lblBatchNo.Text = myRowView.Row["tBatchNo"].ToString();
                DataBindA();
            }
        }
        /// <summary>
        /// Binds the tCoPhoneRec table for the id in the query string; unlike the main query, it
        /// does not pass the session bank code.
        /// </summary>
        public void DataBindA()
        {
            dsCoPhoneRec = CoBillList.CoPhoneRec("tCoPhoneRec", Request.QueryString["id"]);

            DataGrid.DataSource = dsCoPhoneRec.Tables["tCoPhoneRec"];
            DataGrid.DataBind();
        }
        /// <summary>
        /// Returns empty text for an empty file name. Otherwise the play button passes the
        /// configured ZenmeNo.RecordFilePath prefix, joined directly to the trimmed name, to a
        /// client function named Select, so the prefix must already end with any separator it
        /// needs.
        /// </summary>
        public string GetPlayButton(string tRecordFileA)
        {
            string sbStr;
            if (tRecordFileA != "")
            {
                String tRecordFileAExt;
                tRecordFileAExt = System.Configuration.ConfigurationSettings.AppSettings["ZenmeNo.RecordFilePath"];
                sbStr = "<span onclick=\"Select('" + tRecordFileAExt + tRecordFileA.Trim() + "')\" style=\"cursor:pointer\"><input id='Button1' type='button' value='播放' /></span>";
                // The stop button passes STOP.wav under the same prefix to the same Select call.
                sbStr += "<span onclick=\"Select('" + tRecordFileAExt + "STOP.wav')\" style=\"cursor:pointer\"><input id='Button2' type='button' value='停止' /></span>";
            }
            else
            {
                sbStr = "";
            }
            return sbStr;
        }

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

        protected void DataGrid_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        protected void Button1_Click(object sender, System.EventArgs e)
        {
            // Sends the browser to MediaPlayer2.aspx, resolved relative to the hosting page.
            Response.Redirect("MediaPlayer2.aspx");
        }
    }
}
