/*
 * Header control that shows either a login form (TABLE1) or, once jusername is in session, a
 * welcome table (TABLE2) with the user and bank names. Button1_Click signs the user in the same
 * way as UserLogin, using the middle 16 characters of the MD5 hash. It differs by reading the
 * User_Infor table and writing a juserpower cookie with the account's power column before
 * redirecting to CoBill_Query.aspx.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ZenmeNo.WebData
{
    /// <summary>
    ///		indexhead 的摘要说明。
    /// </summary>
    public class indexhead : System.Web.UI.UserControl
    {
        protected HtmlTable TABLE1;
        protected TextBox username;
        protected TextBox password;
        protected DropDownList CookieDate;
        protected Button LoginHavier;
        protected HyperLink HyperLink9;
        protected HtmlTable TABLE2;
        protected Label lusername;
        protected Label lblBankName;
        protected HyperLink HyperLink3;
        protected HyperLink Hyperlink5;
        protected HyperLink Hyperlink1;

        public WebClassOne.AboutLogin login = new WebClassOne.AboutLogin();

        protected string pass1, pass2;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["jusername"] != null)
            {
                TABLE1.Visible = false;
                lusername.Text = Session["jusername"].ToString();
                // Both login paths set bankname, leaving it empty for accounts whose power column
                // is not "0".
                lblBankName.Text = Session["bankname"].ToString();
                int newmsgs = login.MessageExits(Session["jusername"].ToString());
            }
            else
            {
                TABLE2.Visible = false;
            }
            if (!this.Page.IsPostBack)
            {
                // Enter in either box clicks the element with client id Indexhead1_LoginHavier, so
                // the script depends on the control rendering with that client id.
                this.username.Attributes["onkeydown"] = "if (event.keyCode==13){document.all.Indexhead1_LoginHavier.click();return false;}";
                this.password.Attributes["onkeydown"] = "if (event.keyCode==13){document.all.Indexhead1_LoginHavier.click();return false;}";
            }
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

        protected void Button1_Click(object sender, EventArgs e)
        {
            pass1 = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(password.Text.Trim(), "MD5");
            // Same reduction as in UserLogin: positions 8 through 23 of the 32-character hex hash.
            pass2 = pass1.Substring(8, pass1.Length - 16);
            // Exactly one match is needed; any other count sends the browser to logine.aspx.
            int users = login.UsernameCount(username.Text.Trim().Replace("'", "''"), pass2);
            if (users == 1)
            {
                int Cookiedate = Convert.ToInt32(CookieDate.SelectedValue);
                // Forcing 0 means the persistent-cookie branch below never runs; the selected
                // value must still parse as a number first.
                Cookiedate = 0;//固定为0
                if (Cookiedate != 0)
                {
                    DataSet dsUsername = new DataSet();
                    dsUsername = login.UsernameDet(username.Text.Trim(), "User_Infor");
                    Session["jusername"] = dsUsername.Tables["User_Infor"].Rows[0][1].ToString();
                    if (dsUsername.Tables["User_Infor"].Rows[0][2].ToString() == "0")
                    {
                        Session["bankcode"] = dsUsername.Tables["User_Infor"].Rows[0][3].ToString();
                        Session["bankname"] = dsUsername.Tables["User_Infor"].Rows[0][4].ToString();
                    }
                    else
                    {
                        Session["bankcode"] = "0000";
                        Session["bankname"] = "";
                    }
                    Response.Cookies["juserpower"].Value = dsUsername.Tables["User_Infor"].Rows[0][2].ToString();
                    // Would keep the power cookie for the chosen number of days.
                    Response.Cookies["juserpower"].Expires = DateTime.Now.AddDays(Cookiedate);
                }
                else
                {
                    DataSet dsUsername = new DataSet();
                    dsUsername = login.UsernameDet(username.Text.Trim(), "User_Infor");
                    Session["jusername"] = dsUsername.Tables["User_Infor"].Rows[0][1].ToString();
                    // A power column of "0" ties the session to the account's bank code and name;
                    // any other value uses "0000" and an empty name.
                    if (dsUsername.Tables["User_Infor"].Rows[0][2].ToString() == "0")
                    {
                        Session["bankcode"] = dsUsername.Tables["User_Infor"].Rows[0][3].ToString();
                        Session["bankname"] = dsUsername.Tables["User_Infor"].Rows[0][4].ToString();
                    }
                    else
                    {
                        Session["bankcode"] = "0000";
                        Session["bankname"] = "";
                    }
                    // With no Expires set, the juserpower cookie is a session cookie that is
                    // dropped when the browser closes.
                    Response.Cookies["juserpower"].Value = dsUsername.Tables["User_Infor"].Rows[0][2].ToString();
                }
                // CoBill_Query.aspx needs jusername and reads bankcode, and both are set above.
                Response.Redirect("CoBill_Query.aspx");
            }
            else
            {
                Response.Redirect("logine.aspx");
            }
        }

        protected void username_TextChanged(object sender, System.EventArgs e)
        {

        }
    }
}
