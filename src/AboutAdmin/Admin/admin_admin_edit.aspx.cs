/*
 * Edits one administrator account, chosen by the "id" query value. On first load the form is
 * filled from that account's row, reading columns by position. The power drop-down is preselected
 * and each channel the account already manages is ticked. The save click joins the ticked channel
 * codes into a comma list, keeps or rehashes the password, and passes everything to EditAdmin with
 * the id held in the eid label. The eword label carries the stored hash across the postback, so an
 * empty password box leaves the password unchanged.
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
	///		admin_admin_edit 的摘要说明。
	/// </summary>
	public class admin_admin_edit : System.Web.UI.Page
	{
		public AboutAdminD recoredit=new AboutAdminD();

		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label count;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox word;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox email;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.DropDownList power;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.CheckBoxList managelist;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Labelist;
		protected System.Web.UI.WebControls.Label eid;
		protected System.Web.UI.WebControls.Label eword;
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
				DataSet dsCH=new DataSet();
				// A missing id converts to 0. The first returned row is read with columns 0 to 5
				// taken as id, name, stored password hash, email, power code and channel list.
				dsCH=recoredit.AdminEdit(Convert.ToInt32(Request.QueryString["id"]),"Admin_Infor");
				eid.Text=dsCH.Tables["Admin_Infor"].Rows[0][0].ToString();
				count.Text=dsCH.Tables["Admin_Infor"].Rows[0][1].ToString();
				eword.Text=dsCH.Tables["Admin_Infor"].Rows[0][2].ToString();
				email.Text=dsCH.Tables["Admin_Infor"].Rows[0][3].ToString();

				// Selects the drop-down item whose value equals the stored power code. If no item
				// matches, the default selection stays.
				for(int n=0;n<=power.Items.Count-1;n++)
				{
					if(power.Items[n].Value==dsCH.Tables["Admin_Infor"].Rows[0][4].ToString()) 
					{
						power.SelectedIndex=n;
					}
				}
				//从频道表中调出频道集合
				DataSet dschannel=new DataSet();
				dschannel=recoredit.AdminChannelList("Admin_Channel");
				managelist.DataSource=dschannel.Tables["Admin_Channel"].DefaultView;
				managelist.DataTextField=dschannel.Tables["Admin_Channel"].Columns["ChannelTitle"].ToString();
				managelist.DataValueField=dschannel.Tables["Admin_Channel"].Columns["ChannelCode"].ToString();
				managelist.DataBind();
				//选中管理的频道栏目
				string managelimit=dsCH.Tables["Admin_Infor"].Rows[0][5].ToString(); 
				// A channel is ticked only when its code is a whole element of the stored list.
				// For example, stored "3,12" ticks codes 3 and 12 but not 1.
				for(int i=0;i<=managelist.Items.Count-1;i++)
				{
					int justindex=Array.IndexOf(managelimit.Split(','),managelist.Items[i].Value);
					if(justindex>=0) managelist.Items[i].Selected=true;
				}
			}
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

		protected void Button1_Click(object sender, System.EventArgs e)
		{

			//获取分配的栏目
			for(int i=0;i<managelist.Items.Count;i++)
			{
				if(managelist.Items[i].Selected)
				{
					Labelist.Text=Labelist.Text+managelist.Items[i].Value+",";
				}
			}
			// Drops the trailing comma, so "3,12," becomes "3,12". With nothing ticked the text
			// stays empty.
			int channelstrlen=Labelist.Text.Length;
			if(channelstrlen>0)
			{
				Labelist.Text=Labelist.Text.Substring(0,channelstrlen-1);
			}
			//提交修改
			TABLE1.Visible=false;
			TABLE2.Visible=true;
			string editresult;
			// A blank box keeps the existing hash. Otherwise the full 32-character MD5 hex is
			// stored, which is the form login compares against.
			if(word.Text.Trim()=="")
			{
				editresult=eword.Text.Trim();
			}
			else
			{
				//对验证信息进行HASH加密
				editresult=System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(word.Text.Trim(),"MD5");
			}
					
					
			int result=recoredit.EditAdmin(editresult,email.Text.Trim(),Convert.ToInt32(power.SelectedValue.Trim()),Labelist.Text.Trim(),Convert.ToInt32(eid.Text.Trim()));
			// EditAdmin returning 1 means success, and the link then reopens this account's edit
			// page.
			if(result==1)
			{
				Label6.Text="管理员编辑成功，";
				HyperLink2.NavigateUrl="admin_admin_edit.aspx?id=" + eid.Text;
			}
			else
			{
				Response.Redirect("../login.aspx");
			}

		}
	}
}
