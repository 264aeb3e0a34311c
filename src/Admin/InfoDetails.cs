/*
 * Edits one info entry chosen by the id request value: the first load fills in the title and
 * content, and the button saves them back.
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
    public partial class InfoDetails : System.Web.UI.Page
    {
        private InfoManager im = new InfoManager();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Modle.Info info = im.GetInfoById(ExHelper.ToInt32(Request["id"]));
                // The title is shown both as page text and in the edit box.
                litTitle.Text = txtTitle.Text = info.Title;
                txtContent.Text = info.Content;
            }
        }

        protected void btnAddInfo_Click(object sender, EventArgs e)
        {
            // Update reports success or failure through this callback, which shows the matching
            // alert.
            InfoManager.CollBack cb = (b) => JSHelper.Alert(b ? "修改成功！" : "修改失败！");

            im.Update(
                    new Modle.Info()
                    {
                        ID = ExHelper.ToInt32(Request["id"]),
                        Title = txtTitle.Text,
                        Content = txtContent.Text
                    },
                    cb
                );
        }
    }
}
