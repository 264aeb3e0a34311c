namespace Bag.Web.Admin
{

    public partial class InfoDetails
    {
        protected global::System.Web.UI.WebControls.Literal litTitle;

        protected global::System.Web.UI.WebControls.TextBox txtTitle;

        protected global::System.Web.UI.WebControls.TextBox txtContent;

        protected global::System.Web.UI.WebControls.Button btnAddInfo;
    }
}
