/*
 * Picks or enters the shipping address during checkout. On first load, a logged-in user sees the
 * saved addresses (xzadd) if any exist, or else the entry form (tjadd); anonymous users are sent
 * to the login page. Choosing an address or saving the form stores a Consignee in Session["cons"]
 * and redirects to delivery.aspx. Editing loads an address into the form and keeps it in
 * ViewState["cons"], which turns the next save into an update instead of an insert.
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
    public partial class Consignee : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Session["user"] != null)
                {
                    System.Data.DataTable dt = new Bag.BLL.ConsigneeManager().GetTableByUserID(((Bag.Modle.User)Session["user"]).ID.Value);
                    // Saved addresses switch the page to the list; with none, the entry form shows
                    // straight away.
                    if (dt.Rows.Count > 0)
                    {
                        Repeater1.DataSource = dt;
                        Repeater1.DataBind();
                        xzadd.Visible = true;
                        tjadd.Visible = false;
                    }
                    else {
                        xzadd.Visible = false;
                        tjadd.Visible = true;
                    }
                    
                }
                else
                {
                    Response.Write("<script type=\"text/javascript\">alert('请先登录！');window.location.href = 'user/login.aspx';</script>");
                    Response.End();
                }
            }
        }
        
        //提交新地址
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // A postback can arrive after the session has expired, so the login check is repeated
            // before Session["user"] is cast.
            if (Session["user"] == null)
                Response.Redirect("user/login.aspx");
            // At least one of mobile (TextBox4) or fixed phone (TextBox5) must be filled; the
            // other fields rely on the page's validators.
            if (TextBox4.Text.Trim() != "" || TextBox5.Text.Trim() !="")
            {
                Bag.Modle.Consignee newcon = new Bag.Modle.Consignee();
                newcon.ConName = this.TextBox1.Text.Trim();
                // The address is stored as one string of province, city, county and street joined
                // by single spaces, e.g. "A B C 5 North Road"; LinkButton1_Click and Payment.aspx
                // split it back apart at the first three spaces.
                newcon.ConAddress = this.ddlProvince.SelectedItem.Text + " " + this.ddlCity.SelectedItem.Text + " " + this.ddlVilliage.SelectedItem.Text + " " + this.TextBox2.Text.Trim();
                newcon.Zip = TextBox3.Text.Trim();
                newcon.MobilePhone = TextBox4.Text.Trim();
                newcon.Phone = TextBox5.Text.Trim();
                newcon.UserID = ((Bag.Modle.User)Session["user"]).ID;

                Bag.Modle.Consignee oldcon = (Bag.Modle.Consignee)this.ViewState["cons"];
                if (oldcon != null)
                {
                    // Copying the loaded record's id makes UpdConsignee overwrite that record
                    // instead of creating a new one.
                    newcon.ID = oldcon.ID;
                    if (new Bag.BLL.ConsigneeManager().UpdConsignee(newcon) > 0)
                    {
                        this.ViewState.Remove("cons");
                        Session["cons"] = newcon;
                        Response.Redirect("delivery.aspx");
                    }
                    else
                    {
                        JSHelper.Alert("更新失败！");
                    }
                }
                else
                {
                    // AddConsignee returns the new row's id; only a positive id counts as success,
                    // and it is copied onto the model kept in the session.
                    int conID = new Bag.BLL.ConsigneeManager().AddConsignee(newcon);
                    
                    if (conID > 0)
                    {
                        newcon.ID = conID;
                        Session["cons"] = newcon;
                        Response.Redirect("delivery.aspx");

                    }
                    else
                    {
                        JSHelper.Alert("添加失败！");
                    }
                }
            }
            else
            {
                JSHelper.Alert("注意：固定电话和手机中必填一项！");
            }
            
        }

        //编辑
        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            if (((LinkButton)sender).CommandName == "sel")
            {
                Bag.Modle.Consignee con = new Bag.BLL.ConsigneeManager().GetModle(Convert.ToInt32(((LinkButton)sender).CommandArgument));
                this.TextBox1.Text = con.ConName;
                // A limit of 4 keeps spaces inside the street text together in address[3]; an
                // address with fewer than three spaces yields fewer parts, and the indexing below
                // throws.
                string[] address = con.ConAddress.Split(new char[] { ' ' }, 4);
                // Each name is looked up in the lists cached in Application to get the id that the
                // cascading drop-downs select by. An empty part maps to 0, and a name that is not
                // in the list makes First throw.
                int? ProID = address[0] == "" ? 0 : ((List<Province>)Application["province"]).Where(p => p.ProName == address[0]).Select(p => p.ID).First();
                int? CityID = address[1] == "" ? 0 : ((List<City>)Application["city"]).Where(c => c.CityName == address[1]).Select(c => c.ID).First();
                int? CountyID = address[2] == "" ? 0 : ((List<County>)Application["county"]).Where(v => v.CountyName == address[2]).Select(v => v.ID).First();
                // Selections are set on the CascadingDropDown extenders, which fill and select the
                // drop-downs on the client.
                cddProvince.SelectedValue = ProID.ToString();
                cddCity.SelectedValue = CityID.ToString();
                cddVilliage.SelectedValue = CountyID.ToString();
                this.TextBox2.Text = address[3];
                this.TextBox3.Text =con.Zip;
                this.TextBox4.Text = con.MobilePhone;
                this.TextBox5.Text = con.Phone;
                tjadd.Visible = true;
                // The loaded record is kept across the postback so that the next ImageButton1 save
                // updates it.
                this.ViewState["cons"] = con;
            }
        }
        //选择地址
        protected void LinkButton2_Click(object sender, EventArgs e)
        {
            if (((LinkButton)sender).CommandName == "xz")
            {
                // Choosing a saved address reloads it by the id in CommandArgument and skips the
                // form entirely.
                Bag.Modle.Consignee con = new Bag.BLL.ConsigneeManager().GetModle(Convert.ToInt32(((LinkButton)sender).CommandArgument));
                Session["cons"] = con;
                Response.Redirect("delivery.aspx");
            }
        }
        //添加新地址
        protected void LinkButton3_Click(object sender, EventArgs e)
        {
            // Only reveals the entry form; the address list keeps its current visibility.
            tjadd.Visible = true;
        }
    }

}
