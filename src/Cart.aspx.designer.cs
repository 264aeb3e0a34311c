namespace Bag.Web
{
    public partial class Cart
    {
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Repeater Repeater1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl prices;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton2;
    }
}
