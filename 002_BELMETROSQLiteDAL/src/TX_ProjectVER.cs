using System.Data;
using BELMETRO.DBUtility;
using BELMETRO.IDAL;

namespace BELMETRO.SQLiteDAL
{
	/// <summary>
	/// 数据访问类:TX_ProjectVER（项目数据库的版本，一行）
	/// </summary>
	public class TX_ProjectVER : ITX_ProjectVER
	{
		public bool Add(BELMETRO.Model.TX_ProjectVER model)
		{
			return DbHelperSQLiteForProject.ExecuteSql("insert into TX_ProjectVER(VER) values (@VER)", Rows.Param("@VER", DbType.String, model.VER)) > 0;
		}

		/// <summary>
		/// 更新版本行
		/// </summary>
		public bool Update(BELMETRO.Model.TX_ProjectVER model)
		{
			return DbHelperSQLiteForProject.ExecuteSql("update TX_ProjectVER set VER=@VER", Rows.Param("@VER", DbType.String, model.VER)) > 0;
		}

		/// <summary>
		/// 删除版本行
		/// </summary>
		public bool Delete()
		{
			return DbHelperSQLiteForProject.ExecuteSql("delete from TX_ProjectVER") > 0;
		}

		/// <summary>
		/// 版本行；没有时为null
		/// </summary>
		public BELMETRO.Model.TX_ProjectVER GetModel()
		{
			return Rows.First(DbHelperSQLiteForProject.Query("select VER from TX_ProjectVER limit 1"), DataRowToModel);
		}

		public DataSet GetList(string strWhere)
		{
			return DbHelperSQLiteForProject.Query(Rows.Where("select VER from TX_ProjectVER", strWhere));
		}

		public BELMETRO.Model.TX_ProjectVER DataRowToModel(DataRow row)
		{
			return new BELMETRO.Model.TX_ProjectVER { VER = row["VER"].ToString() };
		}
	}
}
