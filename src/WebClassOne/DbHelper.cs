/*
 * Runs SQLite statements for the WebClassOne classes, opening a new connection from the app
 * setting on every call. Command binds args by position, and Fill, Execute and Scalar dispose the
 * command and its connection after one use.
 */
namespace WebClassOne
{
	using System;
	using System.Data;
	using Mono.Data.Sqlite;

	/// <summary>
	///		DbHelper 的摘要说明：WebClassOne 各类共用的数据库访问，连接串取自 Web.config 的 ZenmeNo.ConnectionString。
	///		参数依次名为 @p0、@p1 ……
	/// </summary>
	internal class DbHelper
	{
		private static SqliteCommand Command(string sql,object[] args)
		{
			SqliteConnection conn=new SqliteConnection(System.Configuration.ConfigurationSettings.AppSettings["ZenmeNo.ConnectionString"]);
			conn.Open();
			SqliteCommand cmd=new SqliteCommand(sql,conn);
			for(int i=0;i<args.Length;i++)
			{
				// For args ("bob", 5) this adds @p0="bob" and @p1=5. An empty array adds no
				// parameters.
				cmd.Parameters.AddWithValue("@p"+i,args[i]);
			}
			return cmd;
		}

		//查询结果填入给定名字的表
		public static DataSet Fill(string table,string sql,params object[] args)
		{
			DataSet ds=new DataSet();
			using(SqliteCommand cmd=Command(sql,args))
			using(cmd.Connection)
			{
				new SqliteDataAdapter(cmd).Fill(ds,table);
			}
			return ds;
		}

		//返回受影响的行数
		public static int Execute(string sql,params object[] args)
		{
			using(SqliteCommand cmd=Command(sql,args))
			using(cmd.Connection)
			{
				return cmd.ExecuteNonQuery();
			}
		}

		//返回第一行第一列
		public static string Scalar(string sql,params object[] args)
		{
			using(SqliteCommand cmd=Command(sql,args))
			using(cmd.Connection)
			{
				// A null from ExecuteScalar, as when no row matches, becomes an empty string.
				return Convert.ToString(cmd.ExecuteScalar());
			}
		}
	}
}
