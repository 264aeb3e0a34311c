/*
 * Provides create, read, update and delete over the EmcLove table for the AddEmcLove admin page,
 * plus a bulk setter for the lover column.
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
    /// EmcLove 信息
    /// </summary>
    public class EmcLoveManager
    {
        public List<EmcLove> GetList()
        {
            return SqlHelper.GetList<EmcLove>("select * from EmcLove order by id");
        }

        public EmcLove GetModle(int id)
        {
            return SqlHelper.GetModle<EmcLove>("select * from EmcLove where id=@id", new SqlParameter("@id", id));
        }

        public int AddEmcLove(EmcLove e)
        {
            return SqlHelper.Insert("EmcLove", e);
        }

        public int UpdEmcLove(EmcLove e)
        {
            // Matches on e.ID and writes only non-null properties, so a null Lover keeps its
            // stored value.
            return SqlHelper.Update("EmcLove", e);
        }

        public int DelInfo(int id)
        {
            return SqlHelper.ExecuteNonQuery("delete EmcLove where id=@id", new SqlParameter("@id", id));
        }

        /// <summary>
        /// 把每一行的 Lover 设为 n
        /// </summary>
        public int SetLover(int n)
        {
            // There is no where clause, so every row gets the same value and the return equals the
            // table's row count.
            return SqlHelper.ExecuteNonQuery("update EmcLove set lover=@n", new SqlParameter("@n", n));
        }
    }
}
