/*
 * Admin feedback page; its only logic is a public helper that shortens text for display.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.Modle;
using Bag.BLL;

namespace Bag.Web.Admin
{
    public partial class FeedBack : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Keeps the first showsum characters and appends "...", e.g. showsum 5 on "abcdefgh" gives
        /// "abcde..."; shorter text comes back unchanged.
        /// </summary>
        public string SubStr(int showsum,string str)
        {
            if (str.Length > showsum) str = str.Substring(0, showsum) + "...";
            return str;
        }
    }
}
