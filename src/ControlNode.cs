/*
 * Forwards control-node records and their facility links to a data-access object built once from
 * the connection string. The basic part works like the other condition-string classes: where text
 * selects records, a keys string goes with add, update and reads, and list methods map the first
 * table of the returned DataSet through DataTableToList. The extension part adds control-panel
 * lookups of related and unrelated devices. It also provides delete and add pairs for facility
 * lists, keyed either by a node id or by an id for the "others" list. Each delete and add is its
 * own data-layer call; this class wraps none of them in a transaction and enforces no order
 * between them.
 */
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeModel;
namespace Angel.IOT3.NodeBussiness
{
	/// <summary>
	/// 控制业务类
	/// </summary>
    public class ControlNode
    {
        private string iotconnectionString;
        /// <summary>
        /// One data-access object per instance, used by every method below.
        /// </summary>
        private Angel.IOT3.NodeDataAccess.ControlNode dal;
        public ControlNode(string iotconnectionString)
		{
			this.iotconnectionString = iotconnectionString;
            dal = new Angel.IOT3.NodeDataAccess.ControlNode(iotconnectionString);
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
		/// 增加一条数据
		/// </summary>
		public int Add(Angel.IOT3.NodeModel.ControlNode model,string keys)
		{
			return dal.Add(model,keys);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Angel.IOT3.NodeModel.ControlNode model,string @where,string keys)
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
		public Angel.IOT3.NodeModel.ControlNode GetModel(string @where,string orderby,string @keys)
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
		public List<Angel.IOT3.NodeModel.ControlNode> GetModelList(string @where, string orderby,string @keys)
		{
			DataSet ds = dal.GetList(@where, orderby, @keys);
			// Only the first table is mapped, using the same keys value that built the query.
			return DataTableToList(ds.Tables[0],@keys);
		}
		/// <summary>
		/// 从DataSet中返回实体类的列表
		/// </summary>
		public List<Angel.IOT3.NodeModel.ControlNode> DataTableToList(DataTable dt,string keys)
		{
            List<Angel.IOT3.NodeModel.ControlNode> modelList = new List<Angel.IOT3.NodeModel.ControlNode>();
			int rowsCount = dt.Rows.Count; 
			if (rowsCount > 0)
			{
                Angel.IOT3.NodeModel.ControlNode model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Null models are skipped, so the list may be shorter than the table; no rows
					// yields an empty list.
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
		public List<Angel.IOT3.NodeModel.ControlNode> GetModelListByPage(string @where, string orderby, int startindex, int endindex,string keys)
		{
			DataSet ds = dal.GetListByPage(@where, orderby,startindex, endindex,keys);
			return DataTableToList(ds.Tables[0],keys);
		}
		#endregion  BasicMethod
        #region  Extension Method
        /// <summary>
        ///控制面板查询设备关联关系
        /// </summary>
        public DataSet GetControlNodesExtendInfo(string @where)
        {
            // The where text goes to the data layer as written, and the DataSet comes back
            // unconverted.
            return dal.GetControlNodesExtendInfo(@where);
        }
        /// <summary>
        /// 控制面板查询非关联设备
        /// </summary>
        public DataSet GetDeviceAllInfo(string areaids, string ids, string uniqueids)
        {
            // Callers cannot set the fourth argument, which is always passed as 0; areaids, ids
            // and uniqueids are passed as given.
            return dal.GetDeviceAllInfo(areaids, ids, uniqueids, 0);
        }

        /// <summary>
        /// 输入控制面板节点id,节点唯一ID，设备id（父设备用父设备id，子设备用子设备id）
        /// 输出关联设施类型及内容
        /// </summary>
        public DataSet GetControlDeviceInfo(int controlNodeId
            , string nodeUnique
            , string deviceNo
            )
        {
            // Same forwarding as ControlDevice's three-argument overload, with no argument checks
            // here.
            return dal.GetControlDeviceInfo(controlNodeId, nodeUnique
                 , deviceNo
           );
        }

        /// <summary>
        /// 删除控制面板others
        /// </summary>
        public int DeleteFacilitiesListOthers(int id)
        {
            // Returns the data layer's integer result unchanged; this class does not turn it into
            // a success flag.
            return dal.DeleteFacilitiesListOthers(id);
        }
        /// <summary>
        /// 添加控制面板others
        /// </summary>
        public int AddFacilitiesListOthers(
            int id
            , int facilitiesid
            , string facilitiestype
            )
        {
            // Adds one facility link per call, so linking several facilities takes one call each.
            return dal.AddFacilitiesListOthers(
                 id
                , facilitiesid
                , facilitiestype
           );
        }

        /// <summary>
        /// 删除控制设施列表，通过nodeid
        /// </summary>
        public int DeleteFacilitiesListbynodeid(int nodeid)
        {
            // Removes by node id, which is a separate key from the id used by the "others" pair
            // above.
            return dal.DeleteFacilitiesListbynodeid(nodeid);
        }
        /// <summary>
        /// 添加控制设施列表
        /// </summary>
        public int AddFacilitiesListbynodeid(
            int nodeid
            , int facilitiesid, string facilitiestype
            )
        {
            // Like AddFacilitiesListOthers, adds one link per call and returns the result without
            // checks.
            return dal.AddFacilitiesListbynodeid(
                 nodeid
                , facilitiesid,facilitiestype
           );
        }
        

        #endregion  ExtensionMethod
	}
}
