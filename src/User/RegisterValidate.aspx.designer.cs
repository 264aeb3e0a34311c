namespace Bag.Web.User
{
    public partial class RegisterValidate
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
