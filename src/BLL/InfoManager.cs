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
            cb(SqlHelper.ExecuteNonQuery("update Info set title=@title, content=@content where id=@id",
                new SqlParameter("@title", info.Title), new SqlParameter("@content", info.Content), new SqlParameter("@id", info.ID)) > 0);
        }
    }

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

    /// <summary>
    /// 留言
    /// </summary>
    public class FeedBackManager
    {
        public int AddFeedBack(FeedBack f)
        {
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
            return SqlHelper.ExecuteNonQuery("update EmcLove set lover=@n", new SqlParameter("@n", n));
        }
    }

    /// <summary>
    /// 省、市、县
    /// </summary>
    public class ProvinceManager
    {
        public List<Province> GetList()
        {
            return SqlHelper.GetList<Province>("select * from Province order by id");
        }
    }

    public class CityManager
    {
        public List<City> GetList()
        {
            return SqlHelper.GetList<City>("select * from City order by id");
        }
    }

    public class CountyManager
    {
        public List<County> GetList()
        {
            return SqlHelper.GetList<County>("select * from County order by id");
        }
    }
}
