/*
 * Shows a payment result on first load from the OrderParam stored in Session["OrderPram"]. It
 * displays a success or failure image and message chosen by IsTrue, plus the order number, price
 * and transaction id. Without that session entry, the labels stay as the markup declares them.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.BLL;
using Bag.Modle;
namespace Bag.Web
{
    public partial class PaySuecss : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Session["OrderPram"] != null)
                {
                    OrderParam order=(OrderParam)Session["OrderPram"];
                    string msg="";
                    // IsTrue chooses only the image and the message; the order fields are shown in
                    // both cases.
                    if (order.IsTrue)
                    {
                        msg = "成功！";
                        Image1.ImageUrl = "Images/sucess.gif" ;
                        lbMsg.Text = msg;
                    }
                    else
                    {
                        msg = "失败！";
                        Image1.ImageUrl = "Images/alert.png";
                        lbMsg.Text = msg;
                    }
                    lborderNum.Text = order.OrderNum;
                    lbPrice.Text = order.Price;
                    lbTxt.Text = order.TrxId;
                }
            }
        }
    }
}
