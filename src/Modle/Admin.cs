/*
 * Holds an admin account row. ID is nullable so SqlHelper can leave it out of inserts.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// 管理员
    /// </summary>
    [Serializable]
    public class Admin
    {
        public int? ID { get; set; }
        public string AdminName { get; set; }
        public string AdminPwd { get; set; }
    }
}
