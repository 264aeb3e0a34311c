/*
 * Pushes alert, confirm and redirect scripts into the page that handles the current request,
 * through that page's ClientScript registration.
 */
using System;
using System.Web;
using System.Web.UI;

namespace Bag.Web
{
    public class JSHelper
    {    
        public static void Alert(string message)
        {
            // Single quotes and newlines are escaped so the message stays inside the JavaScript
            // string literal, e.g. It's becomes It\'s.
            string script = "alert('" + message.Replace("'", "\\'").Replace("\n", "\\n") + "');";
            AlertMethod(script);
        }
        public static void Alert(string message, string url) 
        {
            string script = "alert('" + message.Replace("'", "\\'").Replace("\n", "\\n") + "');window.location='" + url + "';";
            AlertMethod(script);
        }        
        private static void AlertMethod(string js)
        { 
            Page page = HttpContext.Current.Handler as Page;
            // The string type and the empty key form one registration slot, so only the first
            // startup script of a request is emitted and later calls in the same request are
            // dropped.
            if (!page.ClientScript.IsStartupScriptRegistered(typeof(string), ""))
                page.ClientScript.RegisterStartupScript(typeof(string), "", js,true);
        }


        /// <summary>
        /// A client script block is rendered near the top of the form, before its controls, while
        /// startup scripts are rendered after them.
        /// </summary>
        public static void AlertBlock(string js)
        {

            Page page = HttpContext.Current.Handler as Page;
            if (!page.ClientScript.IsClientScriptBlockRegistered(typeof(string), ""))
                page.ClientScript.RegisterClientScriptBlock(typeof(string), "", js, true);
        }
        public static void Confirm(string message, string url)
        {
            string script = "if(confirm('" + message + "')){window.location='" + url + "';}";
            AlertMethod(script);
        }
    }
}
