/*
 * Serves the bags table for shop and admin pages. It fetches single products, counts and pages
 * with an optional SQL filter, and builds hot, search and by-type lists. It also inserts, updates
 * and deletes, clearing a product's image rows before the product itself.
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
    /// 商品管理
    /// </summary>
    public class BagManager
    {
        public BagPro GetModle(int id)
        {
            return SqlHelper.GetModle<BagPro>("select * from bags where id=@id", new SqlParameter("@id", id));
        }

        public int GetCount(string where)
        {
            // An empty or null where becomes 1=1, so the count covers every row; otherwise the
            // text is used as the filter.
            return Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from bags where " + (string.IsNullOrEmpty(where) ? "1=1" : where)));
        }

        /// <summary>
        /// 一页商品，新的在前
        /// </summary>
        public List<BagPro> GetPage(int pageIndex, int pageSize, string where)
        {
            // pageIndex starts at 1. Page 2 of size 10 returns the 11th to 20th rows counted from
            // the highest id down.
            return SqlHelper.GetPage<BagPro>("bags", pageIndex, pageSize, where);
        }

        /// <summary>
        /// n 个热销商品
        /// </summary>
        public List<BagPro> GetListRx(int n)
        {
            // Takes only rows whose usage equals '是', at most n of them, newest id first.
            return SqlHelper.GetList<BagPro>("select top (@n) * from bags where usage='是' order by id desc", new SqlParameter("@n", n));
        }

        /// <summary>
        /// 按名称搜索
        /// </summary>
        public List<BagPro> GetListShearch(string keyword)
        {
            // The keyword is wrapped in % on both sides, so "bag" matches any name containing it.
            // An empty or null keyword gives "%%" and matches every non-null name.
            return SqlHelper.GetList<BagPro>("select * from bags where bagName like @key order by id desc", new SqlParameter("@key", "%" + keyword + "%"));
        }

        public List<BagPro> GetListByTypeID(int tid)
        {
            return SqlHelper.GetList<BagPro>("select * from bags where tID=@tID order by id desc", new SqlParameter("@tID", tid));
        }

        public int AddBagPro(BagPro bp)
        {
            return SqlHelper.Insert("bags", bp);
        }

        public int UpdBagPro(BagPro bp)
        {
            return SqlHelper.Update("bags", bp);
        }

        /// <summary>
        /// 删除商品及其图片记录
        /// </summary>
        public int DelBagPro(int id)
        {
            // Image rows go first so none is left pointing at the deleted product. The two deletes
            // are separate calls, and only the bags row count is returned.
            SqlHelper.ExecuteNonQuery("delete BagImg where pID=@id", new SqlParameter("@id", id));
            return SqlHelper.ExecuteNonQuery("delete bags where id=@id", new SqlParameter("@id", id));
        }

        public int UpdBgaPro(string sql)
        {
            // Runs the given SQL text as is and returns the affected row count.
            return SqlHelper.ExecuteNonQuery(sql);
        }
    }
}
