/*
 * Stores visitor messages in FeedBack: insert, fetch by id, and list with the highest id first.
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
    /// 留言
    /// </summary>
    public class FeedBackManager
    {
        public int AddFeedBack(FeedBack f)
        {
            // FTime gets the server's current time only when the caller left it null.
            f.FTime = f.FTime ?? DateTime.Now;
            return SqlHelper.Insert("FeedBack", f);
        }

        public FeedBack GetFeedBackByID(int id)
        {
            return SqlHelper.GetModle<FeedBack>("select * from FeedBack where id=@id", new SqlParameter("@id", id));
        }

        public List<FeedBack> GetList()
        {
            return SqlHelper.GetList<FeedBack>("select * from FeedBack order by id desc");
        }
    }
}
