/*
 * Lists the session user's saved delivery addresses and lets the user delete one. The repeater is
 * rebound after each delete. Nothing is bound on first load when no user is in the session.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.BLL;
using Bag.Modle;

namespace Bag.Web.User
{
    public partial class Consignee : System.Web.UI.Page
    {
        private ConsigneeManager consigneeManager = new ConsigneeManager();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Session["user"] != null)
                {
                    BindMethod();

                }
            }
        }
        private void BindMethod()
        {
            int uid = ExHelper.ToInt32(((Modle.User)Session["user"]).ID);
            RptConsignee.DataSource = consigneeManager.GetListByUserID(uid);
            RptConsignee.DataBind();

        }
        #region 删除
        protected void LinkButton2_Click(object sender, EventArgs e)
        {
            //删除功能

            if (((LinkButton)sender).CommandName == "Del")
            {
                // CommandArgument carries the address number of the clicked repeater row.
                int cno = Convert.ToInt32(((LinkButton)sender).CommandArgument);
                consigneeManager.DelConsignee(cno);
            }

            // The rebind reads the user from the session again to refresh the list.
            BindMethod();
        }
        #endregion
    }
}
