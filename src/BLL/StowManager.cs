/*
 * Manages favorites in the stow table: insert, count with a caller filter and its parameters, page
 * with the highest id first, and delete by id.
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
    /// 收藏
    /// </summary>
    public class StowManager
    {
        public int AddStow(Stow s)
        {
            return SqlHelper.Insert("stow", s);
        }

        public int GetCount(string where, params SqlParameter[] parms)
        {
            // where must be a non-empty condition, since it is appended after "where" with no 1=1
            // fallback. parms supply the values it names.
            return Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from stow where " + where, parms));
        }

        public List<Stow> GetPage(int pageIndex, int pageSize, string where)
        {
            return SqlHelper.GetPage<Stow>("stow", pageIndex, pageSize, where);
        }

        public int DelStow(int id)
        {
            return SqlHelper.ExecuteNonQuery("delete stow where id=@id", new SqlParameter("@id", id));
        }
    }
}
