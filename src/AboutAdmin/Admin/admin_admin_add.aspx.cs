/*
 * Adds an administrator account. On the first request it fills a check-box list with channels from
 * AdminChannelList. On submit it joins the ticked channel codes, checks that the name is free,
 * hashes the password and calls AddAdmin, using the same AboutAdminD instance for every step. A
 * missing loginname session value sends the browser to ../logine.aspx before any of this runs.
 */
using System;
using System.Data;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebClassOne;

namespace ZenmeNo.AboutAdmin.Admin
{
    /// <summary>
    /// Summary description for admin_admin_add.
    /// </summary>
    public class admin_admin_add : System.Web.UI.Page
    {
        protected HtmlForm Form1;
        protected HtmlTable TABLE1;
        protected Label Label1;
        protected TextBox count;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Label Label2;
        protected TextBox word;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected Label Label3;
        protected TextBox email;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected Label Label4;
        protected DropDownList power;
        protected Label Label5;
        protected CheckBoxList managelist;
        protected Button Button1;
        protected Label Labelist;
        protected HtmlTable TABLE2;
        protected Label Label6;
        protected HyperLink HyperLink2;
        protected HyperLink HyperLink1;

        /// <summary>
        /// Data access object that Page_Load and Button1_Click both use; a new one is created for
        /// each request.
        /// </summary>
        public AboutAdminD channeltype = new AboutAdminD();
        public int AddResult;
        public int result;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["loginname"] != null)
            { }
            else
            { Response.Redirect("../logine.aspx"); }
            // Binding only on the first request keeps the user's ticks, because on postback the
            // list items come back from view state.
            if (!IsPostBack)
            {
                DataSet dsChannel = new DataSet();
                dsChannel = channeltype.AdminChannelList("Admin_Channel");
                managelist.DataSource = dsChannel.Tables["Admin_Channel"].DefaultView;
                // The list shows ChannelTitle but stores ChannelCode as each item's value, and the
                // value is what gets saved.
                managelist.DataTextField = dsChannel.Tables["Admin_Channel"].Columns["ChannelTitle"].ToString();
                managelist.DataValueField = dsChannel.Tables["Admin_Channel"].Columns["ChannelCode"].ToString();
                managelist.DataBind();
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

        protected void Button1_Click(object sender, EventArgs e)
        {
            TABLE1.Visible = false;
            TABLE2.Visible = true;
            for (int i = 0; i < managelist.Items.Count; i++)
            {
                if (managelist.Items[i].Selected)
                {
                    // Each ticked code is appended with a trailing comma, so ticking codes A and C
                    // gives "A,C,".
                    Labelist.Text = Labelist.Text + managelist.Items[i].Value + ",";
                }
            }
            if (Labelist.Text != "")
            {
                // Drops the final comma, so "A,C," becomes "A,C"; with nothing ticked the text
                // stays empty.
                Labelist.Text = Labelist.Text.Substring(0, Labelist.Text.Length - 1);
            }
            else
            {
                Labelist.Text = "";
            }
            // A result of 1 means the name is taken. The alert sends the browser back and
            // Response.End stops the request, so AddAdmin is never reached.
            result = channeltype.AddAdminExits(count.Text.Trim());
            if (result == 1)
            {
                Response.Write("<script>alert('此用户名已经存在!');history.back();</script>");
                Response.End();
            }
            // The full 32-character MD5 hex hash is stored here, while the user pages keep only
            // its middle 16 characters.
            string password = FormsAuthentication.HashPasswordForStoringInConfigFile(word.Text.Trim(), "MD5");
            // The power drop-down value must be numeric, or Convert.ToInt32 throws.
            AddResult = channeltype.AddAdmin(count.Text.Trim(), password, email.Text.Trim(), Convert.ToInt32(power.SelectedValue.Trim()), Labelist.Text.Trim());
            if (AddResult == 1)
            {
                Label6.Text = "管理员添加成功，";
            }
            else
            {
                // Any AddAdmin result other than 1 sends the browser to ../login.aspx instead of
                // showing the success text.
                Response.Redirect("../login.aspx");
            }
        }
    }
}
