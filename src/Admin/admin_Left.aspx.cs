/*
 * Builds the admin side menu on the first request by binding six repeaters to the info records of
 * type IDs 1 through 6, one type per repeater.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bag.BLL;

namespace Bag.Web.Admin
{
    public partial class Left :ValidateSessionPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                InfoManager infoManager = new InfoManager();
                this.Repeater1.DataSource = infoManager.GetInfoByTypeId(1);
                this.Repeater1.DataBind();
                this.Repeater2.DataSource = infoManager.GetInfoByTypeId(2);
                this.Repeater2.DataBind();
                // Types 3 to 6 are bound through ExHelper.DataSourceBind instead of the direct
                // DataSource and DataBind calls used above.
                ExHelper.DataSourceBind(Repzn, infoManager.GetInfoByTypeId(3));
                ExHelper.DataSourceBind(Repfk, infoManager.GetInfoByTypeId(4));
                ExHelper.DataSourceBind(Repth, infoManager.GetInfoByTypeId(5));
                ExHelper.DataSourceBind(Repps, infoManager.GetInfoByTypeId(6));
            }
        }
    }
}
