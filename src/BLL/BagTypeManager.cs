/*
 * Reads product types from BagType, with optional filter and sort text, and looks up one type name
 * by id.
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
    /// 商品类型
    /// </summary>
    public class BagTypeManager
    {
        /// <summary>
        /// where 为空时取全部，orderBy 为排序列
        /// </summary>
        public List<BagType> GetList(string where, string orderBy)
        {
            // Each clause is added only when non-empty. GetList("point>0", "orderID") runs select
            // * from BagType where point>0 order by orderID, and GetList(null, null) returns every
            // row with no order by.
            return SqlHelper.GetList<BagType>("select * from BagType" + (string.IsNullOrEmpty(where) ? "" : " where " + where)
                + (string.IsNullOrEmpty(orderBy) ? "" : " order by " + orderBy));
        }

        public string GetTypeName(int id)
        {
            // Convert.ToString gives "" rather than null when no row has that id.
            return Convert.ToString(SqlHelper.ExecuteScalar("select typeName from BagType where id=@id", new SqlParameter("@id", id)));
        }
    }
}
