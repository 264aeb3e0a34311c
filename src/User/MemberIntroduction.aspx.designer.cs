namespace Bag.Web.User
{
    public partial class MemberIntroduction
    {
        protected global::System.Web.UI.WebControls.Literal LitTitle;
        protected global::System.Web.UI.WebControls.Literal Literal1;
    }
}
