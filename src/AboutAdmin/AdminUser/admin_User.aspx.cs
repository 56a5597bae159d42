/*
 * Lists operator accounts in DataGridAdmin. After the loginname session check it reads the tUser
 * table through AboutUserN.UserList and binds it on every request, postbacks included. GetPower
 * turns a stored power code into a display label.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebClassOne;

namespace ZenmeNo.AboutAdmin.AdminUser
{
    /// <summary>
    /// Summary description for admin_User.
    /// </summary>
    public class admin_User : System.Web.UI.Page
    {
        protected HtmlForm Form1;
        protected DataGrid DataGridAdmin;
        protected HyperLink HyperLink1;

        public AboutUserN recordlist = new AboutUserN();

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (Session["loginname"] != null)
            { }
            else
            { Response.Redirect("../logine.aspx"); }
            DataSet ds = recordlist.UserList("tUser","1");
          
            // The grid reads the table named tUser, so this name must match the one passed to
            // UserList.
            DataGridAdmin.DataSource = ds.Tables["tUser"];
            DataGridAdmin.DataBind();
        }
        /// <summary>
        /// Only the string "0" maps to the first label; any other value, empty included, gets the
        /// second.
        /// </summary>
        public string GetPower(string power)
        {
            if (power == "0") return "普通操作员";
            else return "高级操作员";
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

        protected void DataGridAdmin_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

    }
}
