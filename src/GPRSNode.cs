/*
 * Forwards GPRS node record operations to a data-access object, addressing records by a single
 * GPRSID or by a condition string. Add, Update, Delete, DeleteList and the queries return the data
 * layer's results unchanged. GetModelList maps the first table of the returned DataSet through
 * DataTableToList. An instance works only when built with the connection-string constructor,
 * because that is where the data-access object is created.
 */
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeModel;
namespace Angel.IOT3.NodeBussiness
{
	/// <summary>
	/// GPRSNode
	/// </summary>
	public class GPRSNode
	{
        private string iotconnectionString;
		private Angel.IOT3.NodeDataAccess.GPRSNode dal;
        public GPRSNode(string iotconnectionString)
		{
            this.iotconnectionString = iotconnectionString;
            dal = new Angel.IOT3.NodeDataAccess.GPRSNode(iotconnectionString);
		}
         /// <summary>
         /// Leaves both fields unset, so any method called on an instance built this way
         /// dereferences a null dal and throws NullReferenceException.
         /// </summary>
         public GPRSNode()
		{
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
		public bool Exists(int GPRSID)
		{
			return dal.Exists(GPRSID);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Angel.IOT3.NodeModel.GPRSNode model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Angel.IOT3.NodeModel.GPRSNode model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int GPRSID)
		{
			
			return dal.Delete(GPRSID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string GPRSIDlist )
		{
			// The ID list string is passed through as given, and its format is set by the data
			// layer.
			return dal.DeleteList(GPRSIDlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Angel.IOT3.NodeModel.GPRSNode GetModel(int GPRSID)
		{
			
			return dal.GetModel(GPRSID);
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
		public List<Angel.IOT3.NodeModel.GPRSNode> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only Tables[0] is read, so the DataSet must contain at least one table.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataSet中返回实体类的列表
		/// </summary>
		public List<Angel.IOT3.NodeModel.GPRSNode> DataTableToList(DataTable dt)
		{
			List<Angel.IOT3.NodeModel.GPRSNode> modelList = new List<Angel.IOT3.NodeModel.GPRSNode>();
			int rowsCount = dt.Rows.Count; 
			if (rowsCount > 0)
			{
				Angel.IOT3.NodeModel.GPRSNode model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Null models are skipped; zero rows gives an empty list.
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
			// Uses this class's own GetList with an empty condition, reaching the data layer by
			// the same route as a filtered call.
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
		/// 获得分页数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			// Returns the DataSet unconverted; this class has no model-list form of the paged
			// query.
			return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}
		#endregion  BasicMethod
	}
}
