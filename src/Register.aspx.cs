/*
 * Registers a member by email. After the session captcha check and a duplicate-email check, it
 * builds a User carrying a fresh token, mails a link holding the email and the token, and only
 * then saves the account and moves to RegisterEmail.aspx. RegisterValidate.aspx later reads those
 * two link parameters to activate the account.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dimac.JMail;
using Bag.BLL;
using Bag.Modle;

namespace Bag.Web
{
    public partial class Register : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The captcha is trimmed and compared without regard to case; unlike the admin login, the
        /// session code is not removed after use.
        /// </summary>
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            //验证码不相同
            if (Session["RegVc"] == null || Session["RegVc"].ToString().ToLower() != this.txtCode.Text.Trim().ToLower())
            {
                JSHelper.Alert("错误信息：验证码输入有误");
                return;
            }
            // GetUserByName is queried with the email, and any record found stops the
            // registration.
            UserManager um = new UserManager();
            //邮箱已经被注册。
            if (um.GetUserByName(this.txtEmail.Text.Trim()) != null)
            {
                JSHelper.Alert("该邮箱已经注册，请重新使用其他邮箱。");
                return;
            }
            // Format N gives 32 hex digits with no hyphens, so the token fits in a query string
            // without escaping.
            string guid = Guid.NewGuid().ToString("N");
            Bag.Modle.User user = new Bag.Modle.User();
            user.UserName = this.txtName.Text.Trim();
            user.UserPwd = this.txtPassWord.Text.Trim();
            user.Email = this.txtEmail.Text.Trim();
            user.UTime = DateTime.Now;
            user.Validate = guid;
            // Optional profile fields start as empty strings, not null.
            user.QQ = "";
            user.MobilePhone = "";
            user.Phone = "";
            user.MSN = "";
            user.TrueName = "";
            user.Sex = "";
            user.Address = "";
            user.Zip = "";
            //验证邮件发出后才保存账号，验证码只在邮件中
            if (SendValidateEmail(this.txtEmail.Text.Trim(),guid) && um.AddUser(user) > 0)
            {
                Response.Redirect("RegisterEmail.aspx?email="+this.txtEmail.Text.Trim());
            }
            else
                JSHelper.Alert("注册失败。");
        }

        //发送验证邮件，成功返回 true
        public bool SendValidateEmail(string userEmail,string validateGuid)
        {
            // The JMail Smtp client uses the sender account as user name and domain on port 25.
            // The UTF-8 HTML body carries the email and the token as link parameters, and any
            // exception from Send is returned as false.
            string sendEmail = "noreply@shop.example";
            string emailPwd = "YOUR_SMTP_PASSWORD";
            Smtp smtpMail = new Smtp();
            //设置电子邮箱要获取验证
            smtpMail.Authentication = SmtpAuthentication.httpauthBasicCurrent;
            smtpMail.LogStream = null;
            smtpMail.HostName = "smtp.163.com";
            smtpMail.Domain = sendEmail;
            smtpMail.Password = emailPwd;
            smtpMail.Port = 25;
            smtpMail.UserName = sendEmail;

            AddressList mailToList = new AddressList();
            mailToList.Add(new Address(userEmail));

            Message message = new Message();
            message.Charset = System.Text.Encoding.UTF8;
            message.From = sendEmail;
            message.To = mailToList;
            message.Subject = "示例商城[邮箱验证]";
            message.BodyHtml = string.Format(@"<html><form>欢迎注册示例箱包公司会员，请点击以下链接激活您的账号：<br/><br/><a href ='http://shop.example/User/RegisterValidate.aspx?email={0}&validate={1}'>http://shop.example/User/RegisterValidate.aspx?email={0}&validate={1}</a></form></html>", userEmail, validateGuid);
            message.Date = DateTime.Now;

            try
            {
                smtpMail.Send(message);
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }
    }
}
