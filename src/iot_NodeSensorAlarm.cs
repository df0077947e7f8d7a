/*
 * Manages node sensor alarm records by forwarding adds, updates, deletes, counts and queries to an
 * Angel.IOT3.NodeDataAccess.iot_NodeSensorAlarm object built in the constructor from the
 * connection string. Records can be located either by ID or by a condition string, with paired
 * overloads for Delete and GetModel. Two mapping paths turn a DataTable into models:
 * DataTableToList uses dal.DataRowToModel, and DataTableToListName uses dal.DataRowToModelName.
 * Each list method pairs a dal query with one of them, so GetModelListName reads rows from
 * dal.GetListName while GetModelList and GetModelListByPage use the plain mapper.
 */
using System.Collections.Generic;
using System.Data;


namespace Angel.IOT3.NodeBussiness
{
    public class iot_NodeSensorAlarm
    {
        string iotconnectionString;
        Angel.IOT3.NodeDataAccess.iot_NodeSensorAlarm dal;

        /// <summary>
        /// The connection string is stored and used to build dal, which serves every later call.
        /// </summary>
        public iot_NodeSensorAlarm(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            dal = new Angel.IOT3.NodeDataAccess.iot_NodeSensorAlarm(iotconnectionString);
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
        /// 存在记录
        /// </summary>
        /// <param name="where">条件</param>
        public bool Exists(string where)
        {
            return dal.Exists(where);
        }
        /// <summary>
        /// 增加一条记录
        /// </summary>
        public int Add(Angel.IOT3.NodeModel.iot_NodeSensorAlarm model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 修改一条记录
        /// </summary>
        public bool Update(Angel.IOT3.NodeModel.iot_NodeSensorAlarm model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public bool Delete(string where)
        {
            // Takes a condition string instead of an ID and passes it unchanged to
            // dal.Delete(string).
            return dal.Delete(where);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {
            return dal.Delete(ID);
        }

        /// <summary>
        /// 得到一个model实体
        /// </summary>
        public Angel.IOT3.NodeModel.iot_NodeSensorAlarm GetModel(string where)
        {
            // Chosen over GetModel(int) by its string argument; where is forwarded unchanged.
            return dal.GetModel(where);
        }

        /// <summary>
        /// 得到一个model实体
        /// </summary>
        public Angel.IOT3.NodeModel.iot_NodeSensorAlarm GetModel(int ID)
        {
            return dal.GetModel(ID);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string where)
        {
            return dal.GetList(where);
        }

        /// <summary>
        /// 获得对象实体列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.iot_NodeSensorAlarm> GetModelList(string where)
        {
            DataSet ds = dal.GetList(where);
            // Only the first table is read; dal.GetList must return a DataSet with at least one
            // table.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 将表转为实体列表
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>实体列表</returns>
        public List<Angel.IOT3.NodeModel.iot_NodeSensorAlarm> DataTableToList(System.Data.DataTable dt)
        {
            // An empty table yields an empty list rather than null, and rows mapped to null are
            // skipped, so 4 rows with one null mapping give 3 models.
            List<Angel.IOT3.NodeModel.iot_NodeSensorAlarm> modelList = new List<Angel.IOT3.NodeModel.iot_NodeSensorAlarm>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.iot_NodeSensorAlarm model;
                for (int n = 0; n < rowsCount; n++)
                {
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
        /// 将表转为实体列表
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>实体列表</returns>
        public List<Angel.IOT3.NodeModel.iot_NodeSensorAlarm> DataTableToListName(System.Data.DataTable dt)
        {
            // Same loop as DataTableToList, but each row goes through dal.DataRowToModelName;
            // GetModelListName feeds it the first table from dal.GetListName.
            List<Angel.IOT3.NodeModel.iot_NodeSensorAlarm> modelList = new List<Angel.IOT3.NodeModel.iot_NodeSensorAlarm>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.iot_NodeSensorAlarm model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModelName(dt.Rows[n]);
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
        public int GetRecordCount(string where)
        {
            return dal.GetRecordCount(where);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string where, string orderby, int startindex, int endindex)
        {
            return dal.GetListByPage(where, orderby, startindex, endindex);
        }
        /// <summary>
        /// 分页获得对象实体列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.iot_NodeSensorAlarm> GetModelListByPage(string where, string orderby, int startindex, int endindex)
        {
            DataSet ds = dal.GetListByPage(where, orderby, startindex, endindex);
            // Page rows are mapped with DataTableToList, not DataTableToListName.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得对象实体列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.iot_NodeSensorAlarm> GetModelListName(string where)
        {
            DataSet ds = dal.GetListName(where);
            // GetListName and DataTableToListName are used as a pair here.
            return DataTableToListName(ds.Tables[0]);
        }
    }
}
