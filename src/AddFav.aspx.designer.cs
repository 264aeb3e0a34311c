namespace Bag.Web
{
    public partial class AddFav
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
