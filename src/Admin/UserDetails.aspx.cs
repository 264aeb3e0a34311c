/*
 * Lets an administrator view and edit one user's account. On the first load, the user record named
 * by the id request value is fetched, kept in ViewState and spread into the form fields. The
 * Unnamed1 click handler takes that same ViewState object, overwrites its fields from the form and
 * saves it through UserManager. The save therefore depends on Page_Load having stored the record
 * on an earlier request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.BLL;
using Bag.Modle;
namespace Bag.Web.Admin
{
    public class UserDetails : System.Web.UI.Page
    {
        protected TextBox TxtEmail;
        protected TextBox TxtPassword;
        protected TextBox TxtQQ;
        protected TextBox TxtMobile;
        protected TextBox TxtPhone;
        protected TextBox TxtTrueName;
        protected RadioButton RdoMale;
        protected RadioButton RdoFemale;
        protected TextBox TxtAddress;
        protected TextBox TxtZip;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The login check and the data load run only on the first request; postbacks keep the
            // values the user typed instead of reloading them.
            if (!this.IsPostBack)//不是回发
            {//判断用户是否登录
                if (this.Session["admin"] == null)
                    Response.Redirect("~/admin/");
                UserManager um = new UserManager();
                Bag.Modle.User u = um.GetUser(ExHelper.ToInt32(Request["id"]));
                // Stored so the click handler updates the same object, which keeps any record
                // fields the form does not edit.
                this.ViewState["user"] = u;
                this.TxtEmail.Text = u.Email;
                this.TxtPassword.Text = u.UserPwd;
                this.TxtQQ.Text = u.QQ;
                this.TxtMobile.Text = u.MobilePhone;
                this.TxtPhone.Text = u.Phone;
                this.TxtTrueName.Text = u.TrueName;
                // Any other value, including null, selects the female button.
                if (u.Sex == "男")
                    this.RdoMale.Checked = true;
                else
                    this.RdoFemale.Checked = true;
                this.TxtAddress.Text = u.Address;
                this.TxtZip.Text = u.Zip;
            }
        }

        protected void Unnamed1_Click(object sender, EventArgs e)
        {
            Bag.Modle.User u = (Bag.Modle.User)ViewState["user"];
            u.Email = TxtEmail.Text;
            u.UserPwd = this.TxtPassword.Text;
            u.QQ = this.TxtQQ.Text;
            u.MobilePhone = this.TxtMobile.Text;
            u.Phone = this.TxtPhone.Text;
            u.TrueName = this.TxtTrueName.Text;
            u.Sex = RdoMale.Checked ? "男" : "女";
            u.Address = this.TxtAddress.Text;
            u.Zip = this.TxtZip.Text;
            UserManager um = new UserManager();
            // The success alert appears only when UpdUser returns 1; any other result shows no
            // message.
            if (um.UpdUser(u) == 1)
                JSHelper.Alert("修改成功！");
        }
    }
}
