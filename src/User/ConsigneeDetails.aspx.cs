/*
 * Edits or adds a delivery address for the signed-in user. With an id parameter, the first request
 * loads that consignee, refuses one owned by another user, splits the stored address back into
 * region selections and a street line, and fills the text boxes. The save handler rebuilds the
 * address from the dropdowns, then updates when an id is present and adds otherwise.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using Bag.Modle;
using Bag.BLL;

namespace Bag.Web.User
{
    public partial class ConsigneeDetails : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                if (Request["id"] != null)
                {
                    ConsigneeManager cm = new ConsigneeManager();
                    // Request lookups ignore the case of the key, so ID reads the same value that
                    // was tested as id above.
                    Bag.Modle.Consignee cons = cm.GetModle(Convert.ToInt32(Request["ID"]));
                    //只能查看自己的地址
                    if (cons == null || Session["user"] == null || cons.UserID != ((Bag.Modle.User)Session["user"]).ID)
                        Response.Redirect("Consignee.aspx");
                    this.TextBox1.Text = cons.ConName;
                    // The split makes at most four parts, so spaces inside the street stay in the
                    // last part: A B C Road 5 No 2 gives A, B, C and Road 5 No 2.
                    string[] address = cons.ConAddress.Split(new char[] { ' ' }, 4);
                    // Each region name is mapped back to its ID through the lists held in
                    // Application; an empty name becomes 0.
                    int? pid = address[0] != "" ? ((List<Province>)Application["province"]).Where(p => p.ProName == address[0]).Select(p => p.ID).First() : 0;
                    int? cid = address[1] != "" ? ((List<City>)Application["city"]).Where(c => c.CityName == address[1]).Select(c => c.ID).First() : 0;
                    int? vid = address[2] != "" ? ((List<County>)Application["county"]).Where(v => v.CountyName == address[2]).Select(v => v.ID).First() : 0;
                    // The IDs go to the cascading dropdown extenders, not to the dropdown lists,
                    // because the extenders fill those lists on the client.
                    this.cddProvince.SelectedValue = pid.ToString();
                    this.cddCity.SelectedValue = cid.ToString();
                    this.cddVilliage.SelectedValue = vid.ToString();
                    TextBox2.Text = address[3];
                    TextBox3.Text = cons.Zip;
                    TextBox4.Text = cons.MobilePhone;
                    TextBox5.Text = cons.Phone;
                    //保存到ViewState中
                    ViewState["cons"] = cons;
                }
            }
        }

        protected void Unnamed1_Click(object sender, EventArgs e)
        {

            // At least one of the mobile and fixed phone fields must be filled; when both are
            // empty, only the alert in the else branch runs.
            if (!(this.TextBox4.Text.Trim() == "" && this.TextBox5.Text.Trim() == ""))
            {
                Bag.Modle.Consignee consignee = new Bag.Modle.Consignee();
                consignee.ConName = this.TextBox1.Text.Trim();
                // The dropdown texts are joined by single spaces, the same layout that Page_Load
                // splits apart with its four-part split.
                consignee.ConAddress = this.ddlProvince.SelectedItem.Text + " " + this.ddlCity.SelectedItem.Text + " " + this.ddlVilliage.SelectedItem.Text + " " + this.TextBox2.Text.Trim();
                consignee.Zip = this.TextBox3.Text.Trim();
                consignee.MobilePhone = this.TextBox4.Text.Trim();
                consignee.Phone = this.TextBox5.Text.Trim();
                // The owner comes from the session, not from the form, so a saved address always
                // belongs to the current user.
                consignee.UserID = ((Bag.Modle.User)Session["user"]).ID;
                if (Request.QueryString["id"] != null)//修改模式
                {
                    consignee.ID = Convert.ToInt32(Request.QueryString["id"]);
                    int upd = new ConsigneeManager().UpdConsignee(consignee);
                    if (upd > 0)
                    {
                        JSHelper.Alert("更新成功！");
                    }
                    else
                    {
                        JSHelper.Alert("更新失败！");
                    }
                }
                else //添加模式
                {
                    int add = new ConsigneeManager().AddConsignee(consignee);
                    if (add > 0)
                    {
                        // Only a successful add passes Consignee.aspx along with the message; an
                        // update stays on this page.
                        JSHelper.Alert("添加成功！", "Consignee.aspx");
                    }
                    else
                    {
                        JSHelper.Alert("添加失败！");
                    }
                }
            }
            else
            {
                JSHelper.Alert("注意：固定电话和手机中必填一项！");
            }
        }
    }
}
