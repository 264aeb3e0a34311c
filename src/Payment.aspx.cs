/*
 * Final checkout step: confirms the address and shipping choice, then turns the session cart into
 * a stored order. Page_Load checks Session user, myorder, cons and ship in that order, and sends
 * the browser to login, default.aspx, consignee.aspx or delivery.aspx for the first one missing.
 * ImageButton1_Click builds an Order plus one OrderList per cart entry and submits them through
 * OrderManager.SubmitOrder. On success it clears the cart and redirects to pay.aspx with the new
 * order id and the chosen payment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.Modle;

namespace Bag.Web
{
    public partial class Payment :System.Web.UI.Page 
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Session["user"] != null)
                {
                    if (Session["myorder"] != null)
                    {
                        Bag.Modle.Consignee cons = (Bag.Modle.Consignee)Session["cons"];
                        if (cons != null)
                        {
                            this.Label1.Text = cons.ConName;
                            // Consignee.aspx saved the address as province, city, county and
                            // street separated by spaces; splitting into at most 4 parts keeps the
                            // street whole for Label3.
                            string[] strs = cons.ConAddress.Split(new char[] { ' ' }, 4);
                            this.Label2.Text = strs[0] + " " + strs[1] + " " + strs[2];
                            this.Label3.Text = strs[3];
                            this.Label4.Text = cons.Zip;
                            this.Label5.Text = cons.MobilePhone;
                            this.Label6.Text = cons.Phone;
                            Shipping ship = (Shipping)Session["ship"];
                            if (ship != null)
                            {

                                this.Label7.Text = ship.ShipName;

                            }
                            else
                            {
                                Response.Write("<script type=\"text/javascript\">alert('请选择配送方式！');window.location.href = 'delivery.aspx';</script>");
                                Response.End();
                            }

                        }
                        else 
                        {
                            Response.Write("<script type=\"text/javascript\">alert('请选择收货地址！');window.location.href = 'consignee.aspx';</script>");
                            Response.End();
                        }
                    }
                    else
                    {
                        Response.Write("<script type=\"text/javascript\">alert('请选择产品！');window.location.href = 'default.aspx';</script>");
                        Response.End();
                    }
                }
                else
                {
                    Response.Write("<script type=\"text/javascript\">alert('请先登录！');window.location.href = 'user/login.aspx';</script>");
                    Response.End();
                }
            }
        }
        //订单提交
        public static object lo=new object();
        /// <summary>
        /// Every piece of checkout state is read from the session again, so a postback after expiry
        /// or after the cart was cleared submits nothing.
        /// </summary>
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            Dictionary<int,MyOrder> myorder=(Dictionary<int,MyOrder>)Session["myorder"];
            Bag.Modle.Consignee cons = (Bag.Modle.Consignee)Session["cons"];
            Shipping ship = (Shipping)Session["ship"];
            Bag.Modle.User user = (Bag.Modle.User)Session["user"];
            
            if(user!=null&&myorder!=null&&cons!=null&&ship!=null)
            {
                Bag.BLL.OrderManager om = new Bag.BLL.OrderManager();
                Bag.Modle.Order order = new Bag.Modle.Order();
                // lo is static, so orders are built and submitted one at a time across all
                // requests in the application; reading the newest order and saving the new one
                // happen under the same lock.
                lock (lo)
                {
                    List<Bag.Modle.Order> list = om.GetList("select top 1 * from [order] order by id desc");
                    // The newest order's id seeds Random, or 0 when there are no orders yet, so
                    // the suffix below depends on that id.
                    Random ran = new Random(list.Count == 0 ? 0 : list[0].ID.Value);
                    // OrderNum is the time down to ten-thousandths of a second (yyMMddHHmmssffff,
                    // 16 digits) followed by a number from 1000000 to 9999998, giving 23 digits.
                    order.OrderNum = DateTime.Now.ToString("yyMMddHHmmssffff") + ran.Next(1000000, 9999999).ToString();
                    order.OrderTime = DateTime.Now;
                    order.UID = user.ID;
                    order.ShipID = ship.ID;
                    order.conID = cons.ID;
                    decimal price = 0;
                    int num = 0;
                    List<OrderList> olist = new List<OrderList>();
                    foreach (int id in myorder.Keys)
                    {
                        OrderList olmodle = new OrderList();
                        // Each line carries the order number, which links the OrderList rows to
                        // their Order.
                        olmodle.OrderNum = order.OrderNum;
                        olmodle.PID = id;
                        olmodle.BagNum = myorder[id].Num;
                        // Totals use the prices held in the session cart, e.g. 2 of one bag at
                        // 80.00 and 1 at 45.50 give SumPrice 205.50 and SumNum 3.
                        price += myorder[id].Price * myorder[id].Num;
                        num += myorder[id].Num;
                        olist.Add(olmodle);
                    }
                    order.SumPrice = price;
                    order.SumNum = num;
                    order.Lasttime = DateTime.Now;
                    // payment_id comes from the request; when it is absent, the order stores an
                    // empty string.
                    order.Payment = Request["payment_id"] == null ? "" : Request["payment_id"].ToString();
                    order.PayStatus = "未支付";
                    order.Msg = "";
                    order.DelStatus = "未发货";
                    order.UserName = user.UserName;
                    order.ConName = cons.ConName;
                    // The recipient's name, address and phones are copied onto the order, not only
                    // referenced through conID.
                    order.ConAddress = cons.ConAddress;
                    order.Zip = cons.Zip;
                    order.Phone = cons.Phone;
                    order.MobilePhone = cons.MobilePhone;
                    int orderID =0;
                    // SubmitOrder returns the new order id, with 0 meaning failure; on failure the
                    // cart stays in the session and the page just re-renders.
                    if((orderID=om.SubmitOrder(order, olist))!=0)
                    {
                        
                        // With the cart emptied, reloading Payment.aspx now redirects to
                        // default.aspx.
                        Session["myorder"] = null;
                        Response.Redirect("pay.aspx?orderID=" + orderID + "&payment=" + Request["payment_id"]);
                    }
                }
            }
        }
    }
}
