namespace Bag.Web
{
    public partial class MasterContent
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.WebControls.Repeater RptNav;
        protected global::System.Web.UI.WebControls.TextBox TxtSeacher;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
        protected global::System.Web.UI.WebControls.Repeater rps1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder CphContent;
    }
}
