/*
 * Gives read-only access to DataByDay records through a data-access object built once from the
 * connection string. It covers maximum ID, existence, single-model and list queries, counts and
 * paging, with no add, update or delete. Records are selected by a where string, and orderby and
 * keys go to the data layer as given. List methods map the first table of the returned DataSet
 * through DataTableToList.
 */
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeModel;
namespace Angel.IOT3.NodeBussiness
{
	/// <summary>
	/// DataByDay
	/// </summary>
	public class DataByDay
	{
		private string iotconnectionString;
		private Angel.IOT3.NodeDataAccess.DataByDay dal;
		public DataByDay(string iotconnectionString)
		{
			this.iotconnectionString = iotconnectionString;
			dal = new Angel.IOT3.NodeDataAccess.DataByDay(iotconnectionString);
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
		public bool Exists(string @where)
		{
			return dal.Exists(@where);
		}

		/// <summary>
		/// 查询数据
		/// </summary>
		public Angel.IOT3.NodeModel.DataByDay GetModel(string @where,string orderby="",string keys="")
		{
			// orderby and keys default to empty strings here and in GetList, but GetModelList and
			// the paging methods require them.
			return dal.GetModel(@where, orderby,@keys);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string @where,string orderby="", string @keys="")
		{
			return dal.GetList(@where, orderby,@keys);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Angel.IOT3.NodeModel.DataByDay> GetModelList(string @where, string orderby,string @keys)
		{
			DataSet ds = dal.GetList(@where, orderby, @keys);
			// Needs at least one table in the DataSet; the keys value used for the query is reused
			// for row mapping.
			return DataTableToList(ds.Tables[0],@keys);
		}
		/// <summary>
		/// 从DataSet中返回实体类的列表
		/// </summary>
		public List<Angel.IOT3.NodeModel.DataByDay> DataTableToList(DataTable dt,string keys)
		{
			List<Angel.IOT3.NodeModel.DataByDay> modelList = new List<Angel.IOT3.NodeModel.DataByDay>();
			int rowsCount = dt.Rows.Count; 
			if (rowsCount > 0)
			{
				Angel.IOT3.NodeModel.DataByDay model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Rows mapped to null are dropped, and an empty table produces an empty list.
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
		public int GetRecordCount(string @where)
		{
			return dal.GetRecordCount(@where);
		}
		/// <summary>
		/// 获得分页数据列表
		/// </summary>
		public DataSet GetListByPage(string @where, string orderby, int startindex, int endindex,string keys)
		{
			return dal.GetListByPage(@where, orderby,startindex, endindex,keys);
		}
		/// <summary>
		/// 获得分页列表数据
		/// </summary>
		public List<Angel.IOT3.NodeModel.DataByDay> GetModelListByPage(string @where, string orderby, int startindex, int endindex,string keys)
		{
			DataSet ds = dal.GetListByPage(@where, orderby,startindex, endindex,keys);
			// Same conversion as GetModelList, applied to the paged DataSet.
			return DataTableToList(ds.Tables[0],keys);
		}
		#endregion  BasicMethod
	}
}
