/*
 * Shows one product read-only. On the first load it fetches the bags row for the id in the query
 * string and binds it to DetailsView1, wrapped in a one-element array because the control binds to
 * a list.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.BLL;
using Bag.Modle;

namespace Bag.Web.Admin
{
    /// <summary>
    /// 商品详细配置（只读）
    /// </summary>
    public class BagDetail : System.Web.UI.Page
    {
        protected DetailsView DetailsView1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //按编号取商品并显示
                DetailsView1.DataSource = new BagPro[] { new BagManager().GetModle(ExHelper.ToInt32(Request["id"])) };
                DetailsView1.DataBind();
            }
        }
    }
}
