/*
 * Replaces the picture of one bag image record. A grid row's link stores the record id in
 * ViewState and preselects DropDownList1 from that row. The upload button then saves the new file,
 * deletes the old large and small images, builds a new 185 by 185 thumbnail, writes the record
 * back and rebinds the grid. The edit panel con stays hidden until a row link is clicked.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Bag.Modle;
using Bag.BLL;

namespace Bag.Web.Admin
{
    public class UpdBagImg : System.Web.UI.Page
    {
        protected HtmlGenericControl con;
        protected DropDownList DropDownList1;
        protected FileUpload FileUpload1;
        protected Label Label1;
        protected Button Button1;
        protected GridView GridView1;
        protected ObjectDataSource ObjectDataSource1;
        protected Button Button2;
        protected Button Button3;

        // 实例化数据层对象。
        BagImgManager bagImgManager = new BagImgManager();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // 隐藏修改栏
                con.Visible = false;
            }
        }

        protected void LinkButton2_Click(object sender, EventArgs e)
        {

            // 显示修改栏。
            con.Visible = true;

             // Only the "Get" command fills the edit panel; the id saved below is what
             // Button1_Click reads on a later postback.
             if (((LinkButton)sender).CommandName == "Get")
            {
                // 获取修改图片id
                int id = Convert.ToInt32(((LinkButton)sender).CommandArgument);
   
                //把图片id存入 viewstate中 修改时用到
                ViewState["ID"] = id;
                // The row is reached as the link's parent cell's parent, and the text of cell 1
                // must match an item value in DropDownList1.
                DropDownList1.SelectedValue = ((GridViewRow)((LinkButton)sender).Parent.Parent).Cells[1].Text;
        
            }
           
        }

        protected void Button1_Click(object sender, EventArgs e)
        {

            if (FileUpload1.HasFile)
            {

                // 获取存入ViewState的图片id。
                int id = ExHelper.ToInt32(ViewState["ID"]);
                // 取出图片的Modle对象 得到类中字段信息用于填入到数据库
                BagImg bag = bagImgManager.GetModle(id);
                // 修改前原图片路径
                string imgSimg = bag.SImg;
                string imgBimg = bag.BImg;
                
                bag.ID = id;
                bag.OID = ExHelper.ToInt32(DropDownList1.SelectedValue);

                string msg = "";
                string newBimg = FileHelper.UpLoadImg(FileUpload1, "pImg", 1, FileSizeType.MB, out msg);
                Label1.Text = msg;
                // A null path means UpLoadImg rejected the file; Label1 already shows the reason
                // and the record is left unchanged.
                if (newBimg == null)
                    return;
                // 新图片上传成功后再删除原图片
                if ((imgBimg != "") && (imgSimg != ""))
                {
                    // The old files are removed only after the new one is saved, and only when
                    // both stored paths are non-empty. The paths are relative to the site root, so
                    // "../" maps them from this Admin folder.
                    FileHelper.DeleteFile("../" + imgBimg);
                    FileHelper.DeleteFile("../" + imgSimg);

                }
                imgBimg = newBimg;
                // The thumbnail keeps the uploaded file's name in the sImg folder; WH mode
                // stretches the image to exactly 185 by 185 without cropping.
                bag.SImg = FileHelper.MakeThumb("/" + imgBimg, "sImg", 185, 185, ThubMode.WH);
                bag.BImg = imgBimg;
                bagImgManager.UpdBagImg(bag);
                GridView1.DataBind();
            }
            else
            {
                JSHelper.Alert("请选择图片！");
            }
        }


        //取消修改。
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("BagMana.aspx");
        }

        //添加图片。
        protected void Button3_Click(object sender, EventArgs e)
        {
            Response.Redirect("AddBagImg.aspx?pId=" + Request["pID"]);
        }

    }
}
