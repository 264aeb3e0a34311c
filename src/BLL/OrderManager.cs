/*
 * Reads and writes orders in the [Order] table, bracketed because Order is a SQL keyword, together
 * with their OrderList detail rows. Some methods take caller-built SQL; others fetch or update by
 * id. Submission writes the order and its lines as one transaction.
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
    /// 订单管理
    /// </summary>
    public class OrderManager
    {
        public DataTable GetTable(string sql)
        {
            return SqlHelper.GetTable(sql);
        }

        public List<Order> GetList(string sql)
        {
            return SqlHelper.GetList<Order>(sql);
        }

        public Order GetModle(int id)
        {
            return SqlHelper.GetModle<Order>("select * from [Order] where id=@id", new SqlParameter("@id", id));
        }

        public int UpdOrder(Order o)
        {
            return SqlHelper.Update("[Order]", o);
        }

        /// <summary>
        /// 在一个事务中写入订单及其明细，返回订单 id，失败返回 0
        /// </summary>
        public int SubmitOrder(Order order, List<OrderList> lines)
        {
            return SqlHelper.InTransaction(tran =>
            {
                // Every insert shares tran, so the order and all its lines are committed together.
                // If any insert throws, all are rolled back and InTransaction returns 0 instead of
                // this id.
                int id = SqlHelper.Insert("[Order]", order, tran);
                foreach (OrderList line in lines)
                    SqlHelper.Insert("OrderList", line, tran);
                return id;
            });
        }

        public int DelOrderBySql(string sql)
        {
            // Runs caller-built SQL and returns the affected row count.
            return SqlHelper.ExecuteNonQuery(sql);
        }

        public bool UpdOrderBySql(string sql)
        {
            // True when at least one row was affected.
            return SqlHelper.ExecuteNonQuery(sql) > 0;
        }
    }
}
