/*
 * Chooses the page that the right-hand iframe of the admin frame set opens, from the page the
 * browser came from. It falls back to welcome.aspx.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Bag.Web.Admin
{
    public partial class Default : ValidateSessionPage 
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
        // 获取右边的iFrame要打开的路径
        public string GetPath()
        {
            string path = "welcome.aspx";
            // appUrl is the admin folder with the application path applied, lowercased. For
            // example, it is "/admin/" for an app at the site root.
            string appUrl = Response.ApplyAppPathModifier("~/admin/").ToLower();
            // The length check keeps the first Substring, on PathAndQuery, within range.
            if (Request.UrlReferrer != null && Request.UrlReferrer.PathAndQuery.Length >= appUrl.Length)
            {
                string urlRoot = Request.UrlReferrer.PathAndQuery.Substring(0, appUrl.Length).ToLower();
                string urlFile = Request.UrlReferrer.AbsolutePath.Substring(appUrl.Length).ToLower();
                if (urlRoot == appUrl)
                {
                    // Coming back from login, the url argument is reopened only if it decodes to a
                    // path under the admin folder.
                    if (urlFile == "login.aspx")
                    {
                        NameValueCollection urlArgs = HttpUtility.ParseQueryString(Request.UrlReferrer.Query);
                        //只打开后台目录中的页面
                        if (urlArgs["url"] != null && Server.UrlDecode(urlArgs["url"]).ToLower().StartsWith(appUrl))
                        {
                            path = Server.UrlDecode(urlArgs["url"]);
                        }
                    }
                    else if (urlFile != "left.aspx" && urlFile != "top.aspx" && urlFile != "login.aspx" && urlFile != "default.aspx" && urlFile != "")
                    {
                        path = Request.UrlReferrer.PathAndQuery;
                    }
                }
            }
            return path;
        }
    }
}
