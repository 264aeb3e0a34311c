/*
 * Admin sign-in page: Page_Load sends an admin who is already signed in to the admin home. The
 * button handler checks the session captcha, then passes the typed name and password to
 * AdminManager.LoginAdmin, whose callback stores the result and then redirects or alerts.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bag.BLL;
using Bag.Modle;

namespace Bag.Web.Admin
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] != null)
                Response.Redirect("~/admin/");
        }


        protected void ClickOnceButton1_Click(object sender, EventArgs e)
        {
            // The comparison ignores case, and a missing session code also fails, so a post that
            // arrives without a captcha first being loaded is rejected.
            if (Session["ValidateCode"] == null || this.txtValidateCode.Text.ToLower() != Convert.ToString(Session["ValidateCode"]).ToLower())
            {
                JSHelper.Alert("对不起，登录失败。\\n\\n错误信息：验证码错误。");
                return;
            }
            //验证码只用一次
            Session.Remove("ValidateCode");
            AdminManager am = new AdminManager();
            //登录功能
            am.LoginAdmin(new Bag.Modle.Admin() { AdminName = txtUserId.Text, AdminPwd = txtPassword.Text }, 
                
            delegate(Bag.Modle.Admin admin)
            {
                // This is assigned before the null check, so a failed login leaves
                // Session["admin"] null and drops any earlier admin sign-in.
                Session["admin"] = admin;
                if (admin != null)
                    Response.Redirect("~/admin/");
                else
                    JSHelper.Alert("对不起，登录失败。\\n\\n错误信息：用户名或密码错误。");
            }
            );
        }

    }
}
