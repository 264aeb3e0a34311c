/*
 * Shows the order number, the total and a fixed transfer-payment label for the order named by the
 * orderID request value. Only the order's owner sees it: a missing order, no login or another
 * user's order redirects to default.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.BLL;
using Bag.Modle;

namespace Bag.Web
{
    public partial class Payhk : System.Web.UI.Page
    {
        private static OrderListManager olm = new OrderListManager();
        private OrderManager orderManager = new OrderManager();
        private static BagManager bagMananger = new BagManager();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request["orderID"] != null)
                {
                    int orderId = Convert.ToInt32(Request["orderID"]);
                    //订单绑定
                    Order myorder = orderManager.GetModle(orderId);
                    // Response.Redirect ends the request here, so the labels below are never
                    // filled for a rejected order.
                    if (myorder == null || Session["user"] == null || myorder.UID != ((Bag.Modle.User)Session["user"]).ID)
                        Response.Redirect("default.aspx");
                    Label1.Text = myorder.OrderNum;
                    Label2.Text = myorder.SumPrice.Value.ToString("#0.00");
                    Label3.Text = "转账支付";
                }
            }
        }
    }
}
