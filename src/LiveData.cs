/*
 * Exposes reads of node live data by forwarding requests to an Angel.IOT3.NodeDataAccess.LiveData
 * object created in the constructor from the connection string. Beside record counts, existence
 * checks and paged queries, it offers many GetData-style overloads that pass grain size, value
 * type, time range, ordering, a unit flag and a node list through to matching dal methods and
 * return their DataSet. The model-list methods take the first table of a returned DataSet and turn
 * each row into a LiveData model by calling dal.DataRowToModel with the same key list used for the
 * query. No DataSet is cached or altered on the way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Angel.IOT3.NodeModel;

namespace Angel.IOT3.NodeBussiness
{
    public class LiveData
    {
        string iotconnectionString;
        Angel.IOT3.NodeDataAccess.LiveData dal;

        public LiveData(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            // dal is created once here, so every query in the class goes to the database named by
            // this connection string.
            dal = new Angel.IOT3.NodeDataAccess.LiveData(iotconnectionString);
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
        public Angel.IOT3.NodeModel.LiveData GetModel(string where, string orderby = "", string keys = "")
        {
            // Empty-string defaults for orderby and keys are forwarded as given to dal.GetModel.
            return dal.GetModel(where, orderby, keys);
        }

        /// <summary>
        /// 获得数据列表
        /// where 和 keys 使用小写，因为速度很重要
        /// </summary>
        public DataSet GetList(string where, string orderby="", string keys="")
        {
            // GetList has the same empty-string defaults as GetModel, so GetList(where) forwards
            // where together with two empty strings.
            return dal.GetList(where, orderby, keys);
        }

        /// <summary>
        /// 获得对象实体列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.LiveData> GetModelList(string where, string orderby, string keys)
        {
            // keys goes both to the query and to DataTableToList, so each row is mapped with the
            // key list it was fetched with; only the first table of the DataSet is read.
            DataSet ds = dal.GetList(where, orderby, keys);
            return DataTableToList(ds.Tables[0],keys);
        }

        /// <summary>
        /// 将表转为实体列表
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>实体列表</returns>
        public List<Angel.IOT3.NodeModel.LiveData> DataTableToList(System.Data.DataTable dt, string keys)
        {
            // Returns an empty list for an empty table; a row mapped to null is skipped, so a
            // 5-row table with two such rows gives 3 models in table order.
            List<Angel.IOT3.NodeModel.LiveData> modelList = new List<Angel.IOT3.NodeModel.LiveData>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.LiveData model;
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
        public List<Angel.IOT3.NodeModel.LiveData> GetModelListByPage(string where, string orderby, int startindex, int endindex,string keys)
        {
            DataSet ds = dal.GetListByPage(where, orderby, startindex, endindex, keys);
            return DataTableToList(ds.Tables[0], keys);
        }

        /// <summary>
        /// 获得对象实体，只有英文
        /// </summary>
        public DataSet GetDataEn(string grainsize, string valuetype, string startime, string endtime, string orderby, bool unit, string nodenolist, bool isdatetime = false)
        {
            // Calls the seven-argument dal.GetDataEn; the paged nine-argument form is reached
            // through GetDataEn2.
            return dal.GetDataEn(grainsize, valuetype, startime, endtime, orderby, unit, nodenolist);
        }

        /// <summary>
        /// 获得对象实体
        /// </summary>
        public DataSet GetData(string grainsize, string valuetype, string startime, string endtime, string orderby, bool unit, string nodenolist, bool isdatetime = false)
        {
            // Overload resolution on dal.GetData picks the form taking grain size, value type,
            // time strings, ordering, unit and node list; the other GetData overloads in this
            // class reach different dal.GetData forms by their argument types.
            return dal.GetData(grainsize, valuetype, startime, endtime, orderby, unit, nodenolist);
        }

        /// <summary>
        /// 获得对象实体,没有输出节点名称
        /// </summary>
        public DataSet GetDataNoName(string grainsize, string valuetype, string startime, string endtime, string orderby, bool unit, string nodenolist, bool isdatetime = false)
        {
            return dal.GetDataNoName(grainsize, valuetype, startime, endtime, orderby, unit, nodenolist);
        }

        /// <summary>
        /// 生成静态
        /// </summary>
        public DataSet GetDataStatic(string grainsize, string valuetype, string startime, string endtime, string orderby, bool unit, string nodeunique)
        {
            return dal.GetDataStatic(grainsize, valuetype, startime, endtime, orderby, unit, nodeunique);
        }

        /// <summary>
        /// [Echart]获取节点[实时数据]数据
        /// </summary>
        public DataSet GetData(string nodenos, string grainsize, string sensorno, string channel, bool unit, int topnum, string valuetype)
        {
            // This overload is told apart from the other GetData forms by its leading node list
            // and its int topnum, and passes them to the dal.GetData of the same shape.
            return dal.GetData(nodenos, grainsize, sensorno, channel, unit, topnum, valuetype);
        }

        /// <summary>
        /// [Echart]获取节点[实时数据]数据
        /// </summary>
        public DataSet GetDataAllTime(string nodenos, string grainsize, string sensorno, string channel, bool unit, DateTime starttime, DateTime endtime, string valuetype)
        {
            // Unlike the string time ranges elsewhere, starttime and endtime arrive here as
            // DateTime values and are forwarded in that type.
            return dal.GetDataAllTime(nodenos, grainsize, sensorno, channel, unit, starttime, endtime, valuetype);
        }

        /// <summary>
        /// [Echart]历史数据行数
        /// </summary>
        public int GetDataCount(string grainsize, string startime, string endtime, string nodenolist)
        {
            return dal.GetDataCount(grainsize, startime, endtime, nodenolist);
        }

        /// <summary>
        /// 获取数据[抗病虫害]
        /// </summary>
        public DataSet GetDataOneSensor(string grainsize, string valuetype, string begintime, string endtime, int range, string where)
        {
            return dal.GetDataOneSensor(grainsize, valuetype, begintime, endtime, range, where);
        }

        /// <summary>
        /// 获取数据[总的数据]
        /// </summary>
        public DataSet GetDataSum(string grainsize, string begintime, string endtime, string where)
        {
            return dal.GetDataSum(grainsize, begintime, endtime, where);
        }

        /// <summary>
        /// 获取数据[抗病虫害]
        /// </summary>
        public DataSet GetDataOneSensorNoControlTime(string grainsize, string valuetype, string begintime, string endtime, int range, string where, string orderby)
        {
            return dal.GetDataOneSensorNoControlTime(grainsize, valuetype, begintime, endtime, range, where, orderby);
        }

        /// <summary>
        /// 取得单个参数的数据列表[数据查询]
        /// </summary>
        public DataSet GetDataOneSensor(string grainsize, string valuetype, string begintime, string endtime, int range, string where, string sb_columns3)
        {
            // The six-argument and seven-argument GetDataOneSensor overloads differ only by
            // sb_columns3, and each is sent to the dal.GetDataOneSensor of the same shape.
            return dal.GetDataOneSensor(grainsize, valuetype, begintime, endtime, range, where, sb_columns3);
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        public DataSet GetData(string grainsize, string valuetype, string begintime, string endtime, int nodeno, int senserno, int channelid)
        {
            // nodeno, senserno and channelid are ints here, which picks the int-typed dal.GetData
            // overload.
            return dal.GetData(grainsize, valuetype, begintime, endtime, nodeno, senserno, channelid);
        }

        /// <summary>
        /// 获得对象实体
        /// </summary>
        public DataSet GetData(string grainsize, string valuetype, string startime, string endtime, string orderby, int startindex, int endindex, bool unit, string nodenolist)
        {
            // startindex and endindex sit between orderby and unit in this overload and are
            // forwarded in that position to the paged dal.GetData.
            return dal.GetData(grainsize, valuetype, startime, endtime, orderby, startindex, endindex, unit, nodenolist);
        }

        /// <summary>
        /// 获得对象实体[只有英文]
        /// </summary>
        public DataSet GetDataEn2(string grainsize, string valuetype, string startime, string endtime, string orderby, int startindex, int endindex, bool unit, string nodenolist)
        {
            // Forwards to the nine-argument, paged dal.GetDataEn overload, with startindex and
            // endindex in the same positions.
            return dal.GetDataEn(grainsize, valuetype, startime, endtime, orderby, startindex, endindex, unit, nodenolist);
        }

        /// <summary>
        /// 获得对象实体[加入产品参数]
        /// </summary>
        public DataSet GetData(string grainsize, string valuetype, string startime, string endtime, string orderby, bool unit, int range, List<NodeModel.ProductSensor> sensorlist, string nodenolist)
        {
            // sensorlist is passed as the same List reference along with range; this overload is
            // picked by its int range and List<ProductSensor> arguments.
            return dal.GetData(grainsize, valuetype, startime, endtime, orderby, unit, range, sensorlist, nodenolist);
        }

        /// <summary>
        /// 获得对象实体[加入产品参数]
        /// </summary>
        public DataSet GetDataEn(string grainsize, string valuetype, string startime, string endtime, string orderby, bool unit, int range, List<NodeModel.ProductSensor> sensorlist, string nodenolist)
        {
            return dal.GetDataEn(grainsize, valuetype, startime, endtime, orderby, unit, range, sensorlist, nodenolist);
        }

        /// <summary>
        /// 获得节点统计
        /// </summary>
        public DataSet GetNodeStatistic(string uniqueid, DateTime starttime, DateTime endtime)
        {
            return dal.GetNodeStatistic(uniqueid, starttime, endtime);
        }

        /// <summary>
        /// 获得节点统计
        /// </summary>
        public DataSet GetTopData(string uniqueid, string grainsize, int sensorno, int channel, DateTime starttime, DateTime endtime)
        {
            // sensorno and channel are ints here, unlike the string forms taken by the GetData
            // overload with topnum.
            return dal.GetTopData(uniqueid, grainsize, sensorno, channel, starttime, endtime);
        }
        /// <summary>
        /// 获得每日汇总数据
        /// </summary>
        public DataSet GetDaySumData(string where)
        {
            return dal.GetDaySumData(where);
        }
    }
}
