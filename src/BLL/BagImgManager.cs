/*
 * Manages product image rows in BagImg, linked to their product by pID and ordered within it by
 * oID. It covers listing, single fetch, insert, delete, full update and a call that rewrites only
 * the order number.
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
    /// 商品图片管理
    /// </summary>
    public class BagImgManager
    {
        /// <summary>
        /// Returns an empty list when the product has no images.
        /// </summary>
        public List<BagImg> GetListBypID(int pid)
        {
            return SqlHelper.GetList<BagImg>("select * from BagImg where pID=@pID order by oID", new SqlParameter("@pID", pid));
        }

        public BagImg GetModle(int id)
        {
            return SqlHelper.GetModle<BagImg>("select * from BagImg where id=@id", new SqlParameter("@id", id));
        }

        /// <summary>
        /// 商品的图片，oid 不为 null 时只取该排序号的
        /// </summary>
        public List<BagImg> GetModleOne(int pid, int? oid)
        {
            // A null oid falls back to the full ordered list. Otherwise the rows are filtered to
            // that oID with no order by, and the result may hold several rows if they share the
            // number.
            if (oid == null)
                return GetListBypID(pid);
            return SqlHelper.GetList<BagImg>("select * from BagImg where pID=@pID and oID=@oID", new SqlParameter("@pID", pid), new SqlParameter("@oID", oid));
        }

        public int AddBagImg(BagImg img)
        {
            // Returns the new row's ID. Null properties are left out of the insert.
            return SqlHelper.Insert("BagImg", img);
        }

        public int DelBagImg(int id)
        {
            return SqlHelper.ExecuteNonQuery("delete BagImg where id=@id", new SqlParameter("@id", id));
        }

        public int UpdOID(int id, int oid)
        {
            return SqlHelper.ExecuteNonQuery("update BagImg set oID=@oID where id=@id", new SqlParameter("@oID", oid), new SqlParameter("@id", id));
        }

        public int UpdBagImg(BagImg img)
        {
            return SqlHelper.Update("BagImg", img);
        }
    }
}
