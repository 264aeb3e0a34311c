/*
 * Shows an order confirmation. On the first request it loads the order named by the orderID
 * parameter and fills three labels with its number, its total and a fixed payment method text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bag.BLL;

namespace Bag.Web
{
    public partial class PayGet : System.Web.UI.Page
    {
        private OrderManager orderManager = new OrderManager();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request["orderID"] != null)
                {
                    int id = Convert.ToInt32(Request["orderID"]);
                    Bag.Modle.Order order = orderManager.GetModle(id);
                    // The order must exist and belong to the signed-in user; otherwise
                    // Response.Redirect ends the request before any label is set.
                    if (order == null || Session["user"] == null || order.UID != ((Bag.Modle.User)Session["user"]).ID)
                        Response.Redirect("default.aspx");
                    Label1.Text = order.OrderNum;
                    // SumPrice is nullable, and the format always gives two decimals: 12.5 becomes
                    // 12.50 and 0.5 becomes 0.50.
                    Label2.Text = order.SumPrice.Value.ToString("#0.00");
                    Label3.Text = "货到付款";
                }
            }

        }
        /// <summary>
        /// These fields are static, so one instance is shared by every request to this page.
        /// </summary>
        private static OrderListManager olm = new OrderListManager();
        private static BagManager bagMananger = new BagManager();
    }
}
