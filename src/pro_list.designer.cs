namespace Bag.Web
{

    public partial class pro_list
    {
        protected global::System.Web.UI.WebControls.Repeater rp1;

        protected global::System.Web.UI.WebControls.Repeater rp2;
    }
}
