namespace Bag.Web.User
{
    public partial class Favorites
    {
        protected global::System.Web.UI.WebControls.Repeater DataList1;

        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    }
}
