using System.Data;
using System.Data.SQLite;
using BELMETRO.IDAL;

namespace BELMETRO.SQLiteDAL
{
	/// <summary>
	/// 数据访问类:TX_ProjectType（项目类型）
	/// </summary>
	public class TX_ProjectType : IdTable, ITX_ProjectType
	{
		public TX_ProjectType() : base("TX_ProjectType", "Name,IsRecycled") { }

		/// <summary>
		/// 增加一条数据，返回新的编号
		/// </summary>
		public int Add(BELMETRO.Model.TX_ProjectType model)
		{
			return Insert(Parameters(model));
		}

		public bool Update(BELMETRO.Model.TX_ProjectType model)
		{
			return Update(Parameters(model));
		}

		private static SQLiteParameter[] Parameters(BELMETRO.Model.TX_ProjectType model)
		{
			return new[] { Rows.Param("@Id", DbType.Int32, model.Id), Rows.Param("@Name", DbType.String, model.Name), Rows.Param("@IsRecycled", DbType.Boolean, model.IsRecycled) };
		}

		public BELMETRO.Model.TX_ProjectType GetModel(int Id)
		{
			return Rows.First(Select("Id=@Id", Rows.Param("@Id", DbType.Int32, Id)), DataRowToModel);
		}

		public BELMETRO.Model.TX_ProjectType DataRowToModel(DataRow row)
		{
			return new BELMETRO.Model.TX_ProjectType { Id = Rows.Int(row, "Id"), Name = row["Name"].ToString(), IsRecycled = Rows.Flag(row, "IsRecycled") };
		}
	}
}
