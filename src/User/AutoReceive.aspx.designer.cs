namespace Bag.Web.User
{
    public partial class AutoReceive
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
