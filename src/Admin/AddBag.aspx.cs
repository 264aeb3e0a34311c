/*
 * Loads a BagPro record into the edit form when the query string names one, and on submit builds a
 * new BagPro from the form and passes it to BagManager to update or insert. Page_Load picks the
 * mode. With both id and add it locks the name box. With only one of the two it switches Button1's
 * caption to the update caption. With neither it leaves the form blank. Button1_Click reads that
 * caption back on postback, so the caption set at load decides between update and insert.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.BLL;
using Bag.Modle;

namespace Bag.Web.Admin
{
    public partial class AddBag : System.Web.UI.Page
    {
        /// <summary>
        /// One BagManager serves both the load and the click handlers of this page instance.
        /// </summary>
        private BagManager bagManager = new BagManager();//实例化类
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                int bid = 0;
                BagPro bp = new BagPro();
                // With neither parameter this is a fresh add form, and the controls keep their
                // markup defaults.
                if (Request["id"] == null && Request["add"] == null)
                {
                    return;
                }
                // With both parameters an existing record is used as a template, but the name is
                // read-only. The caption stays unchanged, so the click path inserts a new record.
                if (Request["id"] != null && Request["add"] != null)
                {
                    txtName.Enabled = false;
                    bid = ExHelper.ToInt32(Request["id"]);
                    bp = bagManager.GetModle(bid);
                }
                else
                {
                    // With only one parameter the caption becomes the update caption, which
                    // Button1_Click checks. With only add present, Request["id"] is null, so the
                    // click still inserts.
                    Button1.Text = "更新";
                    bid = ExHelper.ToInt32(Request["id"]);

                    bp = bagManager.GetModle(bid);
                }
                
                txtNum.Text=bp.BagNum;
                txtName.Text=bp.BagName;
                txtmPrice.Text=bp.MPrice.ToString();
                txtPrice.Text=bp.Price.ToString();
                txtBrand.Text=bp.Brand;
                txtFabrics.Text=bp.Fabrics;
                txtSeries.Text=bp.Series;
                txtBagModle.Text=bp.BagModle;
                txtSpecs.Text=bp.Specs;
                txtLiner.Text=bp.Liner;
                txtBagWeight.Text = bp.BagWeight;
                txtBagShow.Text=bp.BagShow;
                txtBagSay.Text=bp.BagSay;
                DropDownList2.SelectedValue = bp.Sex;
                DropDownList1.SelectedValue = bp.CID.ToString();
                DropDownList3.SelectedValue = bp.TID.ToString();

            }

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            BagPro bp = new BagPro();
            // An empty number box gets a generated number from FileHelper.proNum. A typed number
            // is kept as entered.
            bp.BagNum=txtNum.Text==""?FileHelper.proNum():txtNum.Text;
            bp.BagName=txtName.Text;
            bp.MPrice=ExHelper.ToDecimal(txtmPrice.Text);
            bp.Price = ExHelper.ToDecimal(txtPrice.Text);
            bp.Brand=txtBrand.Text;
            bp.Fabrics=txtFabrics.Text;
            bp.Series=txtSeries.Text;
            bp.BagModle=txtBagModle.Text;
            bp.Specs=txtSpecs.Text;
            bp.Liner=txtLiner.Text;
            bp.BagWeight = txtBagWeight.Text;
            bp.BagShow=txtBagShow.Text;
            bp.BagSay=txtBagSay.Text;
            bp.Sex = DropDownList2.SelectedValue;
            bp.CID = ExHelper.ToInt32(DropDownList1.SelectedValue);
            bp.TID = ExHelper.ToInt32(DropDownList3.SelectedValue);
            // Time, remark and admin id are fixed here rather than taken from the form.
            bp.PTime=DateTime.Now;
            bp.Remark="";
            bp.AdminID=1;
            
            int i = 0;
            // The update path needs both the update caption and an id on the query string. Every
            // other case inserts.
            if (Button1.Text == "更新" && Request["id"] != null)//update
            {
                bp.ID = ExHelper.ToInt32(Request["id"]);
                i = bagManager.UpdBagPro(bp);
                if (i > 0)
                    JSHelper.Alert("产品更新成功！是否更新产品图片！", "UpdBagImg.aspx?pID=" + Request["id"]);
                else
                    JSHelper.Alert("您操作有误，请登录后重试！");
            }
            else
            {
                // A positive return is passed as pID to the image page, so it is treated as the
                // new product's id. Zero or less shows the error alert.
                i = bagManager.AddBagPro(bp);
                if (i > 0)
                    this.Response.Redirect("AddBagImg.aspx?pID=" + i);
                else
                    JSHelper.Alert("您操作有误，请登录后重试！");
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("BagMana.aspx");
        }
    }
}
