namespace Bag.Web.Admin
{
    public partial class Left
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Repeater Repeater1;
        protected global::System.Web.UI.WebControls.Repeater Repzn;
        protected global::System.Web.UI.WebControls.Repeater Repfk;
        protected global::System.Web.UI.WebControls.Repeater Repth;
        protected global::System.Web.UI.WebControls.Repeater Repps;
        protected global::System.Web.UI.WebControls.Repeater Repeater2;
    }
}
