/*
 * Page whose only content is the logine user control. UserLogin sends a failed sign-in to a page
 * of this name, and Page_Load does nothing.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ZenmeNo.WebApp
{
    /// <summary>
    /// Summary description for logine.
    /// </summary>
    public class logine : System.Web.UI.Page
    {
        protected HtmlForm Form1;
        protected Label Label1;
        protected ZenmeNo.WebData.logine logine1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
           
        }
    }
}
