using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.BLL;

namespace Bag.Web
{
    /// <summary>
    /// Base master page that requires a signed-in user: the constructor subscribes to Load, and the
    /// handler sends a request that has no Session["User"] to the user login page.
    /// </summary>
    public class ValidateSessionUser : System.Web.UI.MasterPage
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ValidateSessionUser()
        {
            this.Load += new EventHandler(ValidateSessionUser_Load);
        }
        /// <summary>
        /// 等同Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ValidateSessionUser_Load(object sender, EventArgs e)
        {
            if (Session["User"] == null)
            {
                Response.Redirect("~/User/Login.aspx");
                // Response.End stops the rest of the page from running once the redirect is
                // issued.
                Response.End();
            }
        }
    }

}
