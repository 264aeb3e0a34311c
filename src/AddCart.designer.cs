namespace Bag.Web
{

    public partial class AddCart
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
