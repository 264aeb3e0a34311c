namespace Bag.Web
{
    public partial class MasterCheckOut
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder CphContent;
    }
}
