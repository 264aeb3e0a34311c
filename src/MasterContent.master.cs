/*
 * Site master that binds the nav repeater to bag types ordered by orderid, and rps1 to
 * BagManager.GetListRx(2). A non-empty search box is sent to pro_list.aspx as the URL-encoded
 * Searcher argument.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.BLL;

namespace Bag.Web
{
    public partial class MasterContent : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                this.RptNav.DataSource = new BagTypeManager().GetList("", "orderid");
                this.RptNav.DataBind();
                rps1.DataSource = new BagManager().GetListRx(2);
                rps1.DataBind();
            }
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // The blank check trims the text, but the untrimmed text is what gets sent.
            if (TxtSeacher.Text.Trim() == "")
            {
                JSHelper.Alert("请输入要搜索关键字！");
            }
            else
            {
                this.Response.Redirect("~/pro_list.aspx?Searcher=" + Server.UrlEncode(TxtSeacher.Text));
            }
        }
    }
}
