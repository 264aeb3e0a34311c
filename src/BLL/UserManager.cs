/*
 * Handles member accounts in users, looked up by email. It covers registration, login for verified
 * members only, update, and reading the pending verification code.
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
    /// 会员管理，登录名为邮箱
    /// </summary>
    public class UserManager
    {
        public User GetModleByEmail(string email)
        {
            return SqlHelper.GetModle<User>("select * from users where email=@email", new SqlParameter("@email", email));
        }

        /// <summary>
        /// Runs the same email query as GetModleByEmail; the argument is an email.
        /// </summary>
        public User GetUserByName(string email)
        {
            return GetModleByEmail(email);
        }

        public int AddUser(User u)
        {
            return SqlHelper.Insert("users", u);
        }

        /// <summary>
        /// 邮箱和密码相符且已验证的会员，否则 null
        /// </summary>
        public User LoginUser(User u)
        {
            // A member whose validate column still holds a code cannot log in, because the code
            // must be empty or null. A wrong email or password also returns null.
            return SqlHelper.GetModle<User>("select * from users where email=@email and userPwd=@pwd and (validate='' or validate is null)",
                new SqlParameter("@email", u.Email), new SqlParameter("@pwd", u.UserPwd));
        }

        public User GetUser(int id)
        {
            return SqlHelper.GetModle<User>("select * from users where id=@id", new SqlParameter("@id", id));
        }

        public int UpdUser(User u)
        {
            return SqlHelper.Update("users", u);
        }

        /// <summary>
        /// 邮箱对应的验证码，没有该邮箱时为 null
        /// </summary>
        public string GetGuidByEmail(string email)
        {
            // ExecuteScalar gives null when no row matches and DBNull when validate is null.
            object guid = SqlHelper.ExecuteScalar("select validate from users where email=@email", new SqlParameter("@email", email));
            // Both cases map to null, so null means either no such email or nothing pending. An
            // empty stored code comes back as "".
            return guid == null || guid == DBNull.Value ? null : guid.ToString();
        }

        public int UpdValidate(string sql)
        {
            // Runs caller-built SQL and returns the affected row count.
            return SqlHelper.ExecuteNonQuery(sql);
        }
    }
}
