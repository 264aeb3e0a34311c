/*
 * Admin product list with search, paging and per-row actions. BindMethod loads one page from
 * BagManager.GetPage, using AspNetPager1's page index and size and the filter in ViewState["sql"],
 * which is null until Button1 builds a search. Most action handlers end by calling BindMethod
 * again. Edit, add, detail and image links redirect to other admin pages with the row's ID. Delete
 * refuses when orders exist for the product; otherwise it removes the image files and then the
 * product. The grid gets its type and colour names from GetTypeName and GetColorName.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bag.Modle;
using System.Collections.Generic;
using Bag.BLL;

namespace Bag.Web.Admin
{
    public partial class BagMana : System.Web.UI.Page
    {
        BagManager bagManager = new BagManager();
        BagImgManager bagImgManager = new BagImgManager();
        BagTypeManager bagTypeManager = new BagTypeManager();
        BagColorManager bagColorManager = new BagColorManager();
        OrderListManager orderlistManager = new OrderListManager();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Counts all products so the pager knows how many pages to show before any search.
                this.AspNetPager1.RecordCount = bagManager.GetCount("1=1");
                BindMethod();
            }
        }
        private void BindMethod()
        {
            GridView1.DataSource = bagManager.GetPage(AspNetPager1.CurrentPageIndex, AspNetPager1.PageSize, (string)ViewState["sql"]);
            GridView1.DataBind();
        }

        protected void LinkButton4_Click(object sender, EventArgs e)
        {
            if (((LinkButton)sender).CommandName == "Add")
            {
                int pId = Convert.ToInt32(((LinkButton)sender).CommandArgument);
                Response.Redirect(string.Format("AddBag.aspx?id={0}&add={1}", pId, "Add"));//添加商品
            }
        }
        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            if (((LinkButton)sender).CommandName == "Upd")
            {
                int pId = Convert.ToInt32(((LinkButton)sender).CommandArgument);
                Response.Redirect("AddBag.aspx?id=" + pId);
            }
        }
        protected void LinkButton2_Click(object sender, EventArgs e)
        {
            if (((LinkButton)sender).CommandName == "Del")
            {
                int pId = Convert.ToInt32(((LinkButton)sender).CommandArgument);

                //判断是否有此产品的订单，如果有给出说明
                int orderCount = orderlistManager.ExitOrderList(pId);
                // A product that appears in any order list is kept, and deleting it is refused
                // with an alert.
                if (orderCount > 0)
                {
                    JSHelper.Alert("提示:\t\t\n不能删除此产品，删除会删除产品对应的订单！");
                }
                else
                {
                    List<BagImg> bml = bagImgManager.GetListBypID(pId);
                    foreach (BagImg b in bml)
                    {
                        string simg = b.SImg;
                        string bimg = b.BImg;
                        // The loop deletes image files only, and only for images whose two paths
                        // are both non-empty; it deletes no image rows.
                        if (bimg != "" && simg != "")
                        {
                            FileHelper.DeleteFile("../" + bimg);
                            FileHelper.DeleteFile("../" + simg);
                        }
                    }
                    bagManager.DelBagPro(pId);
                }

            }
            BindMethod();
        }
        protected void LinkButton3_Click(object sender, EventArgs e)
        {
            if (((LinkButton)sender).CommandName == "Detail")//产品详细配置

            {
                int id = Convert.ToInt32(((LinkButton)sender).CommandArgument);
                Response.Redirect("bagDetail.aspx?id=" + id);
            }
        }
        protected void LinkButton5_Click(object sender, EventArgs e)
        {
            if (((LinkButton)sender).CommandName == "UpdImg")
            {
                int id = Convert.ToInt32(((LinkButton)sender).CommandArgument);
                Response.Redirect("UpdBagImg.aspx?pID=" + id);
            }
        }
        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowIndex != -1)
            {
                // Header and footer rows have RowIndex -1 and are skipped. Data rows get a running
                // number across pages: on page 3 with PageSize 10, row 0 shows 21.
                int s = (AspNetPager1.CurrentPageIndex - 1) * AspNetPager1.PageSize + e.Row.RowIndex + 1;
                e.Row.Cells[0].Text = s.ToString();
            }
        }

        //类型名称
        public string GetTypeName(int id)
        {
            return bagTypeManager.GetTypeName(id);
        }
        //颜色名称
        public string GetColorName(int id)
        {
            return bagColorManager.GetColorName(id);
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Builds the filter from type, sex and name with single quotes doubled. The "%" value
            // of the inserted 全部 item makes its like test match any value.
            string sql = string.Format(" tID like '{0}' and sex like '{1}' and bagName like '%{2}%'", DropDownList1.SelectedValue.Replace("'", "''"), DropDownList2.SelectedValue.Replace("'", "''"), TextBox3.Text.Trim().Replace("'", "''"));
            this.ViewState["sql"] = sql;
            AspNetPager1.RecordCount = bagManager.GetCount(sql);
            // Goes back to page one because the new filter may give fewer pages than the current
            // index.
            AspNetPager1.CurrentPageIndex = 1;
            BindMethod();
        }

        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking 全部 reloads the paged list. Any other type binds every product of that type
            // without paging, and the pager is left unchanged.
            if (DropDownList1.SelectedItem.Text == "全部")
            {
                BindMethod();
            }
            else
            {
                int tID = ExHelper.ToInt32(DropDownList1.SelectedValue);
                GridView1.DataSource = bagManager.GetListByTypeID(tID);
                GridView1.DataBind();
            }
        }

        protected void DropDownList1_DataBound(object sender, EventArgs e)
        {
            // This runs after the type list binds, so the 全部 entry always ends up first.
            DropDownList1.Items.Insert(0, new ListItem("全部", "%"));
        }

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // This only moves the grid's own page index; nothing is rebound here.
            GridView1.PageIndex = e.NewPageIndex;
        }

        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindMethod();
        }

        protected void LinkButton6_Click(object sender, EventArgs e)
        {
            if (((LinkButton)sender).CommandName == "RX")
            {
                int pid = Convert.ToInt32(((LinkButton)sender).CommandArgument);
                // The link text shows the current usage flag, and a click writes the opposite
                // value: 是 becomes 否, and anything else becomes 是.
                if (((LinkButton)sender).Text.Trim() == "是")
                {
                    bagManager.UpdBgaPro(string.Format("update bags set usage='否' where id={0}", pid));
                }
                else
                {
                    bagManager.UpdBgaPro(string.Format("update bags set usage='是' where id={0}", pid));
                }
            }
            BindMethod();
        }
    }
}
