/*
 * Forwards create, read, update, delete and query calls for control-action records to a
 * data-access object, which the constructor builds once from the given connection string. Most
 * methods return the data layer's result unchanged. The model-list methods are the exception: they
 * take the first table of the returned DataSet and turn each row into a model through
 * DataTableToList. Records are addressed either by a single ID or by an area and ID pair, and
 * several calls hand a raw condition string to the data layer as written.
 */
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeModel;
namespace Angel.IOT3.NodeBussiness
{
	/// <summary>
	/// 控制业务类
	/// </summary>
	public class ControlActionInfo
	{
		/// <summary>
		/// Set in the constructor and not read again by this class.
		/// </summary>
		private string iotconnectionString;
		/// <summary>
		/// Created once per instance; every method below goes through this one object for the life
		/// of the business object.
		/// </summary>
		private Angel.IOT3.NodeDataAccess.ControlActionInfo dal;
		public ControlActionInfo(string iotconnectionString)
		{
			this.iotconnectionString = iotconnectionString;
			dal = new Angel.IOT3.NodeDataAccess.ControlActionInfo(iotconnectionString);
		}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			return dal.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int AreaID ,int ID)
		{
			// Checks the area and ID together; Delete(int) is the only member here that addresses
			// a record by ID alone.
			return dal.Exists(AreaID,ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Angel.IOT3.NodeModel.ControlActionInfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Angel.IOT3.NodeModel.ControlActionInfo model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			return dal.Delete(ID);
		}
		/// <summary>
		/// 按条件删除一条数据
		/// </summary>
		public bool Delete(string where)
		{
			return dal.Delete(where);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int AreaID,int ID)
		{
			
			return dal.Delete(AreaID,ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string IDlist )
		{
			return dal.DeleteList(IDlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Angel.IOT3.NodeModel.ControlActionInfo GetModel(int ID)
		{

			return dal.GetModel(ID);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Angel.IOT3.NodeModel.ControlActionInfo> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only Tables[0] is read, so the DataSet must hold at least one table; any further
			// tables are ignored.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataSet中返回实体类的列表
		/// </summary>
		public List<Angel.IOT3.NodeModel.ControlActionInfo> DataTableToList(DataTable dt)
		{
			List<Angel.IOT3.NodeModel.ControlActionInfo> modelList = new List<Angel.IOT3.NodeModel.ControlActionInfo>();
			int rowsCount = dt.Rows.Count; 
			if (rowsCount > 0)
			{
				Angel.IOT3.NodeModel.ControlActionInfo model;
				for (int n = 0; n < rowsCount; n++)
				{
                    // Rows that the data layer maps to null are dropped, so the list can be
                    // shorter than the table; zero rows yields an empty list, never null.
                    model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
					{
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得所有记录列表
		/// </summary> 
		public DataSet GetAllList()
		{
			// Goes through this class's own GetList with an empty condition string, so it reaches
			// the data layer by the same path as a filtered call.
			return GetList("");
		}

		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 获得分页列表数据
		/// </summary>
		public List<Angel.IOT3.NodeModel.ControlActionInfo> GetModelListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			// Same conversion as GetModelList, with startIndex and endIndex passed on unchanged.
			DataSet ds = dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得分页数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}
		#endregion  BasicMethod
	}
}
