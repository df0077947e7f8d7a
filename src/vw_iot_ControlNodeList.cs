/*
 * Read-only business wrapper for vw_iot_ControlNodeList that forwards queries to the data-access
 * class and maps results to models. GetModelListByAreaIDs builds on GetModelList. It turns an
 * empty filter into an always-true one and checks the area-ID text with a regular expression. When
 * area IDs other than "0" are given, it then appends an AreaID IN list.
 */
using System.Data;
using System.Text.RegularExpressions;
using Angel.IOT3.NodeModel;
using System.Collections.Generic;
namespace Angel.IOT3.NodeBussiness
{
    /// <summary>
    /// vw_iot_ControlNodeList
    /// </summary>
    public class vw_iot_ControlNodeList
    {
        string iotconnectionString;
        Angel.IOT3.NodeDataAccess.vw_iot_ControlNodeList dal;
        public vw_iot_ControlNodeList(string iotconnectionString)
        {
            this.iotconnectionString=iotconnectionString;
            this.dal = new Angel.IOT3.NodeDataAccess.vw_iot_ControlNodeList(iotconnectionString);
        }
        #region  BasicMethod

        /// <summary>
        /// vw_iot_ControlNodeListģ
        /// </summary>
        public Angel.IOT3.NodeModel.vw_iot_ControlNodeList GetModel(string strWhere)
        {
            
            return dal.GetModel(strWhere);
        }

        /// <summary>
        /// ݼϣ̬ݼеݣ
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// ǰм
        /// </summary>
        public DataSet GetList(int Top,string strWhere,string filedOrder)
        {
            // Top, strWhere and filedOrder go to the data-access overload in the same order.
            return dal.GetList(Top,strWhere,filedOrder);
        }
        /// <summary>
        /// ݼϣListģʽ
        /// </summary>
        public List<Angel.IOT3.NodeModel.vw_iot_ControlNodeList> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// ת
        /// </summary>
        public List<Angel.IOT3.NodeModel.vw_iot_ControlNodeList> DataTableToList(DataTable dt)
        {
            List<Angel.IOT3.NodeModel.vw_iot_ControlNodeList> modelList = new List<Angel.IOT3.NodeModel.vw_iot_ControlNodeList>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.vw_iot_ControlNodeList model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // A null model from DataRowToModel is not added, and an empty table gives an
                    // empty list.
                    model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
        public DataSet GetAllList()
        {
            return GetList("");
        }
        /// <summary>
        /// ָҳݼ
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// ָҳݼ
        /// </summary>
        /// <param name="strWhere">Where</param>
        /// <param name="orderby">ֶ</param>
        /// <param name="startIndex">Ŀʼ--00</param>
        /// <param name="endIndex">Ľ--20</param>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }
        /// <summary>
        /// ָҳ
        /// </summary>
        public List<Angel.IOT3.NodeModel.vw_iot_ControlNodeList> GetModelListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
            // Maps the first table of the paged result through DataTableToList.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// ݽڵʶȡ豸Ϣ
        /// </summary>
        /// <param name="areaids">id</param>
        /// <param name="where">ѯ </param>
        public List<Angel.IOT3.NodeModel.vw_iot_ControlNodeList> GetModelListByAreaIDs(string areaids, string where)
        {
            // An empty filter becomes " 1=1 " so that the " and AreaID" clause appended below
            // always follows a condition.
            if (where=="")
            {
                where = " 1=1 ";
            }
            string whereStr = where;
            // An areaids of exactly "0" means no area restriction, and the filter is used as it
            // is.
            if (areaids!="0")
	        {
                // Accepts only integers separated by commas with optional spaces, such as "3,
                // 7,12". Anything else, including null or an empty string, is replaced by -1, so
                // the IN list always holds integers.
                if (!Regex.IsMatch(areaids ?? "", @"^\s*\d+(\s*,\s*\d+)*\s*$"))
                {
                    areaids = "-1";
                }
		        // With where "" and areaids "3,7" this gives " 1=1  and  AreaID in (3,7)".
		        whereStr = whereStr+" and  AreaID in ("+areaids+")";
	        }
            return GetModelList(whereStr);
        }

        #endregion  BasicMethod
    }
}
