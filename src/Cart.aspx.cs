/*
 * Shows the shopping cart kept in Session["myorder"] as a Dictionary of MyOrder keyed by product
 * id, and lets the user remove items or change quantities. Each handler reads the dictionary,
 * changes it, stores it back and calls RepDataBind. RepDataBind rebinds the repeater, recomputes
 * the total and enables checkout only when the cart has entries.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.Modle;

namespace Bag.Web
{
    public partial class Cart :System.Web.UI.Page 
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                RepDataBind();
            }
        }

        //数据绑定
        private void RepDataBind(){
            // Checkout starts disabled, so an absent or empty cart leaves it off.
            ImageButton2.Enabled = false;
            if (Session["myorder"] != null)
            {
                Dictionary<int, MyOrder> myorder = (Dictionary<int, MyOrder>)Session["myorder"];
                Repeater1.DataSource = myorder.Values;
                Repeater1.DataBind();
                decimal price=0;
                foreach (MyOrder mo in myorder.Values)
                {
                    // The total is price times quantity for each entry, e.g. 50.00 x 2 plus 30.00
                    // x 1 shows ￥130.00 元.
                    price += mo.Price * mo.Num;
                }
                prices.InnerText = "￥"+price.ToString("#0.00")+" 元";
                if (myorder.Keys.Count > 0) {
                    ImageButton2.Enabled = true;
                }
            }
        }

        //产品数量删除
        protected void LinkButton1_Click(object sender, EventArgs e)
        {
             if(((LinkButton)sender).CommandName=="Del" && Session["myorder"] != null){
                 Dictionary<int, MyOrder> myorder = (Dictionary<int, MyOrder>)Session["myorder"];
                 // CommandArgument carries the product id that keys the dictionary; removing an id
                 // that is not present changes nothing.
                 myorder.Remove(Convert.ToInt32(((LinkButton)sender).CommandArgument));
                 Session["myorder"] = myorder;
                 RepDataBind();
             }
        }

        //产品数量更改
        protected void TextBox1_TextChanged(object sender, EventArgs e)
        {
            if (Session["myorder"] != null)
            {
                Dictionary<int, MyOrder> myorder = (Dictionary<int, MyOrder>)Session["myorder"];
                // The TextBox's ValidationGroup is reused to carry the product id whose quantity
                // is being changed.
                int num;
                //数量须为正整数，否则保持原数量
                if (int.TryParse(((TextBox)sender).Text, out num) && num > 0)
                    myorder[Convert.ToInt32(((TextBox)sender).ValidationGroup)].Num = num;
                Session["myorder"] = myorder;
                RepDataBind();
            }
        }

        //继续购物
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("Default.aspx");
        }
        
        //去结算
        protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
        {
            // Checkout continues at the address step, which then leads to delivery.aspx.
            Response.Redirect("consignee.aspx");
        }
    }
}
