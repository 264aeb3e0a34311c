namespace Bag.Web.User
{
    public partial class ConsigneeDetails
    {
        protected global::AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.DropDownList ddlProvince;
        protected global::AjaxControlToolkit.CascadingDropDown cddProvince;
        protected global::System.Web.UI.WebControls.DropDownList ddlCity;
        protected global::AjaxControlToolkit.CascadingDropDown cddCity;
        protected global::System.Web.UI.WebControls.DropDownList ddlVilliage;
        protected global::AjaxControlToolkit.CascadingDropDown cddVilliage;
        protected global::System.Web.UI.WebControls.TextBox TextBox2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.TextBox TextBox3;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.TextBox TextBox5;
        protected global::System.Web.UI.WebControls.TextBox TextBox4;
    }
}
