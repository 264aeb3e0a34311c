/*
 * Lets a user recover the login password by email after an image-code check. The typed code is
 * compared case-insensitively with Session["ValidateCodeWeb"]. On a match, the user is looked up
 * by email and the stored UserPwd is mailed to that address through FileHelper.sendEmail over
 * SMTP.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.Modle;

namespace Bag.Web
{
    public partial class GetPassword : System.Web.UI.Page
    {
        private Bag.BLL.UserManager um = new Bag.BLL.UserManager();
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            if (this.Session["ValidateCodeWeb"] != null && this.Session["ValidateCodeWeb"].ToString().ToLower() == this.txtValdate.Text.Trim().ToLower())
            {
                Bag.Modle.User u = um.GetModleByEmail(this.txtEmail.Text);
                // An email that no user registered with gets an alert and stops here.
                if (u == null)
                {
                    JSHelper.Alert("您注册时没有使用此邮箱地址，请重新输入！");
                    return;
                }
                else
                {
                    string pwd = u.UserPwd;
                    bool b = FileHelper.sendEmail(this.txtEmail.Text,"示例网登陆密码，请查收！", "您的登陆密码是：" + pwd,"noreply@shop.example","YOUR_SMTP_PASSWORD", "smtp.163.com");
                    // No message is shown when sendEmail returns false.
                    if (b)
                    {
                        JSHelper.Alert("邮件已经发送，请查收！");
                    }
                }
            }
            else
            {
                JSHelper.Alert("验证码错误，请重新输入！");
                return;
            }
            
        }
    }
}
