namespace Bag.Web
{
    public partial class Master
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor A1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder CphNav;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder CphContent;
    }
}
