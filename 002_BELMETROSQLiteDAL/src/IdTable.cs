using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using BELMETRO.DBUtility;

namespace BELMETRO.SQLiteDAL
{
	/// <summary>
	/// 项目数据库中以整数Id为主键的表的共同操作
	/// </summary>
	public abstract class IdTable
	{
		private readonly string table;
		private readonly string columns;

		protected IdTable(string table, string columns)
		{
			this.table = table;
			this.columns = columns;
		}

		/// <summary>
		/// 获取最大的编号（下一个可用的编号）
		/// </summary>
		public int GetMaxId()
		{
			return DbHelperSQLiteForProject.GetMaxID("Id", table);
		}

		public bool Exists(int Id)
		{
			return DbHelperSQLiteForProject.Exists("select count(1) from " + table + " where Id=@Id", Rows.Param("@Id", DbType.Int32, Id));
		}

		public bool Delete(int Id)
		{
			return DbHelperSQLiteForProject.ExecuteSql("delete from " + table + " where Id=@Id", Rows.Param("@Id", DbType.Int32, Id)) > 0;
		}

		/// <summary>
		/// 批量删除数据，如 "3,7"；不是整数的项被忽略
		/// </summary>
		public bool DeleteList(string Idlist)
		{
			List<SQLiteParameter> parameters = new List<SQLiteParameter>();
			string names = Rows.InList(Idlist, true, parameters);
			return DbHelperSQLiteForProject.ExecuteSql("delete from " + table + " where Id in (" + names + ")", parameters.ToArray()) > 0;
		}

		public DataSet GetList(string strWhere)
		{
			return DbHelperSQLiteForProject.Query(Rows.Where("select Id," + columns + " from " + table, strWhere));
		}

		/// <summary>
		/// 增加一条数据，返回新的编号
		/// </summary>
		protected int Insert(SQLiteParameter[] parameters)
		{
			object obj = DbHelperSQLiteForProject.GetSingle(Rows.Insert(table, columns) + ";select LAST_INSERT_ROWID()", parameters);
			return obj == null ? 0 : System.Convert.ToInt32(obj);
		}

		protected bool Update(SQLiteParameter[] parameters)
		{
			return DbHelperSQLiteForProject.ExecuteSql(Rows.Update(table, "Id," + columns, "Id"), parameters) > 0;
		}

		protected DataSet Select(string where, params SQLiteParameter[] parameters)
		{
			return DbHelperSQLiteForProject.Query("select Id," + columns + " from " + table + " where " + where, parameters);
		}
	}
}
