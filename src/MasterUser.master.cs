/*
 * Master page for member pages. Inheriting ValidateSessionUser adds the session check on Load, and
 * on the first request the page binds the RptMI menu to the info records of type 2.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bag.BLL;

namespace Bag.Web
{
    public partial class MasterUser : ValidateSessionUser
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                InfoManager infoManager = new InfoManager();
                this.RptMI.DataSource = infoManager.GetInfoByTypeId(2);
                this.RptMI.DataBind();
            }

        }
    }
}
