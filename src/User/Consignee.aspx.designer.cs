namespace Bag.Web.User
{
    public partial class Consignee
    {
        protected global::System.Web.UI.WebControls.Repeater RptConsignee;
    }
}
