namespace Bag.Web
{
    public partial class PaySuecss
    {
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label lbMsg;
        protected global::System.Web.UI.WebControls.Label lborderNum;
        protected global::System.Web.UI.WebControls.Label lbPrice;
        protected global::System.Web.UI.WebControls.Label lbTxt;
    }
}
