namespace Bag.Web.Admin
{

    public partial class AdminDetails
    {
        protected global::System.Web.UI.WebControls.TextBox TxtLoginId;

        protected global::System.Web.UI.WebControls.TextBox TxtOldPassword;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

        protected global::System.Web.UI.WebControls.TextBox TxtPassword;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::System.Web.UI.WebControls.TextBox TxtPassword2;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;

        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;
    }
}
