/*
 * On each load, writes the query string's email value into LblEmail, HTML-encoded so that any
 * markup in the address shows as text.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Bag.Web.User
{
    public class RegisterEmail : System.Web.UI.Page
    {
        protected Label LblEmail;

        protected void Page_Load(object sender, EventArgs e)
        {
            //显示验证邮件发往的邮箱
            this.LblEmail.Text = HttpUtility.HtmlEncode(Request.QueryString["email"]);
        }
    }
}
