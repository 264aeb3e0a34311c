namespace Bag.Web
{
    public partial class Content
    {
        protected global::System.Web.UI.WebControls.Repeater RptLeftMenu;
        protected global::System.Web.UI.WebControls.Literal LitContent;
    }
}
