namespace Bag.Web.Admin
{
    public partial class SelOrder
    {
        protected global::System.Web.UI.WebControls.TextBox tbUserName;
        protected global::System.Web.UI.WebControls.TextBox tbConName;
        protected global::System.Web.UI.WebControls.TextBox tbStartTime;
        protected global::AjaxControlToolkit.CalendarExtender tbStartTime_CalendarExtender;
        protected global::System.Web.UI.WebControls.TextBox tbEndTime;
        protected global::AjaxControlToolkit.CalendarExtender tbEndTime_CalendarExtender;
        protected global::System.Web.UI.WebControls.TextBox tbOrderNum;
        protected global::System.Web.UI.WebControls.DropDownList ddlOrderState;
        protected global::System.Web.UI.WebControls.DropDownList ddlPayment;
        protected global::System.Web.UI.WebControls.DropDownList ddlPager;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Button btOrderState0;
        protected global::System.Web.UI.WebControls.Literal ltOrderState0;
        protected global::System.Web.UI.WebControls.Button btOrderState1;
        protected global::System.Web.UI.WebControls.Literal ltOrderState1;
        protected global::System.Web.UI.WebControls.Button btOrderState2;
        protected global::System.Web.UI.WebControls.Literal ltOrderState2;
        protected global::System.Web.UI.WebControls.Button btOrderState4;
        protected global::System.Web.UI.WebControls.Literal ltOrderState3;
        protected global::System.Web.UI.WebControls.Button btOrderState5;
        protected global::System.Web.UI.WebControls.Literal ltOrderState4;
        protected global::System.Web.UI.WebControls.Button btOrderState6;
        protected global::System.Web.UI.WebControls.Literal ltOrderState5;
        protected global::System.Web.UI.WebControls.Button btOrderState7;
        protected global::System.Web.UI.WebControls.Literal ltOrderState6;
        protected global::System.Web.UI.WebControls.Button btOrderState8;
        protected global::System.Web.UI.WebControls.Literal ltOrderState7;
        protected global::System.Web.UI.WebControls.LinkButton lbSelect;
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
