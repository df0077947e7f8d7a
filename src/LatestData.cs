/*
 * Provides latest-data reads for IoT nodes by forwarding requests to an
 * Angel.IOT3.NodeDataAccess.LatestData object built in the constructor from the connection string.
 * Most methods return that object's DataSet or model as is, while the model-list methods map the
 * first table of a DataSet through DataTableToList with a key list. GetListAlarm alone keeps state
 * between calls, storing its DataSet in Angel.IOT3.Common.Web.DataCache under a key built from the
 * connection string and both arguments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Angel.IOT3.Common.Web;


namespace Angel.IOT3.NodeBussiness
{
    public class LatestData
    {
        string iotconnectionString;
        Angel.IOT3.NodeDataAccess.LatestData dal;

        /// <summary>
        /// The connection string is kept as well as used for dal because GetListAlarm puts it into
        /// its cache key, which keeps results from different databases apart.
        /// </summary>
        public LatestData(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            dal = new Angel.IOT3.NodeDataAccess.LatestData(iotconnectionString);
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
        /// 得到一个model实体
        /// </summary>
        public Angel.IOT3.NodeModel.LatestData GetModel(string where, string orderby = "", string keys = "")
        {
            // orderby and keys default to empty strings and are forwarded as given, so a call with
            // only where passes two empty strings to dal.GetModel.
            return dal.GetModel(where,orderby,keys);
        }

        /// <summary>
        /// 获得数据列表
        /// where 和 keys 使用小写，因为速度很重要
        /// </summary>
        public DataSet GetList(string where, string orderby, string keys)
        {
            return dal.GetList(where, orderby, keys);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListByUnique(string where, string uniqueid, string orderby)
        {
            return dal.GetListByUnique(where, uniqueid, orderby);
        }

        /// <summary>
        /// 获得警报数据列表
        /// </summary>
        public DataSet GetListAlarm(string where, string orderby)
        {
            // The key joins the connection string, where and orderby with underscores; for where
            // "a=1" and orderby "ID" it ends in "_a=1_ID", so any change to either argument, even
            // in spacing, gives a separate cache entry.
            string cachename = "LatestData_GetListAlarmByCache_" + iotconnectionString + "_" + where + "_" + orderby;
            object ch_obj = Angel.IOT3.Common.Web.DataCache.GetCache(cachename);
            // A missing entry triggers the dal query and stores its result; a stored entry is
            // returned without calling dal.
            if (ch_obj == null)
            {
                DataSet newobj = dal.GetListAlarm(where, orderby);
                // The entry is given a time three minutes after now and TimeSpan.Zero, so repeat
                // calls within that window may get the stored DataSet rather than a fresh query.
                Angel.IOT3.Common.Web.DataCache.SetCache(cachename, newobj, DateTime.Now.AddMinutes(3), TimeSpan.Zero);
                return newobj;
            }
            else
            {
                return ch_obj as DataSet;
            }
        }

        /// <summary>
        /// 获得警报数据列表
        /// </summary>
        public DataSet GetListAlarmEn(string where, string orderby)
        {
            return dal.GetListAlarmEn(where, orderby);
        }

        /// <summary>
        /// 获得数据列表[范围报警]
        /// </summary>
        public DataSet GetListRange(string where, string orderby)
        {
            return dal.GetListRange(where, orderby);
        }

        /// <summary>
        /// 获得数据列表[范围报警]
        /// </summary>
        public DataSet GetListEnRange(string where, string orderby)
        {
            return dal.GetListEnRange(where, orderby);
        }

        /// <summary>
        /// 获得对象实体列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.LatestData> GetModelList(string where, string orderby, string keys)
        {
            DataSet ds = dal.GetList(where, orderby, keys);
            // The same keys string that shaped the query is passed to the row mapping, so rows are
            // read with the list they were fetched with.
            return DataTableToList(ds.Tables[0], keys);
        }

        /// <summary>
        /// 获得对象实体列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.LatestData> GetModelListbyalarm(string where)
        {
            DataSet ds = dal.GetListbyalarm(where);
            // Callers give no key list here; a fixed six-name list is passed to DataRowToModel for
            // the rows from dal.GetListbyalarm, and GetModelListbyyuyinalarm uses the same list.
            return DataTableToList(ds.Tables[0], "LatestDataID,CollectionTime,UniqueID,Channel,SensorNo,Data");
        }

        /// <summary>
        /// 获取语音报警列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.LatestData> GetModelListbyyuyinalarm(string where)
        {
            DataSet ds = dal.GetyuyinListbyalarm(where);
            return DataTableToList(ds.Tables[0], "LatestDataID,CollectionTime,UniqueID,Channel,SensorNo,Data");
        }

        /// <summary>
        /// 获得列表[警报同步]
        /// </summary>
        public DataSet GetListbyalarmWithalarm(string where)
        {
            return dal.GetListbyalarmWithalarm(where);
        }


        /// <summary>
        /// 将表转为实体列表
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>实体列表</returns>
        public List<Angel.IOT3.NodeModel.LatestData> DataTableToList(System.Data.DataTable dt, string keys)
        {
            // An empty table gives an empty list, not null; rows mapped to null are dropped, so
            // the list can be shorter than the row count.
            List<Angel.IOT3.NodeModel.LatestData> modelList = new List<Angel.IOT3.NodeModel.LatestData>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.LatestData model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n], keys);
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
        public DataSet GetListByPage(string where, string orderby, int startindex, int endindex, string keys)
        {
            return dal.GetListByPage(where, orderby, startindex, endindex, keys);
        }
        /// <summary>
        /// 分页获得对象实体列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.LatestData> GetModelListByPage(string where, string orderby, int startindex, int endindex, string keys)
        {
            DataSet ds = dal.GetListByPage(where, orderby, startindex, endindex, keys);
            return DataTableToList(ds.Tables[0], keys);
        }

        /// <summary>
        /// 分页获得所有节点最后时间的数据
        /// </summary>
        public DataSet GetLastData(string orderby, int beginindex, int endindex, bool unit, string nodelist)
        {
            return dal.GetLastData(orderby, beginindex, endindex, unit, nodelist);
        }
    }
}
