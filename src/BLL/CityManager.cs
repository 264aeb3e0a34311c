/*
 * Reads every City row ordered by id. Global stores this list in Application state at start-up.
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
    /// 市
    /// </summary>
    public class CityManager
    {
        public List<City> GetList()
        {
            return SqlHelper.GetList<City>("select * from City order by id");
        }
    }
}
