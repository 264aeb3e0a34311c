/*
 * Admin order search page. Page_Load fills the state filter from OrderStateManager plus a
 * placeholder with ID 0, then binds the grid and the tab counts. GVBind builds a SQL filter from
 * the search controls on every call, so search, paging and tab clicks all re-apply the current
 * filter. ltBind counts orders per state for the tab captions. Row buttons and batch delete change
 * orders through OrderManager with SQL text. They then call GVBind and ltBind so that grid and
 * counts stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.BLL;
using Bag.Modle;

namespace Bag.Web.Admin
{
    public partial class SelOrder : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

                List<OrderState> list = new OrderStateManager().GetList(null);
                // The placeholder gives a no-filter choice. GVBind skips the state clause when
                // SelectedValue is "0".
                OrderState os = new OrderState();
                os.ID = 0;
                os.StateName = "未选择";
                list.Add(os);


                // Sorting by ID puts the placeholder, ID 0, ahead of any state with a positive ID.
                var filterResult = 
                    from o in list
                    orderby o.ID
                    select o;

                ddlOrderState.DataSource =filterResult;
                ddlOrderState.DataBind();
                GVBind();
                ltBind();
            }
        }

        //绑定GridView数据
        private void GVBind()
        {
            // "where 1=1" lets each optional condition below be appended with a leading " and ".
            string sql = @"select * from [Order] where 1=1";

            //根据查询要求拼接sql语句
            if (tbUserName.Text.Trim() != "")
            {
                // Single quotes are doubled so that the typed text stays inside the SQL string
                // literal. The match is a substring match.
                sql += " and userName like '%" + tbUserName.Text.Trim().Replace("'", "''") + "%'";
            }
            if (tbConName.Text.Trim() != "")
            {
                sql += " and conName='" + tbConName.Text.Trim().Replace("'", "''") + "'";
            }
            if (tbStartTime.Text.Trim()!="")
            {
                // The typed date goes through ExHelper.ToDateTime and is re-formatted into a fixed
                // yyyy-MM-dd HH:mm:ss literal. Both bounds are exclusive.
                sql += " and OrderTime >" + string.Format("'{0:yyyy-MM-dd HH:mm:ss}'", ExHelper.ToDateTime(tbStartTime.Text));
            }
            if (tbEndTime.Text.Trim() != "")
            {
                sql += " and OrderTime <" + string.Format("'{0:yyyy-MM-dd HH:mm:ss}'", ExHelper.ToDateTime(tbEndTime.Text));
            }
            if (tbOrderNum.Text.Trim() != "")
            {
                sql += " and orderNum like '%" + tbOrderNum.Text.Trim().Replace("'", "''") + "%'";
            }
            if (ddlOrderState.SelectedValue != "0")
            {
                // The chosen state's display text is matched against both status columns, because
                // payment and delivery states are stored in separate columns.
                sql += " and (PayStatus='" + ddlOrderState.SelectedItem.Text + "' or DelStatus='" + ddlOrderState.SelectedItem.Text + "')";
            }
            // This list uses the placeholder text itself as its value, not "0".
            if (ddlPayment.SelectedValue != "未选择")
            {
                sql += " and Payment='" + ddlPayment.SelectedValue + "'";
            }
            // The page size is taken from ddlPager before binding, so each rebind uses the current
            // choice.
            GridView1.PageSize = Convert.ToInt32(ddlPager.SelectedValue);
            GridView1.DataSource = new OrderManager().GetTable(sql +" order by ordertime desc");
            GridView1.DataBind();

        }

        //绑定订单tab各种状态总数
        private void ltBind()
        {
            // Counts come from the whole table, not the filtered query, so the tab numbers ignore
            // the search controls.
            DataTable dt = new OrderManager().GetTable("select * from [Order] order by ordertime desc");

            ltOrderState0.Text = dt.Rows.Count.ToString();
            DataView dv=dt.DefaultView;
            // Each RowFilter replaces the previous one on the same view. A row counts once even
            // when both columns hold the state.
            dv.RowFilter="PayStatus='未支付' or DelStatus='未支付'";
            ltOrderState1.Text =dv.ToTable().Rows.Count.ToString();
            dv.RowFilter = "PayStatus='已支付' or DelStatus='已支付'";
            ltOrderState2.Text = dv.ToTable().Rows.Count.ToString();
            dv.RowFilter = "PayStatus='配货中' or DelStatus='配货中'";
            ltOrderState3.Text = dv.ToTable().Rows.Count.ToString();
            dv.RowFilter = "PayStatus='已发货' or DelStatus='已发货'";
            ltOrderState4.Text = dv.ToTable().Rows.Count.ToString();
            dv.RowFilter = "PayStatus='已完成' or DelStatus='已完成'";
            ltOrderState5.Text = dv.ToTable().Rows.Count.ToString();
            dv.RowFilter = "PayStatus='申请退款' or DelStatus='申请退款'";
            ltOrderState6.Text = dv.ToTable().Rows.Count.ToString();
            dv.RowFilter = "PayStatus='已退款' or DelStatus='已退款'";
            ltOrderState7.Text = dv.ToTable().Rows.Count.ToString();
        }

        //查询条件确定按钮
        protected void Button1_Click(object sender, EventArgs e)
        {
            GVBind();
        }

        //gridview分页
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The grid is bound in code, so the handler must set PageIndex itself before
            // rebinding.
            GridView1.PageIndex = e.NewPageIndex;
            GVBind();
        }

        //订单的状态(tab)按钮点击
        protected void btOrderState_Click(object sender, EventArgs e)
        {
            // The last character of the button ID becomes the state value, so btOrderState2
            // selects "2". SelectedValue must match an existing item value.
            ddlOrderState.SelectedValue=((Button)sender).ID.Substring(((Button)sender).ID.Length-1);
            GVBind();
        }

        //批量删除
        protected void lbSelect_Click(object sender, EventArgs e)
        {
            string ids = "";       
            // Checked rows add their DataKeys value to a comma list such as "12,15,". The trailing
            // comma is cut before the IN clause is built.
            foreach (GridViewRow row in GridView1.Rows)
            {
                //如果被选中
                if (((CheckBox)row.FindControl("CheckBox1")).Checked)
                {
                    ids += GridView1.DataKeys[row.RowIndex].Value + ",";
                }
            }
            if (ids.Trim() != "")
            {
                ids = ids.Substring(0, ids.Length - 1);
                // A positive affected-row count counts as success.
                if (new OrderManager().DelOrderBySql(string.Format("delete [order] where id in ({0})", ids)) > 0)
                {
                    JSHelper.Alert("删除成功！");
                    GVBind();
                    ltBind();
                }
                else
                {
                    JSHelper.Alert("删除失败！请稍后再试！");
                }
            }
        }
        //查看订单
        protected void btck_Click(object sender, EventArgs e)
        {
            // CommandArgument is converted to an int before it goes into the redirect.
            this.Response.Redirect("OrderInfo.aspx?id="+Convert.ToInt32(((Button)sender).CommandArgument));
        }
        //发货
        protected void btfh_Click(object sender, EventArgs e)
        {
            // Each status button writes one fixed state for the row's id, then refreshes the grid
            // and the counts.
            if (new OrderManager().UpdOrderBySql(string.Format("update [order] set DelStatus='已发货' where id={0}",((Button)sender).CommandArgument)))
            {
                JSHelper.Alert("已更改订单状态为已发货！");
                GVBind();
                ltBind();
            }
            else
            {
                JSHelper.Alert("更改失败！请稍后再试！");
            }
        }
        //配货
        protected void btph_Click(object sender, EventArgs e)
        {
            if (new OrderManager().UpdOrderBySql(string.Format("update [order] set DelStatus='配货中' where id={0}", ((Button)sender).CommandArgument)))
            {
                JSHelper.Alert("已更改订单状态为配货中！");
                GVBind();
                ltBind();
            }
            else
            {
                JSHelper.Alert("更改失败！请稍后再试！");
            }
        }
        //确认支付
        protected void btqr_Click(object sender, EventArgs e)
        {
            // Confirming payment writes PayStatus rather than DelStatus, which is why the filters
            // check both columns.
            if (new OrderManager().UpdOrderBySql(string.Format("update [order] set PayStatus='已支付' where id={0}", ((Button)sender).CommandArgument)))
            {
                JSHelper.Alert("已更改订单状态为已支付！");
                GVBind();
                ltBind();
            }
            else
            {
                JSHelper.Alert("更改失败！请稍后再试！");
            }
        }
        //交易完成
        protected void btjy_Click(object sender, EventArgs e)
        {
            if (new OrderManager().UpdOrderBySql(string.Format("update [order] set DelStatus='已完成' where id={0}", ((Button)sender).CommandArgument)))
            {
                JSHelper.Alert("已更改订单状态为已完成！");
                GVBind();
                ltBind();
            }
            else
            {
                JSHelper.Alert("更改失败！请稍后再试！");
            }
        }
    }
}
