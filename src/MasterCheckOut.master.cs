/*
 * Code-behind of the checkout master page; it has no load logic and only hosts the content
 * placeholders.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Bag.Web
{
    public partial class MasterCheckOut : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
