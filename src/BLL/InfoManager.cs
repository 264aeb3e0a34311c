/*
 * Reads articles in Info by type or by id. It saves through an update that reports success to a
 * CollBack delegate instead of returning a value.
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
    /// 文章
    /// </summary>
    public class InfoManager
    {
        /// <summary>
        /// Receives true when the update changed at least one row.
        /// </summary>
        public delegate void CollBack(bool b);

        public List<Info> GetInfoByTypeId(int typeId)
        {
            return SqlHelper.GetList<Info>("select * from Info where typeID=@typeID order by id", new SqlParameter("@typeID", typeId));
        }

        public Info GetInfoById(int id)
        {
            return SqlHelper.GetModle<Info>("select * from Info where id=@id", new SqlParameter("@id", id));
        }

        /// <summary>
        /// 保存标题和内容，以是否成功回调
        /// </summary>
        public void Update(Info info, CollBack cb)
        {
            // Only title and content are written; typeID is untouched. An id with no row yields
            // false.
            cb(SqlHelper.ExecuteNonQuery("update Info set title=@title, content=@content where id=@id",
                new SqlParameter("@title", info.Title), new SqlParameter("@content", info.Content), new SqlParameter("@id", info.ID)) > 0);
        }
    }
}
