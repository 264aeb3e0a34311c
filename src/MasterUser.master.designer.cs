namespace Bag.Web
{
    public partial class MasterUser
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.WebControls.Repeater RptMI;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder title;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder content;
    }
}
