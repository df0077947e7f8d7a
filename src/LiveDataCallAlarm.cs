/*
 * Handles LiveDataCallAlarm records by forwarding insert, update, delete, count and list requests
 * to an Angel.IOT3.NodeDataAccess.LiveDataCallAlarm object made from the connection string in the
 * constructor. List results come back as DataSets, and the model-list methods map the first table
 * of a DataSet row by row through DataTableToList. GetLiveDataCallAlarm is the only method here
 * that checks its input before calling dal.
 */
using System;
using System.Collections.Generic;
using System.Data;


namespace Angel.IOT3.NodeBussiness
{
	public class LiveDataCallAlarm
	{
        string iotconnectionString;
        Angel.IOT3.NodeDataAccess.LiveDataCallAlarm dal;

        public LiveDataCallAlarm(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            dal = new Angel.IOT3.NodeDataAccess.LiveDataCallAlarm(iotconnectionString);
        }

		/// <summary>
        /// 获取最大ID
        /// </summary>
        /// <returns>最大ID</returns>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			return dal.Exists(ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Angel.IOT3.NodeModel.LiveDataCallAlarm model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Angel.IOT3.NodeModel.LiveDataCallAlarm model)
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
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string IDlist )
		{
			return dal.DeleteList(IDlist);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Angel.IOT3.NodeModel.LiveDataCallAlarm GetModel(int ID)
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
		/// 获得对象实体列表
		/// </summary>
		public List<Angel.IOT3.NodeModel.LiveDataCallAlarm> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Reads only Tables[0], so dal.GetList must return a DataSet with at least one table.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将表转为实体列表
		/// </summary>
		/// <param name="dt">DataTable</param>
		/// <returns>实体列表</returns>
        public List<Angel.IOT3.NodeModel.LiveDataCallAlarm> DataTableToList(System.Data.DataTable dt)
		{
			// An empty table gives an empty list, never null; rows that dal.DataRowToModel maps to
			// null are left out, so the list may be shorter than dt.Rows.Count.
			List<Angel.IOT3.NodeModel.LiveDataCallAlarm> modelList = new List<Angel.IOT3.NodeModel.LiveDataCallAlarm>();
			int rowsCount=dt.Rows.Count;
			if (rowsCount>0)
			{
				Angel.IOT3.NodeModel.LiveDataCallAlarm model;
				for (int n=0;n<rowsCount;n++)
				{
					model=dal.DataRowToModel(dt.Rows[n]);
					if (model!=null)
					{
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Passes an empty condition string to GetList, which forwards it unchanged to
			// dal.GetList.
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
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			return dal.GetListByPage(strWhere,orderby,startIndex,endIndex);
		}

		/// <summary>
		/// 获得数据列表[Echart报警统计]
		/// </summary>
        public DataSet GetLiveDataCallAlarm(string orderby, string nodenolist)
		{
            // A node list that is empty or becomes empty after TrimEnd, such as "   ", returns
            // null without querying, so callers must check for null; a null nodenolist throws
            // here.
            if (nodenolist.TrimEnd() == "")
            {
                return null;
            }
            return dal.GetLiveDataCallAlarm(orderby, nodenolist);
		}

        /// <summary>
        /// 获得数据列表[Echart报警统计]
        /// </summary>
        public DataSet GetLiveDataCallAlarmByPage(string nodenolist, string orderby, int startIndex, int endIndex)
        {
            // The paged variant forwards nodenolist without the emptiness check done in
            // GetLiveDataCallAlarm.
            return dal.GetLiveDataCallAlarmByPage(nodenolist, orderby, startIndex, endIndex);
        }

        /// <summary>
        /// 分页获得对象实体列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.LiveDataCallAlarm> GetModelListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
            // Maps the page rows with the same DataTableToList as GetModelList, so null-mapped
            // rows are dropped here too.
            return DataTableToList(ds.Tables[0]);
        }
	}
}
