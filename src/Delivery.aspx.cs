/*
 * Checkout step for choosing delivery. First load requires a session user, a cart in
 * Session["myorder"] and an address in Session["cons"], and shows the address. City express stores
 * the shipping choice and moves on to payment. Cash on delivery builds the order and its lines
 * from the session cart, user and address, submits them, clears the cart and opens PayGet.aspx.
 * The static lock makes order creation run one request at a time within this process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.BLL;
using Bag.Modle;

namespace Bag.Web
{
    public partial class Delivery : System.Web.UI.Page
    {
        public static  object lo=new object();
        protected void Page_Load(object sender, EventArgs e)
        {
            #region
            if (!IsPostBack)
            {
                if (Session["user"] != null)
                {
                    if (Session["myorder"] != null) //进入确认页面需要产品信息
                    {
                        Bag.Modle.Consignee cons = (Bag.Modle.Consignee)Session["cons"];
                        if (cons != null)//进入确认页面需要收货地址信息
                        {
                            Label1.Text = cons.ConName;
                            // The address is split on spaces into at most four parts. The first
                            // three are shown together in Label2 and the remainder in Label3. The
                            // address needs at least three spaces, or temp[3] is out of range.
                            string[] temp = cons.ConAddress.Split(new char[] { ' ' }, 4);

                            Label2.Text = temp[0] + " " + temp[1] + " " + temp[2];
                            Label3.Text = temp[3];
                            Label4.Text = cons.Zip;
                            Label5.Text = cons.MobilePhone;
                            Label6.Text = cons.Phone;
                        }
                        else
                        {
                            JSHelper.Alert("请选择收货地址！", "consignee.aspx");
                        }

                    }
                    else
                    {
                        // Response.End stops the page, so only the alert-and-redirect script is
                        // sent.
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
            #endregion
        }


        #region 选择配送式及提交
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            //城市快递
            if (RadioButton1.Checked)
            {
                Shipping ship = new Shipping();
                ship.ID = 1;
                ship.ShipName = "城市快递";
                Session["ship"] = ship;
                //转到支付方式选择页面
                Response.Redirect("Payment.aspx");
            }
            else//货到付款
            {
                Shipping ship = new Shipping();
                ship.ID = 2;
                ship.ShipName = "货到付款";
                Dictionary<int, MyOrder> orderlist = (Dictionary<int, MyOrder>)Session["myorder"];
                Bag.Modle.Consignee cons = (Bag.Modle.Consignee)Session["cons"];
                Modle.User u = (Modle.User)Session["user"];

                // If the user, cart or address is missing from the session, the click does
                // nothing.
                if (u != null && orderlist != null && cons != null && ship != null)
                {
                    OrderManager om = new OrderManager();
                    Order o = new Order();
                    lock (lo)
                    {
                        //获取订单编号
                        List<Order> list = om.GetList("select top 1 * from [order] order by id desc");

                        // The Random is seeded with the latest order's ID, or 0 when there are
                        // none. The number is 16 time digits followed by a value from 100000 to
                        // 999998, which makes 22 characters.
                        Random r = new Random(list.Count == 0 ? 0 : list[0].ID.Value);
                        o.OrderNum = DateTime.Now.ToString("yyMMddHHmmssffff") + r.Next(100000, 999999).ToString();//时间加随机数，不与以前的订单号重复
                        o.OrderTime = DateTime.Now;
                        o.UID = u.ID;
                        o.ShipID = ship.ID;
                        o.conID = cons.ID;
                        decimal tprice = 0;
                        int tnum = 0;
                        List<OrderList> orderLists = new List<OrderList>();
                        // Each cart entry becomes an order line keyed by product id. For example,
                        // entries 2 × 99.00 and 1 × 150.00 give SumPrice 348.00 and SumNum 3.
                        foreach (int key in orderlist.Keys)
                        {
                            OrderList item = new OrderList();
                            
                            item.OrderNum = o.OrderNum;
                            item.PID = key;
                            item.BagNum = orderlist[key].Num;
                            tprice += orderlist[key].Price * orderlist[key].Num;
                            tnum += orderlist[key].Num;
                            orderLists.Add(item);
                        }
                        o.SumPrice = tprice;
                        o.SumNum = tnum;
                        o.Lasttime = DateTime.Now;
                        o.Payment = "货到付款";
                        o.PayStatus = "未支付";
                        o.Msg = "";
                        o.DelStatus = "未发货";
                        //注册用户，用户名皆为会员
                        o.UserName = u.UserName;
                        //订单配送信息
                        o.ConName = cons.ConName;
                        o.ConAddress = cons.ConAddress;
                        o.Zip = cons.Zip;
                        o.Phone = cons.Phone;
                        o.MobilePhone = cons.MobilePhone;
                        int id = 0;
                        // A non-zero return is used as the order id. On zero the cart stays and
                        // the page does not move.
                        if ((id = om.SubmitOrder(o, orderLists)) != 0)
                        {
                            Session["myorder"] = null;
                            //成功后跳转到订单详情页面,并设置一个标识为货到付款
                            Response.Redirect("PayGet.aspx?orderID=" + id);
                        }

                    }
                }

            }
        }
        #endregion
    }
}
