namespace Bag.Web
{

    public partial class Login
    {
        protected global::System.Web.UI.WebControls.TextBox TxtLoginUserId;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;

        protected global::System.Web.UI.WebControls.TextBox TxtLoginPassword;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

        protected global::System.Web.UI.WebControls.TextBox TxtValCode;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;

        protected global::System.Web.UI.WebControls.ImageButton btnLogin;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::System.Web.UI.WebControls.TextBox TxtUserId;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;

        protected global::System.Web.UI.WebControls.TextBox TxtUserName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator8;

        protected global::System.Web.UI.WebControls.TextBox TxtPassword;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;

        protected global::System.Web.UI.WebControls.TextBox TxtPassword2;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;

        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;

        protected global::System.Web.UI.WebControls.TextBox txtVal;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;

        protected global::System.Web.UI.WebControls.ImageButton btnReg;
    }
}
