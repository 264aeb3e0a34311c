/*
 * Reads every County row ordered by id. Global stores this list in Application state at start-up.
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
    /// 县
    /// </summary>
    public class CountyManager
    {
        public List<County> GetList()
        {
            return SqlHelper.GetList<County>("select * from County order by id");
        }
    }
}
