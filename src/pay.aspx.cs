/*
 * Reads payment and orderID from the query string or form; 转账支付 redirects to Payhk.aspx with that
 * orderID, and any other value renders this page.
 */
using System;
using System.Web;
using System.Web.UI;

namespace Bag.Web
{
    public class pay : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            //转账支付的订单转到汇款页面
            if (Request["payment"] == "转账支付")
            {
                Response.Redirect("Payhk.aspx?orderID=" + Request["orderID"]);
            }
        }
    }
}
