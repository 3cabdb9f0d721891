using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using Mono.Data.Sqlite;

/// <summary>
/// 数据访问：网站 App_Data 中的 SQLite 数据库（代替 Access 数据库）
/// </summary>
public class access
{
    private static SqliteConnection Open()
    {
        SqliteConnection conn = new SqliteConnection("Data Source=" + HttpContext.Current.Server.MapPath("~/App_Data/shop.db"));
        conn.Open();
        return conn;
    }
    /// <summary>
    /// Access 的 select top n ... 即 SQLite 的 select ... limit n
    /// </summary>
    private static string ToSqlite(string sql)
    {
        Match m = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        return m.Success ? "select " + m.Groups[2].Value + " limit " + m.Groups[1].Value : sql;
    }
    /// <summary>
    /// values 依次代入 sql 中的 ?
    /// </summary>
    public static DataSet GreatDs(string sql, params object[] values)
    {
        DataSet ds = new DataSet();
        using (SqliteConnection conn = Open())
        {
            SqliteDataAdapter da = new SqliteDataAdapter(ToSqlite(sql), conn);
            foreach (object value in values)
            {
                da.SelectCommand.Parameters.Add(new SqliteParameter { Value = value });
            }
            da.Fill(ds);
        }
        return ds;
    }
    public static void DoSql(string sql)
    {
        using (SqliteConnection conn = Open())
        {
            new SqliteCommand(sql, conn).ExecuteNonQuery();
        }
    }
}
