/*
 * Reads the BagColor lookup table: one color name by id, or every color ordered by id.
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
    /// 商品颜色
    /// </summary>
    public class BagColorManager
    {
        public string GetColorName(int id)
        {
            // Convert.ToString turns a missing row's null, or a DBNull name, into an empty string,
            // so callers get "" rather than null.
            return Convert.ToString(SqlHelper.ExecuteScalar("select colorName from BagColor where id=@id", new SqlParameter("@id", id)));
        }

        public List<BagColor> GetList()
        {
            return SqlHelper.GetList<BagColor>("select * from BagColor order by id");
        }
    }
}
