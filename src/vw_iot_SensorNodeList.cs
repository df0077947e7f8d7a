/*
 * Business wrapper for vw_iot_SensorNodeList with two parallel query families. One is the plain
 * GetModel, GetList and paging calls, and the other is their WithSensorsName counterparts, each
 * mapped by its own data-access row converter. A further set of calls returns NodeSensorSelect
 * items. These are built here column by column from the first table of a data-access result, not
 * through DataRowToModel. The two NodeSensorSelect converters differ only in the column that fills
 * ShortName: the En query is paired with DataTableToNodeSensorEnSelect, and the other two with
 * DataTableToNodeSensorSelect.
 */
using System.Data;
using Angel.IOT3.NodeModel;
using System.Collections.Generic;
namespace Angel.IOT3.NodeBussiness
{
    /// <summary>
    /// vw_iot_SensorNodeList
    /// </summary>
    public class vw_iot_SensorNodeList
    {
        string iotconnectionString;
        Angel.IOT3.NodeDataAccess.vw_iot_SensorNodeList dal;
        public vw_iot_SensorNodeList(string iotconnectionString)
        {
            this.iotconnectionString=iotconnectionString;
            this.dal = new Angel.IOT3.NodeDataAccess.vw_iot_SensorNodeList(iotconnectionString);
        }



        #region  BasicMethod


        /// <summary>
        /// vw_iot_SensorNodeListģ
        /// </summary>
        public Angel.IOT3.NodeModel.vw_iot_SensorNodeList GetModel(string where,string orderby)
        {
            
            // Both where and orderby go to the data-access GetModel unchanged.
            return dal.GetModel(where,orderby);
        }

        /// <summary>
        /// vw_iot_SensorNodeListModelģ
        /// </summary>
        public Angel.IOT3.NodeModel.vw_iot_SensorNodeList GetModelWithSensorsName(string where, string orderby)
        {

            // Takes the same arguments as GetModel but uses the data-access WithSensorsName query
            // and mapping.
            return dal.GetModelWithSensorsName(where, orderby);
        }
        /// <summary>
        /// ݼϣ̬ݼеݣ
        /// </summary>
        public DataSet GetList(string where,string orderby)
        {
            return dal.GetList(where,orderby);
        }
        /// <summary>
        /// ݼϣ̬ݼеݣ
        /// </summary>
        public DataSet GetListWithSensorsName(string where, string orderby)
        {
            return dal.GetListWithSensorsName(where, orderby);
        }
        /// <summary>
        /// ݼϣListģʽ
        /// </summary>
        public List<Angel.IOT3.NodeModel.vw_iot_SensorNodeList> GetModelList(string where,string orderby)
        {
            DataSet ds = dal.GetList(where,orderby);
            // Mapped with DataTableToList, which uses the plain DataRowToModel.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// ݼϣListģʽ
        /// </summary>
        public List<Angel.IOT3.NodeModel.vw_iot_SensorNodeList> GetModelListWithSensorsName(string where, string orderby)
        {
            DataSet ds = dal.GetListWithSensorsName(where, orderby);
            // A WithSensorsName result goes through DataTableToListWithSensorsName, whose row
            // converter pairs with that query, not through DataTableToList.
            return DataTableToListWithSensorsName(ds.Tables[0]);
        }
        /// <summary>
        /// ת
        /// </summary>
        public List<Angel.IOT3.NodeModel.vw_iot_SensorNodeList> DataTableToList(DataTable dt)
        {
            List<Angel.IOT3.NodeModel.vw_iot_SensorNodeList> modelList = new List<Angel.IOT3.NodeModel.vw_iot_SensorNodeList>();
            int rowsCount = dt.Rows.Count;
            // Rows that map to null are skipped, and an empty table gives an empty list.
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.vw_iot_SensorNodeList model;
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
        /// ת
        /// </summary>
        public List<Angel.IOT3.NodeModel.vw_iot_SensorNodeList> DataTableToListWithSensorsName(DataTable dt)
        {
            List<Angel.IOT3.NodeModel.vw_iot_SensorNodeList> modelList = new List<Angel.IOT3.NodeModel.vw_iot_SensorNodeList>();
            int rowsCount = dt.Rows.Count;
            // Same loop as DataTableToList, but each row goes through
            // DataRowToModelWithSensorsName.
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.vw_iot_SensorNodeList model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModelWithSensorsName(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// ָҳݼ
        /// </summary>
        public int GetRecordCount(string where)
        {
            // Counts with the filter alone, and there is no WithSensorsName count.
            return dal.GetRecordCount(where);
        }
        /// <summary>
        /// ָҳݼ
        /// </summary>
        /// <param name="where">Where</param>
        /// <param name="orderby">ֶ</param>
        /// <param name="startindex">Ŀʼ--00</param>
        /// <param name="endindex">Ľ--20</param>
        public DataSet GetListByPage(string where, string orderby, int startindex, int endindex)
        {
            return dal.GetListByPage(where, orderby, startindex, endindex);
        }
        /// <summary>
        /// ָҳݼ
        /// </summary>
        /// <param name="where">Where</param>
        /// <param name="orderby">ֶ</param>
        /// <param name="startindex">Ŀʼ--00</param>
        /// <param name="endindex">Ľ--20</param>
        public DataSet GetListByPageWithSensorsName(string where, string orderby, int startindex, int endindex)
        {
            return dal.GetListByPageWithSensorsName(where, orderby, startindex, endindex);
        }
        /// <summary>
        /// ָҳЧ
        /// </summary>
        public List<Angel.IOT3.NodeModel.vw_iot_SensorNodeList> GetModelListByPage(string where, string orderby, int startindex, int endindex)
        {
            DataSet ds = dal.GetListByPage(where, orderby, startindex, endindex);
            // Paged plain query mapped by DataTableToList.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// ָҳЧ
        /// </summary>
        public List<Angel.IOT3.NodeModel.vw_iot_SensorNodeList> GetModelListByPageWithSensorsName(string where, string orderby, int startindex, int endindex)
        {
            DataSet ds = dal.GetListByPageWithSensorsName(where, orderby, startindex, endindex);
            // Paged WithSensorsName query, kept with its matching converter.
            return DataTableToListWithSensorsName(ds.Tables[0]);
        }


        /// <summary>
        /// ݼ豸ȡģбԱView_nodeSensor
        /// <param name="sensornos">豸</param>
        /// </summary>
        public List<Angel.IOT3.NodeModel.NodeSensorSelect> getNodeSensorbySensorIDList(string where, string sensornos)  //豸ʱ
        {
            // Passes sensornos as one string to the string overload of the data-access query, then
            // maps the first table with the ShortName column.
            DataSet ds = dal.getNodeSensorbySensorIDList(where, sensornos);

            List<NodeSensorSelect> list = DataTableToNodeSensorSelect(ds.Tables[0]);

            return list;
        }

        public List<Angel.IOT3.NodeModel.NodeSensorSelect> getNodeSensorbySensorIDList(string where, int sensorno)  //豸ʹ
        {
            // Int overload of the same query: one sensor number is passed and the result is mapped
            // the same way.
            DataSet ds = dal.getNodeSensorbySensorIDList(where, sensorno);

            List<NodeSensorSelect> list = DataTableToNodeSensorSelect(ds.Tables[0]);
            return list;
        }
        /// <summary>
        /// ӢƵҊб
        /// </summary>
        public List<Angel.IOT3.NodeModel.NodeSensorSelect> getNodeSensorbySensorIDEnList(string where, int sensorno)    //豸ʹ
        {
            // Calls the En data-access query and maps it with DataTableToNodeSensorEnSelect, which
            // reads the EnName column.
            DataSet ds = dal.getNodeSensorbySensorIDEnList(where, sensorno);
            List<NodeSensorSelect> list = DataTableToNodeSensorEnSelect(ds.Tables[0]);
            return list;
        }

        /// <summary>
        /// Builds one item per row, unlike DataTableToList, which drops nulls. A field is set only
        /// when its column text is not empty, and otherwise keeps the value a new NodeSensorSelect
        /// has.
        /// </summary>
        public List<Angel.IOT3.NodeModel.NodeSensorSelect> DataTableToNodeSensorEnSelect(DataTable dt)
        {
            List<NodeSensorSelect> list1 = new List<NodeSensorSelect>();
            // Columns are read by name, so a missing column makes the DataRow indexer throw. A
            // DBNull value gives "" from ToString and leaves the field unset.
            foreach (DataRow dr in dt.Rows)
            {
                NodeSensorSelect item = new NodeSensorSelect();
                if (dr != null)
                {
                    if (dr["NodeNo"].ToString() != "" && dr["NodeNo"] != null)
                    {
                        // int.Parse throws FormatException on non-integer text: "5" gives 5, but
                        // "5.0" throws.
                        item.NodeNo = int.Parse(dr["NodeNo"].ToString());
                    }
                    if (dr["UniqueID"].ToString() != "")
                    {
                        item.UniqueID = dr["UniqueID"].ToString();
                    }


                    if (dr["SensorNo"].ToString() != "" && dr["SensorNo"] != null)
                    {
                        item.SensorNo = int.Parse(dr["SensorNo"].ToString());
                    }
                    if (dr["Channel"].ToString() != "" && dr["Channel"] != null)
                    {
                        item.Channel = int.Parse(dr["Channel"].ToString());
                    }

                    if (dr["Location"].ToString() != "" && dr["Location"] != null)
                    {
                        item.Location = dr["Location"].ToString();
                    }

                    if (dr["EnName"].ToString() != "" && dr["EnName"] != null)
                    {
                        // EnName fills the same ShortName property that
                        // DataTableToNodeSensorSelect fills. A row with EnName "Temp" and NodeNo
                        // DBNull gives ShortName "Temp" and leaves NodeNo unset.
                        item.ShortName = dr["EnName"].ToString();
                    }

                }
                list1.Add(item);
            }

            return list1;
        }
        /// <summary>
        /// Same conversion as DataTableToNodeSensorEnSelect, except that ShortName comes from the
        /// ShortName column.
        /// </summary>
        public List<Angel.IOT3.NodeModel.NodeSensorSelect> DataTableToNodeSensorSelect(DataTable dt)
        {
            List<NodeSensorSelect> list1 = new List<NodeSensorSelect>();
            foreach (DataRow dr in dt.Rows)
            {
                NodeSensorSelect item = new NodeSensorSelect();
                if (dr != null)
                {
                    if (dr["NodeNo"].ToString() != "" && dr["NodeNo"] != null)
                    {
                        item.NodeNo = int.Parse(dr["NodeNo"].ToString());
                    }
                    // UniqueID is checked only for empty text and is copied as a string.
                    if (dr["UniqueID"].ToString() != "")
                    {
                        item.UniqueID = dr["UniqueID"].ToString();
                    }


                    if (dr["SensorNo"].ToString() != "" && dr["SensorNo"] != null)
                    {
                        item.SensorNo = int.Parse(dr["SensorNo"].ToString());
                    }
                    if (dr["Channel"].ToString() != "" && dr["Channel"] != null)
                    {
                        // Channel is parsed like NodeNo and SensorNo, so non-numeric text throws.
                        item.Channel = int.Parse(dr["Channel"].ToString());
                    }

                    if (dr["Location"].ToString() != "" && dr["Location"] != null)
                    {
                        item.Location = dr["Location"].ToString();
                    }

                    if (dr["ShortName"].ToString() != "" && dr["ShortName"] != null)
                    {
                        item.ShortName = dr["ShortName"].ToString();
                    }

                }
                // The item is added even when every column was empty, so the list has one entry
                // per row.
                list1.Add(item);
            }

            return list1;
        }
        #endregion  BasicMethod
    }
}
