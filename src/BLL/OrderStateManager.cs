using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Bag.DAL;
using Bag.Modle;

namespace Bag.BLL
{
    /// <summary>
    /// 订单状态
    /// </summary>
    public class OrderStateManager
    {
        /// <summary>
        /// Lists order states in id order. A non-empty where is appended after "where"; an empty or
        /// null one returns all rows.
        /// </summary>
        public List<OrderState> GetList(string where)
        {
            return SqlHelper.GetList<OrderState>("select * from OrderState" + (string.IsNullOrEmpty(where) ? "" : " where " + where) + " order by id");
        }
    }
}
