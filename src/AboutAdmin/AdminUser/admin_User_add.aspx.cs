/*
 * Adds a front-end user account. The first load fills the bank drop-down from the bank table. The
 * click handler rejects a name that already exists, hashes the password, looks up the bank code
 * for the chosen bank name, and passes all fields to AddUser. Passwords here are kept as a
 * 16-character slice of the MD5 hex, unlike the full hash used for administrators, and
 * userboard_PassUpdt slices them the same way.
 */
namespace ZenmeNo.AboutAdmin.AdminUser
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using WebClassOne;


	/// <summary>
	///		admin_User_add 的摘要说明。
	/// </summary>
	public class admin_User_add : System.Web.UI.Page
	{
		public AboutUserN UserAdd=new AboutUserN();
		public AboutBank BankList=new AboutBank();

		/// <summary>
		/// AddResult and result hold the return codes of AddUser and AddUserExits for this request.
		/// </summary>
		public int AddResult;

		public int result;

		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox tUserName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox tPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox tUserEmail;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.TextBox tMobile;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator4;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.DropDownList ddlBank;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.DropDownList nUserPower;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.RadioButtonList rblIsValid;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.CheckBoxList managelist;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Labelist;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;


		#region Web 窗体设计器生成的代码
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["loginname"]==null) 
			{
				Response.Redirect("../logine.aspx");
			}

			if(!IsPostBack)
			{
				//调入银行集合
				DataSet dsBank=new DataSet();
				dsBank=BankList.BankList("tBank");
				// The bank name is both the text and the value, because Get_BankCode later turns
				// the chosen name into its code.
				ddlBank.DataSource=dsBank.Tables["tBank"].DefaultView;
				ddlBank.DataTextField=dsBank.Tables["tBank"].Columns["tName"].ToString();
				ddlBank.DataValueField=dsBank.Tables["tBank"].Columns["tName"].ToString();
				ddlBank.DataBind();
			}
		}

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

		protected void Button1_Click(object sender, System.EventArgs e)
		{
			// The tables are swapped before the name check. When the name already exists, the
			// response ends with a script that sends the browser back, so the swap is never
			// rendered.
			TABLE1.Visible=false;
			TABLE2.Visible=true;		
 

			// AddUserExits returning 1 means the trimmed name is already taken.
			result=UserAdd.AddUserExits(tUserName.Text.Trim());
			if(result==1)
			{
				Response.Write("<script>alert('此操作员姓名已经存在!');history.back();</script>");
				Response.End();	
			}
											
			//对密码进行HASH加密
			string hashedPass2 =System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(tPassword.Text.Trim(),"MD5");
			// Keeps the middle 16 characters of the 32-character hex: Substring(8, 32 - 16) takes
			// indices 8 through 23.
			string tPasswordUI=hashedPass2.Substring(8,hashedPass2.Length-16);

			string tBankNameA=ddlBank.Text.Trim();
			// 获取银行代码
			string tBankCodeA=BankList.Get_BankCode(tBankNameA);
			
			// Power and validity come from list values parsed as integers. AddResult 1 means the
			// row was inserted; any other value redirects to the login page.
			AddResult=UserAdd.AddUser(tUserName.Text.Trim(),tPasswordUI,
										tUserEmail.Text.Trim(),tMobile.Text.Trim(),
										tBankCodeA,tBankNameA,
										Convert.ToInt32(nUserPower.SelectedValue.Trim()),Convert.ToInt32(rblIsValid.SelectedValue));
			if(AddResult==1)
			{
				Label6.Text="操作员添加成功，";
			}
			else
			{
				Response.Redirect("../login.aspx");
			}
		}		

	}
}
