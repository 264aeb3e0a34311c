/*
 * Handles both sign-in and registration. Registration checks the code stored in session as regvc
 * and rejects an email that is already registered. It then sends an activation mail holding a new
 * GUID and saves the user with that GUID only if the mail went out. Sign-in checks the code in
 * loginvc and removes it. It then stores the result of UserManager.LoginUser as the session user
 * and redirects home when that result is not null.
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
using System.Text;
using Dimac.JMail;

namespace Bag.Web
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void Unnamed2_Click(object sender, ImageClickEventArgs e)
        {
            UserManager um = new UserManager();
            // The N format gives 32 hex digits with no hyphens, so the value fits cleanly into a
            // link's query string.
            string validate = Guid.NewGuid().ToString("N");

            // Codes are compared without regard to case after trimming, and a missing session code
            // fails the check.
            if (Session["regvc"] == null || Session["regvc"].ToString().ToLower() != txtVal.Text.Trim().ToLower())
            {
                JSHelper.Alert("错误信息：验证码输入有误");
            }
            else if (um.GetUserByName(TxtUserId.Text.Trim()) == null)
            {
                // TxtUserId holds the email, which is used both for the duplicate check and as the
                // account's Email; the optional profile fields start empty.
                Modle.User user = new Modle.User();
                user.UserName = TxtUserName.Text.Trim();
                user.UserPwd = TxtPassword.Text.Trim();
                user.Email = TxtUserId.Text.Trim();
                user.UTime = DateTime.Now;
                user.Validate = validate;
                user.QQ = "";
                user.MobilePhone = "";
                user.Phone = "";
                user.MSN = "";
                user.TrueName = "";
                user.Sex = "";
                user.Address = "";
                user.Zip = "";

                //验证邮件发出后才保存账号，验证码只在邮件中
                if (SendValidateEmail(TxtUserId.Text.Trim(), validate) && um.AddUser(user) > 0)
                {
                    // The confirmation page gets the email in the query string.
                    Response.Redirect("RegisterEmail.aspx?email=" + TxtUserId.Text.Trim());
                }
                else
                    JSHelper.Alert("注册失败。");
            }
            else
            {
                JSHelper.Alert("该邮箱已经注册，请重新使用其他邮箱。");
            }
        }

        /// <summary>
        /// 发送验证邮件
        /// </summary>
        /// <param name="userEmail">收件人地址</param>
        /// <param name="validateGuid">验证码GUID</param>
        /// <returns>发送成功返回 true</returns>
        public bool SendValidateEmail(string userEmail,string validateGuid)
        {
            string sendEmail = "noreply@shop.example";
            string sendEmailPwd = "<SMTP_PASSWORD>";

            //发件人邮件服务器
            Smtp smtp = new Smtp();
            // The mailer logs in with the sender account, and the same sender address serves as
            // domain, user name and From.
            smtp.Authentication = SmtpAuthentication.AUTH_LOGIN;
            smtp.HostName = "smtp.163.com";
            smtp.Domain = sendEmail;
            smtp.LogStream = null;
            smtp.Password = sendEmailPwd;
            smtp.Port = 25; //25 or 465
            smtp.UserName = sendEmail;


            //收件人列表
            AddressList recipients = new AddressList();
            recipients.Add(new Address(userEmail));


            // 邮件信息
            Message message = new Message();

            message.Charset = Encoding.UTF8;   // Encdoe
            message.From = new Address(sendEmail);  // 发件人地址
            message.To = recipients;   // 收件人

            message.Subject = "箱包商城[邮箱验证]";
            // The activation link carries the email and the GUID as query values for the
            // validation page.
            message.BodyHtml = string.Format("<html><form>欢迎注册箱包商城会员，请点击以下链接激活您的账号：<br/><br/><a href ='http://shop.example/User/RegisterValidate.aspx?email={0}&validate={1}'>http://shop.example/User/RegisterValidate.aspx?email={0}&validate={1}</a></form></html>",userEmail,validateGuid);   
            message.Date = DateTime.Now;
            
            // Any exception from Send becomes false, so the caller does not save the user.
            try
            {
                smtp.Send(message);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected void Unnamed1_Click(object sender, ImageClickEventArgs e)
        {
            if (Session["loginvc"] != null && Session["loginvc"].ToString().ToLower() == TxtValCode.Text.Trim().ToLower())
            {
                //验证码只用一次
                Session.Remove("loginvc");
                UserManager um = new UserManager();
                Modle.User loginUser = new Modle.User();
                loginUser.Email = TxtLoginUserId.Text;
                loginUser.UserPwd = TxtLoginPassword.Text.Trim();
                // A null result from LoginUser means the email or password was wrong, and it
                // leaves the session user null.
                Session["user"] = um.LoginUser(loginUser);
                if (Session["user"] != null)
                {
                    TxtLoginUserId.Text = "";
                    TxtValCode.Text = "";
                    Response.Redirect("~/default.aspx");
                }
                else
                {
                    JSHelper.Alert("登录失败！\n\n 错误信息：用户名或密码错误！");
                }
            }
            else
            {
                JSHelper.Alert("错误信息：验证码输入有误");
            }
        }

        
    }
}
