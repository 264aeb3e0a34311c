/*
 * Makes every content page that uses this master run the admin session check. It does this by
 * hooking ValidateSessionPage's static load handler onto the master's Load event in the
 * constructor.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Bag.Web.Admin
{
    #region 权限统一入口

    public class ValidateSessionMaster : System.Web.UI.MasterPage
    {
        public ValidateSessionMaster()
        {
            this.Load += new EventHandler(ValidateSessionPage.ValidateSession_Load);
        }
    }

    #endregion


    public partial class Common : ValidateSessionMaster
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

            }
        }
    }
}
