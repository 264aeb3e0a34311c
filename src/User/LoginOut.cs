/*
 * Logs the user out by clearing the session User entry, then returns to the referring page, or to
 * the home page when there is no referrer.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Bag.Web.User
{
    public partial class LoginOut : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Session["User"] = null;
            Response.Redirect(Request.UrlReferrer != null ? Request.UrlReferrer.PathAndQuery : "~/default.aspx");
        }
    }
}
