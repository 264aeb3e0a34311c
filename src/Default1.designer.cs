namespace Bag.Web
{

    public partial class Default1
    {
        protected global::System.Web.UI.WebControls.Repeater rp1;

        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;

        protected global::System.Web.UI.WebControls.Repeater rp2;
    }
}
