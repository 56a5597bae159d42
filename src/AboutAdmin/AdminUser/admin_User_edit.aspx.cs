/*
 * Edits one operator account chosen by the id query string. The first request loads the row
 * through AboutUserN.UserEdit, fills the form and bank list, and keeps the row id and stored
 * password hash in the labels eid and eword. On submit those labels, carried over in view state,
 * supply the id, and also the old hash when the password box is left blank. The chosen bank name
 * is turned back into a code with AboutBank.Get_BankCode before EditWebUser saves everything.
 */
using System;
using System.Data;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebClassOne;

namespace ZenmeNo.AboutAdmin.AdminUser
{
	/// <summary>
	/// Summary description for admin_User_edit.
	/// </summary>
	public class admin_User_edit : System.Web.UI.Page
	{
        protected HtmlForm Form1;
        protected HtmlTable TABLE1;
        protected Label Label1;
        protected Label tUserName;
        protected Label Label2;
        protected TextBox tPassword;
        protected Label Label7;
        protected Label Label3;
        protected TextBox tUserEmail;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected Label Label9;
        protected TextBox tMobile;
        protected RequiredFieldValidator Requiredfieldvalidator1;
        protected Label Label4;
        protected DropDownList tBank;
        protected Label Label8;
        protected DropDownList nUserPower;
        protected Label Label10;
        protected RadioButtonList rblIsValid;
        protected Label Label5;
        protected CheckBoxList managelist;
        protected Button Button1;
        protected Label Labelist;
        protected Label eid;
        protected Label eword;
        protected HtmlTable TABLE2;
        protected Label Label6;
        protected HyperLink HyperLink2;
        protected HyperLink HyperLink1;

        public AboutUserN recoredit=new AboutUserN();
        public AboutBank BankList=new AboutBank();

        protected void Page_Load(object sender, EventArgs e)
		{
            if(Session["loginname"]!=null)
            {}
            else
            {Response.Redirect ("../logine.aspx");}
            if(!IsPostBack)
            {
                DataSet dsTUser = new DataSet();
                // A missing id converts to 0. Fields are then read from Rows[0] by column
                // position: 0 id, 1 name, 2 stored hash, 3 email, 4 mobile, 5 bank name, 6 power,
                // 10 validity flag.
                dsTUser=recoredit.UserEdit(Convert.ToInt32(Request.QueryString["id"]), "tUser");
                eid.Text=dsTUser.Tables["tUser"].Rows[0][0].ToString();
                eword.Text=dsTUser.Tables["tUser"].Rows[0][2].ToString();
                tUserName.Text=dsTUser.Tables["tUser"].Rows[0][1].ToString();
                // The box starts empty, so leaving it blank on submit keeps the current password.
                tPassword.Text="";
                tUserEmail.Text=dsTUser.Tables["tUser"].Rows[0][3].ToString();
                tMobile.Text=dsTUser.Tables["tUser"].Rows[0][4].ToString();
                // Setting SelectedValue to a value that is not among the items throws, so column
                // 10 must hold one of the rblIsValid values.
                rblIsValid.SelectedValue=dsTUser.Tables["tUser"].Rows[0][10].ToString();
                DataSet dstBank = new DataSet();
                dstBank = BankList.BankList("tBank");
                tBank.DataSource = dstBank.Tables["tBank"].DefaultView;
                tBank.DataTextField = dstBank.Tables["tBank"].Columns["tName"].ToString();
                // Both the text and the value are the bank name. That is why the stored name is
                // matched here and converted back to a code on submit.
                tBank.DataValueField = dstBank.Tables["tBank"].Columns["tName"].ToString();
                tBank.DataBind();
                // Looks for the item equal to the stored bank name. If several match, the last one
                // wins; if none match, the list keeps its default selection.
                for(int i=0;i<=tBank.Items.Count-1;i++)
                {
                    if (tBank.Items[i].Value == dsTUser.Tables["tUser"].Rows[0][5].ToString())
                        tBank.SelectedIndex=i;
                }
                for(int i=0;i<=nUserPower.Items.Count-1;i++)
                {
                    if(nUserPower.Items[i].Value==dsTUser.Tables["tUser"].Rows[0][6].ToString())
                        nUserPower.SelectedIndex=i;
                }
            }
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		protected void Button1_Click(object sender, System.EventArgs e)
		{
			TABLE1.Visible=false;
			TABLE2.Visible=true;
			string password;
			if(tPassword.Text.Trim()=="")
			{
				password=eword.Text.Trim();
			}
			else
			{
				string word=FormsAuthentication.HashPasswordForStoringInConfigFile(tPassword.Text.Trim(),"MD5");
				// Keeps the middle 16 characters of the 32-character hex hash: Substring(8, 16)
				// takes positions 8 through 23, the same form the login controls compare against.
				password=word.Substring(8,word.Length-16);
			}
            string OrgName = tBank.SelectedValue.Trim();
            string OrgCode = BankList.Get_BankCode(OrgName);
            int result = recoredit.EditWebUser(password, tUserEmail.Text.Trim(), tMobile.Text.Trim(), OrgCode, OrgName, Convert.ToInt32(nUserPower.SelectedValue.Trim()), Convert.ToInt32(eid.Text.Trim()), Convert.ToInt32(rblIsValid.SelectedValue));
			if(result==1)
			{
				Label6.Text="操作员编辑成功，";
				// Points the follow-up link back at this same record.
				HyperLink2.NavigateUrl="admin_User_edit.aspx?id="+eid.Text;
			}
			else
			{
				Response.Redirect ("../login.aspx");
			}
		}
	}
}
