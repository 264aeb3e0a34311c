/*
 * Admin page for the images of one product, whose ID comes from the pID request value. Uploading
 * saves the full image, builds a 185x185 thumbnail from it, and stores both paths with a sort
 * number taken from DropDownList1. The delete link removes both files and the row. A row's edit
 * link stores its ID in ViewState and enables Button2, which then writes the new sort number.
 * GridView1 is rebound after each change.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bag.BLL;
namespace Bag.Web.Admin
{
    public partial class AddBagImg : System.Web.UI.Page
    {
        BagImgManager bagImgMananger = new BagImgManager();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Button2 stays disabled until an edit link has put an ID into ViewState.
                Button2.Enabled = false;//更改按钮设为不可用
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            Modle.BagImg bgImg = new Modle.BagImg();//对象实例
            if (FileUpload1.HasFile)
            {
                string newfileName="";
                string Mylink=FileHelper.UpLoadImg(FileUpload1, "pImg", 1, FileSizeType.MB, out newfileName);
                Label1.Text=newfileName;
                // A null path ends the handler before any row is written.
                if (Mylink == null)
                    return;

                bgImg.SImg = FileHelper.MakeThumb("/" + Mylink, "sImg", 185, 185, ThubMode.WH);//缩略图
                bgImg.PID = ExHelper.ToInt32(Request["pID"]);
                bgImg.BImg = Mylink;
                bgImg.OID = ExHelper.ToInt32(DropDownList1.SelectedValue);
                bagImgMananger.AddBagImg(bgImg);//添加到数据库
                GridView1.DataBind();
            }
            else
            {
                JSHelper.Alert("请选择图片！");
            }
        }

        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            int id = 0;
            if (((LinkButton)sender).CommandName == "Del")
            {
                id = Convert.ToInt32(((LinkButton)sender).CommandArgument);
            }
            Modle.BagImg b = bagImgMananger.GetModle(id);
            string simg = b.SImg;
            string bimg = b.BImg;
            // Files are deleted only when both paths are non-empty, but the row is deleted either
            // way.
            if (bimg != "" && simg != "")
            {
                FileHelper.DeleteFile("../" + bimg);//删除图片文件
                FileHelper.DeleteFile("../" + simg);//删除缩略图文件
                bagImgMananger.DelBagImg(id);
            }
            else
            {
                bagImgMananger.DelBagImg(id);
            }
            GridView1.DataBind();
        }

        protected void LinkButton2_Click(object sender, EventArgs e)
        {
            if (((LinkButton)sender).CommandName == "Upd")
            {
                int i = Convert.ToInt32(((LinkButton)sender).CommandArgument);
                this.ViewState["ID"] = i;
                // Cells[0] of the clicked link's row holds the sort number, which preselects the
                // drop-down for Button2.
                DropDownList1.SelectedValue = ((GridViewRow)((LinkButton)sender).Parent.Parent).Cells[0].Text;//排序号
            }
            if (this.ViewState["ID"] != null)
                Button2.Enabled = true;
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            // Button2 is enabled only after LinkButton2_Click has stored an ID here.
            int id = Convert.ToInt32(this.ViewState["ID"]);//获得ID
            int flag = bagImgMananger.UpdOID(id, ExHelper.ToInt32(DropDownList1.SelectedValue));
            if (flag > 0)
            {
                JSHelper.Alert("更新成功！");
                GridView1.DataBind();
            }
            else
            {
                JSHelper.Alert("您操作有误，请重新登录后重试！");
            }


        }

        protected void Button3_Click(object sender, EventArgs e)
        {
            // Goes back to the product edit page for the same pID in Add mode.
            Response.Redirect(string.Format("AddBag.aspx?id={0}&add={1}", Request["pID"], "Add"));
        }
    }
}
