/*
 * Home page that only hosts the indexhead header and a userboardMenu control. indexhead handles
 * sign-in and the greeting, and Page_Load itself does nothing.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ZenmeNo
{
	/// <summary>
	/// Summary description for index.
	/// </summary>
	public class index : System.Web.UI.Page
	{
        protected HtmlForm Form1;
        protected ZenmeNo.WebData.indexhead indexhead1;
        protected ZenmeNo.WebData.userboardMenu userboardMenu2;

        protected void Page_Load(object sender, System.EventArgs e)
        {
   
        }
	}
}
