namespace Bag.Web.Admin
{

    public partial class BagMana
    {
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;

        protected global::System.Web.UI.WebControls.DropDownList DropDownList2;

        protected global::System.Web.UI.WebControls.TextBox TextBox3;

        protected global::System.Web.UI.WebControls.Button Button1;

        protected global::System.Web.UI.WebControls.ObjectDataSource ObjectDataSource2;

        protected global::System.Web.UI.WebControls.GridView GridView1;

        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    }
}
