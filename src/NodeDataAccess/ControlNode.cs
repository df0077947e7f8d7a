using System.Collections.Generic;
using System.Data;
using Microsoft.Data.Sqlite;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:ControlNode
    /// </summary>
    public class ControlNode : DataAccessBase<Angel.IOT3.NodeModel.ControlNode>
    {
        public ControlNode(string connectionString) : base(connectionString, "ControlNode", "ID")
        {
        }

        /// <summary>
        /// 控制面板查询设备关联关系
        /// </summary>
        /// <remarks>
        /// The links of the panels matching where (on ControlNode's columns): each device's 'nodeid' list and
        /// the panel's 'others' list (DeviceID null), one row per link with the panel, the device, ListType and
        /// the facility's type, ID, number and name; by panel, device and link.
        /// </remarks>
        public DataSet GetControlNodesExtendInfo(string where)
        {
            string sql = "select n.ID as ControlNodeID, n.UniqueID, n.NodeName, n.AreaID, d.ID as DeviceID, d.ParentID, d.DeviceNo, d.DeviceName,"
                + " f.ListType, f.FacilitiesType, f.FacilitiesID, f.FacilitiesNo, f.FacilitiesName"
                + " from vw_iot_FacilitiesList f left join ControlDevice d on f.ListType=@nodeid and d.ID=f.NodeID"
                + " join (select * from ControlNode" + Where(where) + ") n on n.ID=(case f.ListType when @others then f.NodeID else d.ControlNodeID end)"
                + " where f.ListType in (@nodeid,@others)"
                + " order by n.ID, d.ID, f.ID";
            return DbHelperSQLite.Query(connectionString, sql, new SqliteParameter("@nodeid", FacilitiesList.NodeId), new SqliteParameter("@others", FacilitiesList.Others));
        }

        /// <summary>
        /// 控制面板查询非关联设备
        /// </summary>
        /// <remarks>
        /// The rows of vw_iot_ControlDeviceList, narrowed by AreaID in areaids, ID in ids and UniqueID in uniqueids
        /// where each list is given. n picks by link: 0 the devices no panel has as a facility (in a 'nodeid' or
        /// 'others' list), otherwise those some panel has.
        /// </remarks>
        public DataSet GetDeviceAllInfo(string areaids, string ids, string uniqueids, int n)
        {
            List<SqliteParameter> parameters = new List<SqliteParameter>
            {
                new SqliteParameter("@type", "ControlDevice"),
                new SqliteParameter("@nodeid", FacilitiesList.NodeId),
                new SqliteParameter("@others", FacilitiesList.Others),
                new SqliteParameter("@n", n)
            };
            string sql = "select * from vw_iot_ControlDeviceList c where exists (select 1 from FacilitiesList f"
                + " where f.FacilitiesType=@type and f.FacilitiesID=c.ID and f.ListType in (@nodeid,@others)) = (@n<>0)";
            if (!string.IsNullOrWhiteSpace(areaids))
            {
                sql += " and AreaID in (" + InList(areaids, "area", parameters) + ")";
            }
            if (!string.IsNullOrWhiteSpace(ids))
            {
                sql += " and ID in (" + InList(ids, "id", parameters) + ")";
            }
            if (!string.IsNullOrWhiteSpace(uniqueids))
            {
                sql += " and UniqueID in (" + InList(uniqueids, "unique", parameters) + ")";
            }
            return DbHelperSQLite.Query(connectionString, sql + " order by ID", parameters.ToArray());
        }

        /// <summary>
        /// 控制面板一个设备关联的设施类型及内容
        /// </summary>
        public DataSet GetControlDeviceInfo(int controlNodeId, string nodeUnique, string deviceNo)
        {
            return new ControlDevice(connectionString).GetControlDeviceInfo(controlNodeId, nodeUnique, deviceNo);
        }

        /// <summary>
        /// 删除控制面板others，返回删除的条数
        /// </summary>
        public int DeleteFacilitiesListOthers(int id)
        {
            return new FacilitiesList(connectionString, FacilitiesList.Others).DeleteByNode(id);
        }

        /// <summary>
        /// 添加控制面板others，返回新关联的ID
        /// </summary>
        public int AddFacilitiesListOthers(int id, int facilitiesid, string facilitiestype)
        {
            return new FacilitiesList(connectionString, FacilitiesList.Others).Add(id, facilitiesid, facilitiestype);
        }

        /// <summary>
        /// 删除控制设施列表，通过nodeid（设备ID），返回删除的条数
        /// </summary>
        public int DeleteFacilitiesListbynodeid(int nodeid)
        {
            return new FacilitiesList(connectionString, FacilitiesList.NodeId).DeleteByNode(nodeid);
        }

        /// <summary>
        /// 添加控制设施列表，返回新关联的ID
        /// </summary>
        public int AddFacilitiesListbynodeid(int nodeid, int facilitiesid, string facilitiestype)
        {
            return new FacilitiesList(connectionString, FacilitiesList.NodeId).Add(nodeid, facilitiesid, facilitiestype);
        }
    }
}
