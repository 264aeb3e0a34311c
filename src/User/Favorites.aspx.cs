/*
 * Favorites page for the signed-in user, taken from Session["user"]. It lists the user's stowed
 * products in a Repeater paged by AspNetPager, lets the user delete an entry, and can add a
 * product to the session shopping cart. The pager's record count is set on first load, and each
 * page change or delete rebinds the current page for the same user. With no user in the session,
 * nothing is bound.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.BLL;
using Bag.Modle;
using System.Data.SqlClient;

namespace Bag.Web.User
{
    public partial class Favorites : System.Web.UI.Page
    {
        StowManager stowManager = new StowManager();
        BagImgManager bagImgManager = new BagImgManager();
        BagManager bagManager = new BagManager();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Session["user"] != null)
                {
                    // The stored ID goes through ToInt32, so a null ID becomes 0.
                    int id = ((Bag.Modle.User)Session["user"]).ID.ToInt32();
                    // The total must be set before binding so the pager knows how many pages
                    // exist.
                    AspNetPager1.RecordCount = stowManager.GetCount("uID=@uID", new SqlParameter("@uID", id));
                    BindMethod(id);
                }
            }
        }

        private void BindMethod(int id)
        {
            // Page index and size come from the pager, so one method serves first load, page
            // changes and rebinds after a delete.
            DataList1.DataSource = stowManager.GetPage(AspNetPager1.CurrentPageIndex, AspNetPager1.PageSize, "uID=" + id);
            DataList1.DataBind();
        }

        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            NewBindMethod();
        }

        private void NewBindMethod()
        {
            if (Session["user"] != null)
            {
                int id = ((Bag.Modle.User)Session["user"]).ID.ToInt32();
                 BindMethod(id);
            }
        }


        protected void gmImg_Click(object sender, ImageClickEventArgs e)
        {
            if (((ImageButton)sender).CommandName == "Buy")
            {
                // CommandArgument holds the product ID, and a non-numeric value throws here.
                int pid = Convert.ToInt32(((ImageButton)sender).CommandArgument);
                Bag.Modle.BagPro modle = new BagManager().GetModle(pid);
                Bag.Modle.MyOrder myorder = new Bag.Modle.MyOrder();
                myorder.Id = modle.ID.Value;
                myorder.BagName = modle.BagName;
                // Takes the small picture of the first image; with no images, SImg stays null.
                myorder.SImg = new BagImgManager().GetListBypID(modle.ID.Value).Select(i => i.SImg).FirstOrDefault();
                myorder.BagNum = modle.BagNum;
                myorder.CName = new BagColorManager().GetColorName(modle.CID.Value);
                myorder.Price = modle.Price.Value;
                myorder.Num = 1;
                myorder.BagWeight = modle.BagWeight;//重量
                /*购物车实体list进行相应选择*/
                Dictionary<int, Bag.Modle.MyOrder> list;
                // The cart is keyed by product ID, so buying a product already in it raises that
                // entry's quantity instead of adding a second entry.
                if (Session["myorder"] != null)
                {
                    list = (Dictionary<int, Bag.Modle.MyOrder>)Session["myorder"];
                    if (list.ContainsKey(myorder.Id))
                        list[myorder.Id].Num = list[myorder.Id].Num + myorder.Num;
                    else
                        list.Add(myorder.Id, myorder);
                }
                else
                {
                    // The first purchase creates the cart and stores it in the session under
                    // "myorder".
                    list = new Dictionary<int, Bag.Modle.MyOrder>();
                    list.Add(myorder.Id, myorder);
                    Session.Add("myorder", list);
                }

                JSHelper.Alert("商品已成功添加到购物车!");
            }
        }

        protected void lbDel_Click(object sender, EventArgs e)
        {
            if (((LinkButton)sender).CommandName == "Del")
            {
                // The argument is the favorite record ID passed to DelStow.
                int id = Convert.ToInt32(((LinkButton)sender).CommandArgument);
                stowManager.DelStow(id);
                
            }
            // Runs even when the command name is not Del, so the current page is always refreshed.
            NewBindMethod();
        }

        public string GetImg(int pId)
        {
            
            // Returns the first image of the product, or an empty string when it has none.
            Bag.Modle.BagImg bimg = bagImgManager.GetModleOne(pId, null).FirstOrDefault();
            return bimg == null ? "" : bimg.SImg;
        }

        public Bag.Modle.BagPro GetModle(int pId)
        {
            return bagManager.GetModle(pId);
        }
    }
}
