/*
 * Builds the admin menu from a parent repeater of top-level channels. For each parent,
 * getOrdersDataSource returns the child channels the logged-in administrator may see, using the
 * session keys set at login.
 */
namespace ZenmeNo.AboutAdminData
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using WebClassOne;
	/// <summary>
	///		menu 的摘要说明。
	/// </summary>
	public class menu : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Repeater parent;

		public AboutManage rsparent=new AboutManage();

		public DataSet dsReapterl;
		public DataSet dsReapterc;


		//对二级栏目进行绑定时发生的事件      
		protected object getOrdersDataSource(string id)      
		{
			dsReapterc=new DataSet();
			dsReapterc=rsparent.ChannelRepeaterC("Admin_channel");
			DataView dreapterc= dsReapterc.Tables["Admin_channel"].DefaultView;
			// One fixed login name, or power code "2", sees every child channel; everyone else
			// sees only the codes in their channel list.
			if(Session["loginname"].ToString()=="示例超管" || Session["adminpower"].ToString()=="2")
			{
				// int.Parse rejects a non-numeric id before it enters the filter.
				dreapterc.RowFilter="ChannelParent="+ int.Parse(id);
			}
			else
			{
				//把string转换成适合sql的string
				string adminchannel="'"+Session["adminchannel"].ToString().Replace(",","','")+"'";
				dreapterc.RowFilter="ChannelParent="+ int.Parse(id) + " and ChannelCode in ("+adminchannel+") ";
			}
			return dreapterc;
		}


		protected void Page_Load(object sender, System.EventArgs e)
		{
			//从频道表中调出父频道集合
			dsReapterl=new DataSet();
			dsReapterl=rsparent.ChannelRepeaterP("Admin_channel");

			parent.DataSource = dsReapterl.Tables["Admin_channel"] ;
			// Binds the whole control tree, including the parent repeater.
			Page.DataBind();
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
	}
}
