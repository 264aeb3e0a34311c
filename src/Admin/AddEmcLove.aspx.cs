/*
 * Lets an admin add or edit one EmcLove row. When the request carries an id, the first load fills
 * the two text boxes from that row. On click, the page updates that id if one is present and
 * otherwise inserts a new row. Either way it then redirects to EmcLoveMa.aspx.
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
    /// 添加 EmcLove，带 id 时修改该行
    /// </summary>
    public class AddEmcLove : System.Web.UI.Page
    {
        protected TextBox txtTitle;
        protected TextBox txtContent;
        protected Button Button1;

        private EmcLoveManager emcMa = new EmcLoveManager();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack && Request["id"] != null)
            {
                EmcLove emc = emcMa.GetModle(ExHelper.ToInt32(Request["id"]));
                txtTitle.Text = emc.Title;
                txtContent.Text = emc.Content;
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Lover is left null here. On update, SqlHelper.Update skips that column and keeps its
            // stored value. On insert, the column takes its database default.
            EmcLove emc = new EmcLove() { Title = txtTitle.Text, Content = txtContent.Text };
            if (Request["id"] != null)//修改
            {
                emc.ID = ExHelper.ToInt32(Request["id"]);
                emcMa.UpdEmcLove(emc);
            }
            else//添加
            {
                emcMa.AddEmcLove(emc);
            }
            Response.Redirect("EmcLoveMa.aspx");
        }
    }
}
