/*
 * Page with an empty load handler, so it has no server-side behaviour of its own.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Bag.Web
{
    public partial class ProductFrame : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
