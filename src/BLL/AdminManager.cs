/*
 * Gives access to admin accounts in the Admin table: a login lookup that hands the matching row,
 * or null, to a callback, and a password change by id.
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
    /// 管理员
    /// </summary>
    public class AdminManager
    {
        /// <summary>
        /// 以用户名和密码相符的管理员（或 null）回调
        /// </summary>
        public void LoginAdmin(Admin admin, Action<Admin> callback)
        {
            callback(SqlHelper.GetModle<Admin>("select * from Admin where adminName=@name and adminPwd=@pwd",
                new SqlParameter("@name", admin.AdminName), new SqlParameter("@pwd", admin.AdminPwd)));
        }

        public int UpdAdmin(Admin admin)
        {
            // Only adminPwd is written. Returns the affected row count, which is 0 when no row has
            // that ID.
            return SqlHelper.ExecuteNonQuery("update Admin set adminPwd=@pwd where id=@id", new SqlParameter("@pwd", admin.AdminPwd), new SqlParameter("@id", admin.ID));
        }
    }
}
