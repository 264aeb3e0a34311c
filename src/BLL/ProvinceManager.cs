using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Bag.DAL;
using Bag.Modle;

namespace Bag.BLL
{
    /// <summary>
    /// 省
    /// </summary>
    public class ProvinceManager
    {
        public List<Province> GetList()
        {
            // Ordered by id. Global loads this once into Application at start.
            return SqlHelper.GetList<Province>("select * from Province order by id");
        }
    }
}
