namespace Bag.Web.Admin
{
    public partial class Remarks
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea TextArea1;
        protected global::System.Web.UI.WebControls.LinkButton lbRemarks;
    }
}
