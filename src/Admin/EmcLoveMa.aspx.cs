/*
 * Admin grid actions for EmcLove records. LinkButton1 deletes the row named by its
 * CommandArgument, and LinkButton2 opens the edit page for it. Button1 passes a number to
 * SetLover. Both change handlers rebind GridView1 afterwards.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.BLL;

namespace Bag.Web.Admin
{
    public partial class EmcLoveMa : System.Web.UI.Page
    {
        private EmcLoveManager emcMa = new EmcLoveManager();
        protected void Page_Load(object sender, EventArgs e)
        {
           

        }
        #region 删除及更新状态按钮
        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            //删除功能
            if (((LinkButton)sender).CommandName == "Del")
            {
                int id = Convert.ToInt32(((LinkButton)sender).CommandArgument);
                emcMa.DelInfo(id);
            }

   
            // Rebinding re-runs the grid's data source, so the deleted row disappears.
            GridView1.DataBind(); 
        }

        protected void LinkButton2_Click(object sender, EventArgs e)
        {
            if (((LinkButton)sender).CommandName == "Upd")
            {
                Response.Redirect("AddEmcLove.aspx?id=" + ((LinkButton)sender).CommandArgument);
            }
        }
        #endregion

        protected void Button1_Click(object sender, EventArgs e)
        {
            // An empty box falls back to 1000. Otherwise the trimmed text must parse as an int, or
            // Convert.ToInt32 throws.
            if (TextBox1.Text == null || TextBox1.Text == "")
            {
                emcMa.SetLover(1000);
            }
            else
            {
                int temp = Convert.ToInt32(TextBox1.Text.Trim());
                emcMa.SetLover(temp);
            
            }
            GridView1.DataBind();
        }
        
    }
}
