namespace Bag.Web.Admin
{
    public partial class Common
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager2;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder title;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder content;
    }
}
