/*
 * Lets a logged-in user post feedback with a title and content after a case-insensitive check of
 * the typed code against Session["validate"]. A successful or failed insert is reported with an
 * alert, and then the three text boxes are cleared.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.Modle;

namespace Bag.Web.User
{
    public partial class FeedBack : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        //提交留言
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            if (Session["validate"] == null || Session["validate"].ToString().ToLower() != this.txtValidate.Text.Trim().ToLower())
            {
                JSHelper.Alert("错误信息：验证码输入有误");
            }
            else
            {
                Bag.Modle.FeedBack cp = new Bag.Modle.FeedBack();
                // A user whose ID is null maps to 0, and an ID of 0 skips the insert without any
                // message or clearing.
                cp.UID = ((Bag.Modle.User)Session["user"]).ID ?? 0;
                cp.FTitle = txtTitle.Text.Trim();
                cp.FContent = txtContent.Text.Trim();
                if (cp.UID == 0)
                    return;
                else
                {
                    if (new Bag.BLL.FeedBackManager().AddFeedBack(cp) > 0)
                        JSHelper.Alert("提交成功！");
                    else
                        JSHelper.Alert("错误信息：提交失败。");
                    this.txtTitle.Text = "";
                    this.txtContent.Text = "";
                    this.txtValidate.Text = "";
                }
            }
        }
    }
}
