/*
 * Shows one feedback entry to a logged-in administrator by loading it through FeedBackManager with
 * the id from the query string and copying its title and content into two text boxes.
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
    /// 管理后台：查看留言详细
    /// </summary>
    public class FeedBackInfo : System.Web.UI.Page
    {
        protected TextBox txtTitle;
        protected TextBox txtContent;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect ends the response here, so a request with no admin session never
            // reaches the load below.
            if (Session["admin"] == null)
                Response.Redirect("~/admin/");
            // A missing id (ToString on null) or a non-numeric one (int.Parse) throws inside this
            // block, and the catch sends the user back to the feedback list.
            try
            {
                Bag.Modle.FeedBack feedBackModle = new FeedBackManager().GetFeedBackByID(int.Parse(Request.QueryString["id"].ToString()));

                txtTitle.Text = feedBackModle.FTitle;
                txtContent.Text = feedBackModle.FContent;
            }
            catch (Exception)
            {
                Response.Redirect("FeedBack.aspx");
            }
        }
    }
}
