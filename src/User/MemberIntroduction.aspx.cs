/*
 * On the first request, shows one info record chosen by the id parameter, which is converted
 * through ExHelper.ToInt32, and puts its title and content into two literals.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bag.BLL;

namespace Bag.Web.User
{
    public partial class MemberIntroduction : System.Web.UI.Page
    {
        private  InfoManager im = new InfoManager();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                int iid=ExHelper.ToInt32(Request["id"]);
                Bag.Modle.Info info = im.GetInfoById(iid);
                LitTitle.Text = info.Title;
                // A Literal in its default mode writes its text without encoding, so the stored
                // content is rendered as HTML.
                Literal1.Text = info.Content;
            }
        }
    }
}
