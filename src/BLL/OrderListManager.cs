/*
 * Counts OrderList rows that reference a product, so callers can tell whether it appears in any
 * order. 0 means none.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Bag.DAL;
using Bag.Modle;

namespace Bag.BLL
{
    /// <summary>
    /// 订单明细
    /// </summary>
    public class OrderListManager
    {
        /// <summary>
        /// 含有该商品的订单明细数
        /// </summary>
        public int ExitOrderList(int pid)
        {
            return Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from OrderList where pID=@pID", new SqlParameter("@pID", pid)));
        }
    }
}
