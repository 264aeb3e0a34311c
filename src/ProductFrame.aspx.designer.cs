namespace Bag.Web
{
    public partial class ProductFrame
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
