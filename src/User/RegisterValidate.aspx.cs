/*
 * Activates an account from the emailed link. It compares the validate parameter with the token
 * UserManager holds for the email, clears that token with an UPDATE, signs the user in through
 * Session["user"] and redirects; a mismatch alerts and points to Register.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bag.BLL;

namespace Bag.Web.User
{
    public partial class RegisterValidate : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            UserManager um = new UserManager();
            string userEmail = "";
            string validateGuid = "";
            // A missing parameter stays empty, and the non-empty check below means an empty token
            // never matches.
            if (Request.QueryString["email"] != null)
                userEmail = Request.QueryString["email"].ToString();
            if (Request.QueryString["validate"] != null)
                validateGuid = Request.QueryString["validate"].ToString();
            string retGuid = um.GetGuidByEmail(userEmail);
            // Single quotes in the email are doubled so the value stays inside the quoted literal
            // of the UPDATE text.
            if (validateGuid != "" && validateGuid == retGuid)
            {
                //更新验证字段
                if (um.UpdValidate(string.Format("UPDATE users SET validate='' WHERE email='{0}'", userEmail.Replace("'", "''"))) < 1)
                {
                    // If no row was updated, the page returns with no message and no redirect.
                    return;
                }
                Session["user"] = um.GetUserByName(userEmail);
                if (Session["user"] != null)
                {
                    Response.Redirect("RegisterSucceed.aspx");
                }
            }
            else
            {
                JSHelper.Alert("验证失败。","Register.aspx");
            }
            
        }
    }
}
