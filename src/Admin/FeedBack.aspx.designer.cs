namespace Bag.Web.Admin
{
    public partial class FeedBack
    {
        protected global::System.Web.UI.WebControls.GridView gvFeedBack;
        protected global::System.Web.UI.WebControls.ObjectDataSource ObjectDataSource1;
    }
}
