/*
 * On the first load only, binds Repeater1 to the session member's rows from View_MyOrder, passing
 * the user's ID as the @uid parameter. With no user in Session the repeater is never bound and
 * shows nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using Bag.DAL;

namespace Bag.Web.User
{
    public class OrderInfo : System.Web.UI.Page
    {
        protected Repeater Repeater1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //列出当前会员的订单，最新的在前
                if (Session["user"] != null)
                {
                    int uid = ExHelper.ToInt32(((Bag.Modle.User)Session["user"]).ID);
                    Repeater1.DataSource = SqlHelper.GetTable("select * from View_MyOrder where uid=@uid order by id desc", new SqlParameter("@uid", uid));
                    Repeater1.DataBind();
                }
            }
        }
    }
}
