/*
 * Home product list. rp1 shows one page of all products through AspNetPager1, and rp2 shows the
 * products returned by GetListRx(3). Each item can add one unit to the session cart under
 * "myorder", keyed by product ID, and then send the whole browser window to Cart.aspx. An item can
 * also be saved as a favourite for the logged-in user.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bag.BLL;
using Bag.Modle;
using System.Collections.Generic;

namespace Bag.Web
{
    public partial class Default1 : System.Web.UI.Page
    {
        BagManager bagManager = new BagManager();
        public BagImgManager bim = new BagImgManager();

        protected List<BagImg> bi;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The count covers all products, matching the 1=1 filter that BindMethod always
                // uses.
                AspNetPager1.RecordCount = bagManager.GetCount("1=1");
                BindMethod();

                //推荐产品
                rp2.DataSource = bagManager.GetListRx(3);
                rp2.DataBind();
            }
        }

        private void BindMethod()
        {
            rp1.DataSource = bagManager.GetPage(AspNetPager1.CurrentPageIndex, AspNetPager1.PageSize, "1=1");

            rp1.DataBind();
        }

        /// <summary>
        /// 加入订单
        /// </summary>
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // CommandArgument carries the product ID bound into the repeater item.
            int pID = Convert.ToInt32(((ImageButton)sender).CommandArgument);

            #region 添加数据到订单
            BagManager bagManger = new BagManager();
            BagPro pro = bagManger.GetModle(pID);
            MyOrder myOrderDetail = new MyOrder();
            myOrderDetail.Id = pro.ID.Value;
            myOrderDetail.BagName = pro.BagName;
            myOrderDetail.SImg = new BagImgManager().GetListBypID(pro.ID.Value).Select(i => i.SImg).FirstOrDefault();
            myOrderDetail.BagNum = pro.BagNum;
            myOrderDetail.CName = new BagColorManager().GetColorName(pro.CID.Value);
            myOrderDetail.Price = pro.Price.Value;
            myOrderDetail.Num = 1;
            myOrderDetail.BagWeight = pro.BagWeight;
            Dictionary<int, MyOrder> myOrder;
            if (Session["myorder"] != null)
            {
                myOrder = (Dictionary<int, MyOrder>)Session["myorder"];
                // A product already in the cart only has its Num raised by one, and the new line's
                // other details are dropped.
                if (myOrder.ContainsKey(myOrderDetail.Id))
                {
                    myOrder[myOrderDetail.Id].Num = myOrder[myOrderDetail.Id].Num + myOrderDetail.Num;
                }
                else
                {
                    myOrder.Add(myOrderDetail.Id, myOrderDetail);
                }

            }
            //第一次添加
            else
            {
                myOrder = new Dictionary<int, MyOrder>();
                myOrder.Add(myOrderDetail.Id, myOrderDetail);
                // Only a new cart is stored in the session; the other paths change the dictionary
                // already held there.
                Session.Add("myorder", myOrder);
            }
            #endregion

            // Navigates window.top, so the cart opens in the top window even when this page is
            // shown inside a frame.
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "<script>window.top.location.href='/Cart.aspx';</script>");
        }
        /// <summary>
        /// 收藏当前产品
        /// </summary>
        protected void IBsc_Click(object sender, ImageClickEventArgs e)
        {
            int pID = Convert.ToInt32(((ImageButton)sender).CommandArgument);

            // Adding a favourite needs a logged-in user; the Stow row records the product, the
            // user and the time.
            if (Session["user"] != null)
            {
                StowManager sm = new StowManager();
                sm.AddStow(new Stow()
                {
                    PID = pID,
                    UID = ((Modle.User)Session["User"]).ID,
                    ATime = DateTime.Now
                });
                JSHelper.Alert("成功添加到收藏。");
            }
            else
            {
                JSHelper.Alert("请先登录！");
            }
        }

        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            // Rebinding picks up the new page index from the pager.
            BindMethod();
        }

    }
}
