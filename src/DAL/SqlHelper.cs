/*
 * Acts as the data-access layer for every manager. It runs T-SQL with SqlParameter values and maps
 * result rows onto entity classes by matching column names to property names. Each call opens and
 * disposes its own connection through Execute, unless a transaction is passed; then the
 * transaction's connection is reused and left open. Insert and Update build their column lists
 * from non-null properties only, so null means "leave out", not "write NULL". GetList, GetModle
 * and GetPage all read through GetTable.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Bag.DAL
{
    /// <summary>
    /// 数据访问帮助类：执行 T-SQL，值用 SqlParameter 传入，连接和命令由数据库（SQL Server 替身）提供
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>
        /// Read from the BagShop connection string on every access. A missing entry makes the
        /// indexer return null, so .ConnectionString throws.
        /// </summary>
        private static string ConnString
        {
            get { return ConfigurationManager.ConnectionStrings["BagShop"].ConnectionString; }
        }

        /// <summary>
        /// When tran is null, a fresh connection is opened and disposed in finally, even if run
        /// throws. When a transaction is given, its connection is borrowed and not disposed,
        /// because later commands and the commit still need it.
        /// </summary>
        private static T Execute<T>(DbTransaction tran, string sql, SqlParameter[] parms, Func<DbCommand, T> run)
        {
            DbConnection conn = tran != null ? tran.Connection : Stubs.SqlServer.Open(ConnString);
            try
            {
                using (DbCommand cmd = Stubs.SqlServer.Command(conn, sql, parms))
                {
                    // Enlists the command in tran when one is given.
                    cmd.Transaction = tran;
                    return run(cmd);
                }
            }
            finally
            {
                if (tran == null)
                    conn.Dispose();
            }
        }

        /// <summary>
        /// 执行增删改，返回受影响行数
        /// </summary>
        public static int ExecuteNonQuery(string sql, params SqlParameter[] parms)
        {
            return Execute(null, sql, parms, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// 返回第一行第一列
        /// </summary>
        public static object ExecuteScalar(string sql, params SqlParameter[] parms)
        {
            return Execute(null, sql, parms, cmd => cmd.ExecuteScalar());
        }

        /// <summary>
        /// 查询结果放入 DataTable
        /// </summary>
        public static DataTable GetTable(string sql, params SqlParameter[] parms)
        {
            return Execute(null, sql, parms, cmd =>
            {
                // 用 DataAdapter 填充：DataTable.Load 会按 SQLite 报出的主键合并同键的行（如 View_MyBags 一单多件）
                DataTable dt = new DataTable();
                // The adapter comes from the factory of the command's own connection type, so the
                // fill uses the same provider that opened it.
                DbDataAdapter da = DbProviderFactories.GetFactory(cmd.Connection).CreateDataAdapter();
                da.SelectCommand = cmd;
                da.Fill(dt);
                return dt;
            });
        }

        /// <summary>
        /// 查询结果按列名填充为实体列表
        /// </summary>
        public static List<T> GetList<T>(string sql, params SqlParameter[] parms) where T : new()
        {
            List<T> list = new List<T>();
            DataTable dt = GetTable(sql, parms);
            foreach (DataRow row in dt.Rows)
            {
                T modle = new T();
                foreach (PropertyInfo p in typeof(T).GetProperties())
                {
                    // Columns without a matching property, and properties without a column, are
                    // skipped. DataTable column lookup ignores case, so column pID fills property
                    // PID. DBNull leaves the property at its default, which is null for the
                    // nullable members.
                    if (!dt.Columns.Contains(p.Name) || row[p.Name] == DBNull.Value)
                        continue;
                    // int? is converted as int because Convert.ChangeType cannot target a Nullable
                    // type. For example, a long 5 from the database becomes int 5. The invariant
                    // culture keeps string-to-number and date parsing the same on every server.
                    Type type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    p.SetValue(modle, Convert.ChangeType(row[p.Name], type, CultureInfo.InvariantCulture), null);
                }
                list.Add(modle);
            }
            return list;
        }

        /// <summary>
        /// 查询一个实体，没有时返回 null
        /// </summary>
        public static T GetModle<T>(string sql, params SqlParameter[] parms) where T : class, new()
        {
            // Runs the full query and keeps only the first mapped row; returns null when nothing
            // matches.
            return GetList<T>(sql, parms).FirstOrDefault();
        }

        /// <summary>
        /// 按实体有值的属性（ID 除外）插入一行，返回新行的 ID
        /// </summary>
        public static int Insert(string table, object modle, DbTransaction tran = null)
        {
            // ID is excluded so the database assigns the identity. Null properties are left out so
            // their columns take their defaults. For example, a BagImg with PID 3, OID 1 and SImg
            // set gives insert into BagImg (PID,OID,SImg) values (@PID,@OID,@SImg).
            PropertyInfo[] props = modle.GetType().GetProperties().Where(p => p.Name != "ID" && p.GetValue(modle, null) != null).ToArray();
            string sql = string.Format("insert into {0} ({1}) values ({2}); select @@IDENTITY", table,
                string.Join(",", props.Select(p => p.Name)), string.Join(",", props.Select(p => "@" + p.Name)));
            // select @@IDENTITY runs in the same command batch, so ExecuteScalar returns the new
            // row's identity, converted to int.
            return Convert.ToInt32(Execute(tran, sql, Parameters(modle, props), cmd => cmd.ExecuteScalar()));
        }

        /// <summary>
        /// 按实体的 ID 更新其余有值的列，返回受影响行数
        /// </summary>
        public static int Update(string table, object modle)
        {
            // ID stays in props so @ID is bound for the where clause, but it is dropped from the
            // set list. A model holding only ID and Title updates Title and keeps every other
            // column.
            PropertyInfo[] props = modle.GetType().GetProperties().Where(p => p.GetValue(modle, null) != null).ToArray();
            string sql = string.Format("update {0} set {1} where id=@ID", table,
                string.Join(",", props.Where(p => p.Name != "ID").Select(p => p.Name + "=@" + p.Name)));
            return ExecuteNonQuery(sql, Parameters(modle, props));
        }

        /// <summary>
        /// 分页查询（pageIndex 从 1 起，按 id 倒序），where 为 null 时查全部
        /// </summary>
        public static List<T> GetPage<T>(string table, int pageIndex, int pageSize, string where) where T : new()
        {
            // Rows matching the filter are numbered from the highest id down; then only the window
            // from @start to @end is kept, in that order.
            string sql = string.Format("select * from (select row_number() over(order by id desc) as rn, * from {0} where {1}) t where rn between @start and @end order by rn",
                table, string.IsNullOrEmpty(where) ? "1=1" : where);
            // pageIndex 3 with pageSize 10 gives start 21 and end 30. A pageIndex below 1 gives a
            // window of non-positive numbers and an empty list.
            return GetList<T>(sql, new SqlParameter("@start", (pageIndex - 1) * pageSize + 1), new SqlParameter("@end", pageIndex * pageSize));
        }

        private static SqlParameter[] Parameters(object modle, PropertyInfo[] props)
        {
            // Parameter names are "@" plus the property name, matching the placeholders built by
            // Insert and Update.
            return props.Select(p => new SqlParameter("@" + p.Name, p.GetValue(modle, null) ?? DBNull.Value)).ToArray();
        }

        /// <summary>
        /// 在一个事务中执行，出错时回滚并返回 0
        /// </summary>
        public static int InTransaction(Func<DbTransaction, int> work)
        {
            // The connection and the transaction are disposed on both the commit and the rollback
            // path.
            using (DbConnection conn = Stubs.SqlServer.Open(ConnString))
            using (DbTransaction tran = conn.BeginTransaction())
            {
                try
                {
                    // An exception from work or from Commit is caught: the transaction is rolled
                    // back and 0 returned, so 0 signals failure and the exception itself is
                    // dropped.
                    int result = work(tran);
                    tran.Commit();
                    return result;
                }
                catch (Exception)
                {
                    tran.Rollback();
                    return 0;
                }
            }
        }
    }
}
