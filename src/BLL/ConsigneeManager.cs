/*
 * Manages shipping addresses in Consignee, each tied to a user by userID. It returns per-user
 * lists as a DataTable or as entities, fetches one by id, and inserts. Updates are checked against
 * ownership; deletes go by id alone.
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
    /// 收货地址
    /// </summary>
    public class ConsigneeManager
    {
        public DataTable GetTableByUserID(int uid)
        {
            return SqlHelper.GetTable("select * from Consignee where userID=@uid order by id", new SqlParameter("@uid", uid));
        }

        public List<Consignee> GetListByUserID(int uid)
        {
            return SqlHelper.GetList<Consignee>("select * from Consignee where userID=@uid order by id", new SqlParameter("@uid", uid));
        }

        public Consignee GetModle(int id)
        {
            return SqlHelper.GetModle<Consignee>("select * from Consignee where id=@id", new SqlParameter("@id", id));
        }

        public int AddConsignee(Consignee c)
        {
            return SqlHelper.Insert("Consignee", c);
        }

        /// <summary>
        /// 更新地址，只更新属于 c.UserID 的地址
        /// </summary>
        public int UpdConsignee(Consignee c)
        {
            // c.ID must have a value, or .Value throws. The stored row, not the caller, decides
            // ownership.
            Consignee old = GetModle(c.ID.Value);
            // Example: user 5 submitting address 9 that belongs to user 7 gets 0 and nothing is
            // written. An unknown id also returns 0.
            return old == null || old.UserID != c.UserID ? 0 : SqlHelper.Update("Consignee", c);
        }

        public int DelConsignee(int id)
        {
            return SqlHelper.ExecuteNonQuery("delete Consignee where id=@id", new SqlParameter("@id", id));
        }
    }
}
