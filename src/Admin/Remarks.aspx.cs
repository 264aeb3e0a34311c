/*
 * Edits the remarks of one order. The first GET loads the order named by the id parameter into the
 * text area and keeps the whole Order in ViewState, and the link button writes the edited text
 * back through OrderManager.UpdOrder.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bag.BLL;
using Bag.Modle;

namespace Bag.Web.Admin
{
    public partial class Remarks : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request["id"] != null&&Request["id"].Trim()!="")
                {
                    Order ord = new OrderManager().GetModle(Convert.ToInt32(Request["id"]));
                    if (ord!=null)
                    {
                        this.TextArea1.Value=ord.Remarks;
                        // ViewState can hold only serializable objects; keeping the order here
                        // lets the postback update it without reloading it.
                        ViewState["order"] = ord;
                    }
                }
            }
        }

        protected void lbRemarks_Click(object sender, EventArgs e)
        {
            if (ViewState["order"] != null)
            {
                Order ord = (Order)ViewState["order"];
                ord.Remarks = TextArea1.Value;
                // The whole order as loaded on the first request is saved, not just its remarks; a
                // count above zero is treated as success.
                if (new OrderManager().UpdOrder(ord)>0)
                {
                    JSHelper.Alert("修改备注成功！");
                }
                else
                {
                    JSHelper.Alert("修改备注失败！请稍后再试！");
                }

            }

        }
    }
}
