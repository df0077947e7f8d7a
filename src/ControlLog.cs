/*
 * Forwards add, update, delete and condition-string queries for control-log records to a
 * data-access object created once from the connection string. There is no ID lookup and no
 * maximum-ID call: records are chosen by the where text. A keys string travels with add, update
 * and each read into both the data layer and the row mapping. Model-list methods convert the first
 * table of the returned DataSet through DataTableToList.
 */
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeModel;
namespace Angel.IOT3.NodeBussiness
{
	/// <summary>
	/// ControlLog
	/// </summary>
	public class ControlLog
	{
		private string iotconnectionString;
		private Angel.IOT3.NodeDataAccess.ControlLog dal;
		public ControlLog(string iotconnectionString)
		{
			this.iotconnectionString = iotconnectionString;
			dal = new Angel.IOT3.NodeDataAccess.ControlLog(iotconnectionString);
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Angel.IOT3.NodeModel.ControlLog model,string keys)
		{
			// Returns the data layer's integer result as is.
			return dal.Add(model,keys);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Angel.IOT3.NodeModel.ControlLog model,string @where,string keys)
		{
			return dal.Update(model,@where,keys);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string @where)
		{
			return dal.Delete(@where);
		}
		/// <summary>
		/// 查询数据
		/// </summary>
		public Angel.IOT3.NodeModel.ControlLog GetModel(string @where,string orderby,string @keys)
		{
			return dal.GetModel(@where, orderby,@keys);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string @where,string orderby, string @keys)
		{
			return dal.GetList(@where, orderby,@keys);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Angel.IOT3.NodeModel.ControlLog> GetModelList(string @where, string orderby,string @keys)
		{
			DataSet ds = dal.GetList(@where, orderby, @keys);
			// Reads only Tables[0], so the data layer must return at least one table.
			return DataTableToList(ds.Tables[0],@keys);
		}
		/// <summary>
		/// 从DataSet中返回实体类的列表
		/// </summary>
		public List<Angel.IOT3.NodeModel.ControlLog> DataTableToList(DataTable dt,string keys)
		{
			List<Angel.IOT3.NodeModel.ControlLog> modelList = new List<Angel.IOT3.NodeModel.ControlLog>();
			int rowsCount = dt.Rows.Count; 
			if (rowsCount > 0)
			{
				Angel.IOT3.NodeModel.ControlLog model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Each row is mapped with the caller's keys, and null results are left out;
					// zero rows gives an empty list rather than null.
					model = dal.DataRowToModel(dt.Rows[n],keys);
					if (model != null)
					{
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// Unlike the list methods, the count takes no keys value.
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 获得分页数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex,string keys)
		{
			return dal.GetListByPage(strWhere, orderby,startIndex, endIndex,keys);
		}
		/// <summary>
		/// 获得分页列表数据
		/// </summary>
		public List<Angel.IOT3.NodeModel.ControlLog> GetModelListByPage(string strWhere, string orderby, int startIndex, int endIndex,string keys)
		{
			DataSet ds = dal.GetListByPage(strWhere, orderby,startIndex, endIndex,keys);
			return DataTableToList(ds.Tables[0],keys);
		}
		#endregion  BasicMethod
	}
}
