/*
 * Shows one order of the session user, with its items and totals. The order query is restricted to
 * the user's ID, so another user's order id shows nothing. Without a user the page goes to
 * login.aspx. With a user but no id it goes to orderinfo.aspx.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.BLL;
using System.Data;

namespace Bag.Web.User
{
    public partial class Order : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request["id"] != null && Request["id"].Trim() != "" && Session["user"] != null)
                {
                    // Convert.ToInt32 throws on a non-numeric id. The parsed int is what goes into
                    // both queries.
                    int id = Convert.ToInt32(Request["id"]);
                    DataTable dt = new OrderManager().GetTable(string.Format(@"select * from View_MyOrder where id = {0} and uid = {1}", id, ((Bag.Modle.User)Session["user"]).ID));
                    Repeater1.DataSource = dt;
                    Repeater1.DataBind();
                    // Items are loaded only when the order row was found for this user.
                    if (dt.DefaultView.Count > 0)
                    {
                        DataTable dt1 = new OrderManager().GetTable("select * from View_MyBags where orderid = " + id);
                        Repeater2.DataSource = dt1;
                        Repeater2.DataBind();
                        if (dt1.DefaultView.Count > 0)
                        {
                            decimal bagW = 0, bagp = 0;
                            foreach (DataRowView drv in dt1.DefaultView)
                            {
                                // Each line adds quantity × unit value. For example, 2 bags at 0.8
                                // and 1 bag at 1.5 give a weight of 3.1. Price is summed the same
                                // way.
                                bagW += Convert.ToInt32(drv["bagsum"]) * Convert.ToDecimal(drv["bagWeight"]);
                                bagp += Convert.ToInt32(drv["bagsum"]) * Convert.ToDecimal(drv["price"]);
                            }
                            Label1.Text = bagW.ToString();
                            Label2.Text = bagp.ToString("#0.00");
                            // Label3 holds a fixed 0.00 and Label4 subtracts it, so the payable
                            // amount equals the item total.
                            Label3.Text = "0.00";
                            Label4.Text = (bagp - Convert.ToDecimal(Label3.Text)).ToString("#0.00");
                        }
                    }
                }
                else
                    if (Session["user"] == null)
                        Response.Redirect("login.aspx");

                    else
                        Response.Redirect("orderinfo.aspx");

            }
        }
    }
}
