// SQL Server 的替身：本机没有 SQL Server，网站的数据库是 App_Data 里的一个 SQLite 文件（Mono.Data.Sqlite）。
// 文件不存在时按同目录的 Bag.sql 建库；把 SqlHelper 写给 SQL Server 的 T-SQL 改写成 SQLite 能执行的形式，
// 并把每个 SqlParameter 复制到 SQLite 命令中。
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Stubs
{
    public static class SqlServer
    {
        private static readonly object createLock = new object();

        /// <summary>
        /// 打开连接字符串（Data Source=|DataDirectory|Bag.db）所指的数据库，文件不存在时先建库
        /// </summary>
        public static DbConnection Open(string connectionString)
        {
            string dataDirectory = Convert.ToString(AppDomain.CurrentDomain.GetData("DataDirectory"));
            string dbPath = Regex.Match(connectionString, @"Data Source=([^;]+)", RegexOptions.IgnoreCase).Groups[1].Value
                .Replace("|DataDirectory|", dataDirectory.TrimEnd('/', '\\') + Path.DirectorySeparatorChar);
            lock (createLock)
            {
                if (!File.Exists(dbPath))
                {
                    string script = File.ReadAllText(Path.Combine(Path.GetDirectoryName(dbPath), "Bag.sql"));
                    using (SqliteConnection create = new SqliteConnection("Data Source=" + dbPath))
                    {
                        create.Open();
                        using (SqliteCommand cmd = new SqliteCommand(script, create))
                            cmd.ExecuteNonQuery();
                    }
                }
            }
            SqliteConnection conn = new SqliteConnection("Data Source=" + dbPath);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// 为 T-SQL 语句建一个 SQLite 命令，参数照抄
        /// </summary>
        public static DbCommand Command(DbConnection conn, string sql, SqlParameter[] parms)
        {
            SqliteCommand cmd = new SqliteCommand(Rewrite(sql), (SqliteConnection)conn);
            if (parms != null)
                foreach (SqlParameter p in parms)
                    cmd.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value ?? DBNull.Value));
            return cmd;
        }

        /// <summary>
        /// TOP n → LIMIT n，DELETE x WHERE → DELETE FROM x WHERE，@@IDENTITY / SCOPE_IDENTITY() → last_insert_rowid()
        /// </summary>
        public static string Rewrite(string sql)
        {
            // Only a TOP at the very start of a select is moved: select top 5 * from T order by id
            // desc becomes select * from T order by id desc limit 5. A TOP in a subquery reaches
            // SQLite unchanged.
            Match top = Regex.Match(sql, @"^(\s*select\s+)top\s*\(?\s*(@?\w+)\s*\)?\s+", RegexOptions.IgnoreCase);
            if (top.Success)
                sql = top.Groups[1].Value + sql.Substring(top.Length).TrimEnd().TrimEnd(';') + " limit " + top.Groups[2].Value;
            sql = Regex.Replace(sql, @"\bdelete\s+(?!from\b)", "delete from ", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"@@IDENTITY|SCOPE_IDENTITY\(\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
        }
    }
}
