/*
 * Shows one order's header and items for the id in the request, then totals the items' weight and
 * price. The header comes from View_OrderInfo filtered in SQL. The items come from all of
 * View_MyBags filtered in memory through the DataView, and they are loaded only when the header
 * query returned a row.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Bag.Web.Admin
{
    public partial class OrderInfo : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {   
                //订单信息绑定
                if (Request["id"] != null && Request["id"].Trim()!="")
                {
                    // The id passes through Convert.ToInt32 before it is formatted into the query,
                    // so a non-numeric id throws here.
                    System.Data.DataTable dt=new Bag.BLL.OrderManager().GetTable(string.Format("select * from View_OrderInfo where id={0}",Convert.ToInt32(Request["id"])));
                    Repeater1.DataSource = dt;
                    Repeater1.DataBind();
                    if (dt.Rows.Count > 0)
                    {
                        //订单商品绑定
                        System.Data.DataTable order = new Bag.BLL.OrderManager().GetTable("select * from View_MyBags");
                        // The filter uses the trimmed request text, and the totals loop reads
                        // DefaultView, so it sees only this order's rows.
                        order.DefaultView.RowFilter = "orderid=" + Request["id"].Trim();
                        Repeater2.DataSource = order;
                        Repeater2.DataBind();
                        if (order.DefaultView.Count > 0)
                        {
                            decimal sumweight = 0;
                            decimal sumprice = 0;
                            foreach (System.Data.DataRowView drv in order.DefaultView)
                            {
                                // Each line adds quantity times unit value, e.g. bagsum 2 with
                                // bagWeight 1.5 adds 3.0 to the weight, and with price 80 it adds
                                // 160.00 to the price.
                                sumweight += Convert.ToInt32(drv["bagsum"])*Convert.ToDecimal(drv["bagWeight"]);
                                sumprice += Convert.ToInt32(drv["bagsum"])*Convert.ToDecimal(drv["price"]);
                            }
                            Label1.Text = sumweight.ToString();
                            Label2.Text = sumprice.ToString("#0.00");
                            // Label3 is fixed at 0.00 and subtracted from the price for Label4, so
                            // Label4 shows the same amount as Label2.
                            Label3.Text = "0.00";
                            Label4.Text = (sumprice - Convert.ToDecimal(Label3.Text)).ToString("#0.00");
                        }
                    }
                }
            }
        }
    }
}
