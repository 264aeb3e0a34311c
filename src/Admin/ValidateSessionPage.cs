/*
 * Sends any request that has no "admin" session value to the admin login page. The check is a Load
 * handler attached by this base class and by ValidateSessionMaster. The frame pages redirect
 * without a return address. Other pages pass their path and query as the url argument, which
 * Default.GetPath reads back.
 */
using System.Web;

namespace Bag.Web.Admin
{
    /// <summary>
    /// 会话验证，添加在所有的aspx.cs的顶端，让每个类继承该类
    /// </summary>
    public class ValidateSessionPage : System.Web.UI.Page
    {
        public ValidateSessionPage()
        {
            this.Load += new System.EventHandler(ValidateSession_Load);
        }

        /// <summary>
        /// 页面加载，验证Session
        /// </summary>
        public static void ValidateSession_Load(object sender, System.EventArgs e)
        {

             if (HttpContext.Current.Session["admin"] == null) //如果Session为Null，这浏览器重定向到登陆页
            {
                // fileName is the lowercased last path segment. For example, "/admin/Left.aspx"
                // gives "left.aspx".
                string fileName = System.Web.HttpContext.Current.Request.Url.AbsolutePath.Substring(System.Web.HttpContext.Current.Request.Url.AbsolutePath.LastIndexOf("/") + 1).ToLower();
                if (fileName == "default.aspx" || fileName == "left.aspx" || fileName == "top.aspx")//点退出返回登陆页
                    System.Web.HttpContext.Current.Response.Redirect("~/admin/login.aspx");
                else//其他返回登录页并携带当前操作地址
                    System.Web.HttpContext.Current.Response.Redirect(string.Format("~/admin/login.aspx?url={0}", System.Web.HttpContext.Current.Server.UrlEncode(System.Web.HttpContext.Current.Request.Url.PathAndQuery)));
            }

        }
    }
}
