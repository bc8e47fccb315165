/*
 * Runs raw SQL text against the db5 SQLite database with Mono.Data.Sqlite, outside the typed table
 * adapters. Each method opens its own connection from the settings connection string and disposes
 * it before returning, so no state is shared between calls. Every exception is caught, whether it
 * comes from opening the file or from the statement, and is reported only as a null or false
 * result, so callers must test the return value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace AlteVan
{
    /// <summary>
    /// 直接对db5执行SQL语句,使用与表适配器相同的连接串;每次调用都打开一个新连接
    /// </summary>
    public class AccessHelper
    {
        /// <summary>
        /// 执行查询语句
        /// </summary>
        /// <param name="sql"></param>
        /// <returns>查询结果,出错时返回null</returns>
        public static DataTable GetDataTable(string sql)
        {
            try
            {
                using (SqliteConnection conn = new SqliteConnection(global::AlteVan.Properties.Settings.Default.db5ConnectionString))
                {
                    conn.Open();
                    SqliteDataAdapter da = new SqliteDataAdapter(sql, conn);
                    DataTable dt = new DataTable();
                    // Fill loads all result rows into dt, and a query matching nothing yields an
                    // empty table; a null return from this method therefore means only that an
                    // exception was thrown.
                    da.Fill(dt);
                    return dt;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 执行删除语句,没有删除任何行也算成功
        /// </summary>
        /// <param name="sql"></param>
        /// <returns>出错时返回false</returns>
        public static bool DeleteFromDB5(string sql)
        {
            try
            {
                using (SqliteConnection conn = new SqliteConnection(global::AlteVan.Properties.Settings.Default.db5ConnectionString))
                {
                    conn.Open();
                    using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                    {
                        // The affected-row count is ignored, so a statement that deletes nothing
                        // still reaches the true return.
                        cmd.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 在一个事务中执行一批插入语句
        /// </summary>
        /// <param name="sqls"></param>
        /// <returns>全部成功时提交并返回true;任何一条出错时整批回滚并返回false</returns>
        public static bool insertToDB5ByBatch(List<string> sqls)
        {
            try
            {
                using (SqliteConnection conn = new SqliteConnection(global::AlteVan.Properties.Settings.Default.db5ConnectionString))
                {
                    conn.Open();
                    using (SqliteTransaction tran = conn.BeginTransaction())
                    {
                        // An empty list runs no command, commits an empty transaction and returns
                        // true.
                        foreach (string sql in sqls)
                        {
                            using (SqliteCommand cmd = new SqliteCommand(sql, conn, tran))
                            {
                                cmd.ExecuteNonQuery();
                            }
                        }
                        // Commit is reached only after every statement has run; if one throws,
                        // control jumps to the catch and the transaction is disposed without being
                        // committed.
                        tran.Commit();
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
