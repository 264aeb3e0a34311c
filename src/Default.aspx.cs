/*
 * Builds the home page from bag types. On the first request it loads the type list twice through
 * BagTypeManager, once ordered by orderid for the navigation repeater and once by point for the
 * content repeater, and then binds both.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.Modle;
using Bag.BLL;

namespace Bag.Web
{
    public class Default : System.Web.UI.Page
    {
        protected Repeater RptNav;
        protected Repeater RptContent;

        public BagManager bm = new BagManager();
           
        public BagImgManager bim = new BagImgManager();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // 获取分类信息。
                BagTypeManager tm = new BagTypeManager();
                RptNav.DataSource= tm.GetList(null, "orderid");
                // 导航内容列表。
                RptContent.DataSource=tm.GetList(null,"point");
                RptNav.DataBind();
                RptContent.DataBind();
            }
        }
    }
}
