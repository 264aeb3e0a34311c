/*
 * Adds the product named by the "id" request value to the logged-in user's favourites on first
 * load, then writes a script that shows an alert and tries to close the window. Without a "user"
 * session entry, it only alerts a login prompt and closes. Both branches end the response, so no
 * page markup follows the script.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.Modle;
using Bag.BLL;

namespace Bag.Web
{
    public partial class AddFav : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Session["user"] != null)
                {
                    StowManager sm = new StowManager();
                    Stow stow = new Stow();
                    // Convert.ToInt32 turns a missing id into 0 and throws a FormatException on
                    // non-numeric text.
                    stow.PID = Convert.ToInt32(Request["id"]);
                    stow.UID = ((Bag.Modle.User)Session["User"]).ID;
                    stow.ATime = DateTime.Now;
                    sm.AddStow(stow);
                    Response.Write("<script type=\"text/javascript\">alert('成功添加到收藏。');window.opener=null;window.open('','_self');window.close();</script>");
                    Response.End();
                }
                else
                {
                    Response.Write("<script type=\"text/javascript\">alert('请先登录！');window.opener=null;window.open('','_self');window.close();</script>");
                    Response.End();
                }
            }
        }
    }
}
