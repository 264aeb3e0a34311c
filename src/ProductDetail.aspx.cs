/*
 * Shows one bag product and lets a logged-in user add it to their favourites. The id request value
 * drives all three actions. The first load binds the BagManager record with that id to FormView1
 * as a one-item list. The favourite button stores a Stow entry for that product and the current
 * user, and the return link goes to Product.aspx with the same id.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Bag.Modle;
using Bag.BLL;

namespace Bag.Web
{
    /// <summary>
    /// Pro包详细页面后台代码
    /// </summary>
    public class ProductDetail : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected FormView FormView1;

        protected List<BagImg> bi;
        protected string cname;

        protected void Page_Load(object sender, EventArgs e)
        {
            // 不是回发则加载并绑定。
            if (!Page.IsPostBack)
            {
                // 实体类对象
                BagManager b = new BagManager();
                // 把实体类中的信息添加到formView中。
                FormView1.DataSource = new List<BagPro>() { b.GetModle(Convert.ToInt32(Request["id"])) };
                // 加载绑定。
                FormView1.DataBind();
            }
        }

        protected void LinkButtonFav_Click(object sender, EventArgs e)
        {
            //如果已登录
            if (Session["user"] != null)
            {
                // The login test reads Session["user"] and the user id is taken from
                // Session["User"]; session keys ignore case, so both refer to the same object.
                StowManager sm = new StowManager();
                //添加收藏
                sm.AddStow(new Stow()
                {
                    PID = Convert.ToInt32(Request["id"]),
                    UID = ((Bag.Modle.User)Session["User"]).ID,
                    ATime = DateTime.Now
                });
                JSHelper.Alert("成功添加到收藏。");
            }
            else {
                JSHelper.Alert("请先登录！");
            }
        }
        protected void LinkButtonRe_Click(object sender, EventArgs e)
        {
            Response.Redirect("Product.aspx?id=" + Request["id"]);
        }
    }
}
