/*
 * Adds one unit of the product named by the id request value to the session cart, then redirects
 * to Cart.aspx. The cart is a Dictionary<int, MyOrder> kept under the session key "myorder" and
 * keyed by product ID, so adding a product already there raises its Num instead of adding a second
 * entry. The line copies name, first thumbnail, number, colour name, price and weight from the
 * product.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bag.Modle;
using Bag.BLL;
using System.Collections.Generic;

namespace Bag.Web
{
    public partial class AddCart : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // All the work happens on the first GET, and the page ends in a redirect, so it
            // renders nothing of its own.
            if (!IsPostBack)
            {

                BagPro pro = new BagManager().GetModle(Convert.ToInt32(Request["id"]));
                MyOrder myOrderDetail = new MyOrder();
                myOrderDetail.Id = pro.ID.Value;
                myOrderDetail.BagName = pro.BagName;
                // Takes the SImg of the first image the manager returns for the product, or null
                // when it returns none.
                myOrderDetail.SImg = new BagImgManager().GetListBypID(pro.ID.Value).Select(i => i.SImg).FirstOrDefault();
                myOrderDetail.BagNum = pro.BagNum;
                myOrderDetail.CName = new BagColorManager().GetColorName(pro.CID.Value);
                myOrderDetail.Price = pro.Price.Value;
                myOrderDetail.Num = 1;
                myOrderDetail.BagWeight = pro.BagWeight;

                Dictionary<int, MyOrder> myOrder;
                if (Session["myorder"] != null)
                {
                    myOrder = (System.Collections.Generic.Dictionary<int, MyOrder>)Session["myorder"];
                    if (myOrder.ContainsKey(myOrderDetail.Id))
                    {
                        // The existing entry keeps the details it was created with and only its
                        // count grows, so Num 2 becomes 3.
                        myOrder[myOrderDetail.Id].Num = myOrder[myOrderDetail.Id].Num + myOrderDetail.Num;
                    }
                    else
                    {
                        myOrder.Add(myOrderDetail.Id, myOrderDetail);
                    }

                }
                else
                {
                    myOrder = new System.Collections.Generic.Dictionary<int, MyOrder>();
                    myOrder.Add(myOrderDetail.Id, myOrderDetail);
                    // Only this first-add path puts the dictionary into the session; the other
                    // paths change the one already held there.
                    Session.Add("myorder", myOrder);
                }
                Response.Redirect("Cart.aspx");
            }
        }
    }
}
