/*
 * Login control for site users. The first request makes Enter in both boxes click the login button
 * and remembers the referring page name in a cookie. LoginHavier_Click checks the password hash,
 * fills the session values that CoBill_Query relies on, and then redirects.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ZenmeNo.WebData
{
    public class UserLogin : UserControl
    {
        protected HtmlForm form1;
        protected TextBox username;
        protected TextBox password;
        protected HyperLink HyperLink2;
        protected RadioButtonList CookieDate;
        protected Button LoginHavier;

        public WebClassOne.AboutLogin login = new WebClassOne.AboutLogin();

        protected string pass1, pass2;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // The script clicks the element with client id UserLogin1_LoginHavier, so it works
                // only while the control is placed with the id UserLogin1, as login.aspx does.
                this.username.Attributes["onkeydown"] = "if (event.keyCode==13){document.all.UserLogin1_LoginHavier.click();return false;}";
                this.password.Attributes["onkeydown"] = "if (event.keyCode==13){document.all.UserLogin1_LoginHavier.click();return false;}";
                if (Request.UrlReferrer != null)
                {
                    // Keeps the last path segment of the referrer: one ending in
                    // /WebApp/CoBill_Query.aspx stores CoBill_Query.aspx, and any query string
                    // stays attached.
                    string[] strUrlSplit = Request.UrlReferrer.ToString().Split(new char[] { '/' });
                    Response.Cookies["lastlink"].Value = strUrlSplit[strUrlSplit.Length - 1];
                }
            }
        }

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        protected void LoginHavier_Click(object sender, EventArgs e)
        {
            pass1 = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(password.Text.Trim(), "MD5");
            // Substring(8, 16) of the 32-character hex hash gives the middle 16 characters, which
            // are what UsernameCount is given.
            pass2 = pass1.Substring(8, pass1.Length - 16);
            // Single quotes in the name are doubled, and exactly one matching account counts as
            // success.
            int users = login.UsernameCount(username.Text.Trim().Replace("'", "''"), pass2);
            if (users == 1)
            {
                int Cookiedate = Convert.ToInt32(CookieDate.SelectedValue);
                // Because the value is forced to 0, only the else branch runs, though the selected
                // value is still converted first and must be numeric.
                Cookiedate = 0;//固定为0
                if (Cookiedate != 0)
                {
                    DataSet dsUsername = new DataSet();
                    dsUsername = login.UsernameDet(username.Text.Trim(), "tUser");
                    Session["jusername"] = dsUsername.Tables["tUser"].Rows[0][1].ToString();
                }
                else
                {
                    DataSet dsUsername = new DataSet();
                    dsUsername = login.UsernameDet(username.Text.Trim(), "tUser");
                    Session["jusername"] = dsUsername.Tables["tUser"].Rows[0][1].ToString();
                    // If column 2 equals "0", the bank code and name come from columns 3 and 4;
                    // any other value gives code "0000" and an empty name.
                    Session["bankcode"] = dsUsername.Tables["tUser"].Rows[0][2].ToString() == "0" ? dsUsername.Tables["tUser"].Rows[0][3].ToString() : "0000";
                    Session["bankname"] = dsUsername.Tables["tUser"].Rows[0][2].ToString() == "0" ? dsUsername.Tables["tUser"].Rows[0][4].ToString() : "";
                }
                Response.Redirect("CoBill_Query.aspx");
            }
            else
            {
                Response.Redirect("logine.aspx");
            }
        }

        protected void CookieDate_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        protected void username_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
