/*
 * Admin top frame whose exit link ends the session by clearing all session state and redirecting
 * to the login page.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Bag.Web.Admin
{
    public partial class Top : ValidateSessionPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnExit_Click(object sender, EventArgs e)
        {
            Exit();

        }

        private void Exit()
        {
            Session.RemoveAll();
            Response.Redirect("login.aspx");
        }
    }
}
