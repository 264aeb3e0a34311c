/*
 * Shows a left menu of info records of type 1 and the content of the info record named by the id
 * query value. The content is left empty when no record is found.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.BLL;
using Bag.Modle;

namespace Bag.Web
{
    public partial class Content : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                InfoManager infoManager = new InfoManager();
                RptLeftMenu.DataSource = infoManager.GetInfoByTypeId(1);
                RptLeftMenu.DataBind();
                Info info=infoManager.GetInfoById(ExHelper.ToInt32(Request["id"]));
                LitContent.Text = info != null ? info.Content : "";
            }
        }
    }
}
