/*
 * Lets the signed-in admin, held in session as Admin, change the password after typing the current
 * one again.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bag.BLL;

namespace Bag.Web.Admin
{
    public partial class AdminDetails : System.Web.UI.Page
    {
        private AdminManager am = new AdminManager();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                TxtLoginId.Text = ((Modle.Admin)Session["Admin"]).AdminName;
            }
        }

        protected void Unnamed1_Click(object sender, EventArgs e)
        {
            if (TxtOldPassword.Text == ((Modle.Admin)Session["Admin"]).AdminPwd)
            {
                // The new password is set on the session object itself, so later checks on this
                // page compare against it.
                Modle.Admin adminnew = (Modle.Admin)Session["Admin"];
                adminnew.AdminPwd = TxtPassword.Text;
                am.UpdAdmin(adminnew);
                JSHelper.Alert("修改成功！");
            }
            else
            {
                JSHelper.Alert("您输入的原始密码不正确。");
            }
        }
    }
}
