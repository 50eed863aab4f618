using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace BELMETRO.SQLiteDAL
{
	/// <summary>
	/// 数据访问类共用的参数和行读取
	/// </summary>
	internal static class Rows
	{
		public static SQLiteParameter Param(string name, DbType type, object value)
		{
			return new SQLiteParameter(name, type) { Value = value };
		}

		/// <summary>
		/// "1" 或 "true"（不区分大小写）为真
		/// </summary>
		public static bool Flag(DataRow row, string column)
		{
			string text = row[column].ToString();
			return text == "1" || text.ToLower() == "true";
		}

		/// <summary>
		/// 空值为0
		/// </summary>
		public static int Int(DataRow row, string column)
		{
			return row[column].ToString() == "" ? 0 : int.Parse(row[column].ToString());
		}

		/// <summary>
		/// 空值为DateTime的默认值
		/// </summary>
		public static DateTime Date(DataRow row, string column)
		{
			return row[column].ToString() == "" ? default(DateTime) : DateTime.Parse(row[column].ToString());
		}

		/// <summary>
		/// strWhere 不为空时加上 where 条件
		/// </summary>
		public static string Where(string sql, string strWhere)
		{
			return strWhere.Trim() != "" ? sql + " where " + strWhere : sql;
		}

		/// <summary>
		/// 逗号分隔的编号列表的参数：引号和空项被忽略，如 "'a', \"b\",,c" 得到三个参数；
		/// integers 为真时不是整数的项也被忽略。返回参数名列表，如 "@Id0,@Id1"
		/// </summary>
		public static string InList(string idList, bool integers, List<SQLiteParameter> parameters)
		{
			List<string> names = new List<string>();
			foreach (string item in (idList ?? "").Split(','))
			{
				string id = item.Trim().Trim('\'', '"').Trim();
				int number;
				if (id.Length == 0 || (integers && !int.TryParse(id, out number))) continue;
				names.Add("@Id" + names.Count);
				parameters.Add(Param(names[names.Count - 1], integers ? DbType.Int32 : DbType.String, id));
			}
			return string.Join(",", names);
		}

		/// <summary>
		/// "insert into table(a,b) values (@a,@b)"
		/// </summary>
		public static string Insert(string table, string columns)
		{
			return "insert into " + table + "(" + columns + ") values (@" + columns.Replace(",", ",@") + ")";
		}

		/// <summary>
		/// "update table set a=@a,b=@b where key=@key"
		/// </summary>
		public static string Update(string table, string columns, string key)
		{
			List<string> sets = new List<string>();
			foreach (string column in columns.Split(','))
				if (column != key) sets.Add(column + "=@" + column);
			return "update " + table + " set " + string.Join(",", sets) + " where " + key + "=@" + key;
		}

		/// <summary>
		/// 第一行的实体；没有行时为null
		/// </summary>
		public static T First<T>(DataSet ds, Func<DataRow, T> toModel) where T : class
		{
			return ds.Tables[0].Rows.Count > 0 ? toModel(ds.Tables[0].Rows[0]) : null;
		}
	}
}
