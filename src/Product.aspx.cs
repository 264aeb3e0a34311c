/*
 * Product page for the bag whose id is in the request; first load binds the single BagPro from
 * BagManager into FormView1. Its buttons add the product to the session cart and move the top
 * window to Cart.aspx, add it to the logged-in user's favourites, or open the detail page.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.Modle;
using Bag.BLL;

namespace Bag.Web
{
    public partial class Product : System.Web.UI.Page
    {
        protected List<BagImg> bi;
        protected string cname;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                FormView1.DataSource = new List<BagPro> { new BagManager().GetModle(Convert.ToInt32(Request["id"])) };
                FormView1.DataBind();
            }
           
        }

        //添加购物车
        protected void LinkButtonBuy_Click(object sender, EventArgs e)
        {
            // The product is reloaded by the query-string id on every click, so the cart entry
            // takes the current price.
            BagPro bpmodle = new BagManager().GetModle(Convert.ToInt32(Request.QueryString["id"]));
            MyOrder mo = new MyOrder();
            mo.Id = bpmodle.ID.Value;
            mo.BagName = bpmodle.BagName;
            // Only the first small image of the product is kept, or null when it has none.
            mo.SImg = new BagImgManager().GetListBypID(bpmodle.ID.Value).Select(i => i.SImg).FirstOrDefault();
            mo.BagNum = bpmodle.BagNum;
            mo.CName = new BagColorManager().GetColorName(bpmodle.CID.Value);
            mo.Price = bpmodle.Price.Value;
            mo.Num = 1;
            mo.BagWeight = bpmodle.BagWeight;
            if (Session["myorder"] != null)
            {
                Dictionary<int, MyOrder> myorder = (Dictionary<int, MyOrder>)Session["myorder"];
                // Adding a product already in the cart raises its quantity by one instead of
                // adding a second entry, e.g. Num 2 becomes 3.
                if (myorder.ContainsKey(mo.Id)) myorder[mo.Id].Num = myorder[mo.Id].Num + mo.Num; else myorder.Add(mo.Id,mo);
            }
            else
            {
                Dictionary<int, MyOrder> myorder=new Dictionary<int,MyOrder>();
                myorder.Add(mo.Id,mo);
                // The first addition creates the dictionary that Cart.aspx and Payment.aspx read
                // under the same key.
                Session.Add("myorder", myorder);
            }

            // The script sets window.top, so even when the page is shown inside a frame, the whole
            // window moves to the cart.
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "<script>window.top.location.href='/Cart.aspx';</script>"); 
        }

        //添加收藏
        protected void LinkButtonFav_Click(object sender, EventArgs e)
        {
            // Does the same favourite insert as AddFav.aspx, but reports through JSHelper.Alert
            // and keeps the page open.
            if (Session["user"] != null)
            {
                StowManager sm = new StowManager();
                Stow stow = new Stow();
                stow.PID = Convert.ToInt32(Request["id"]);
                stow.UID = ((Bag.Modle.User)Session["User"]).ID;
                stow.ATime = DateTime.Now;
                sm.AddStow(stow);
                JSHelper.Alert("成功添加到收藏。");
            }
            else
            {

                JSHelper.Alert("请先登录！");
            }
        }

        //查看详细
        protected void LinkButtonDetail_Click(object sender, EventArgs e)
        {
            Response.Redirect("ProductDetail.aspx?id=" + Request["id"]);
        }
       
    }
}
