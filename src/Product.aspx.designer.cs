namespace Bag.Web
{
    public partial class Product
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.FormView FormView1;
    }
}
