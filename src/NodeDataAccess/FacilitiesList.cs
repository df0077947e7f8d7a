using Microsoft.Data.Sqlite;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 设施关联表 FacilitiesList 中的一种列表：ListType 说明 NodeID 是谁的ID（见 iot.sql）。
    /// Serves the link methods of ControlNode and VLCVideoInfo.
    /// </summary>
    internal class FacilitiesList : DataAccessBase<FacilitiesList.Link>
    {
        /// <summary>控制面板设备的设施列表，NodeID 为 ControlDevice 的ID</summary>
        public const string NodeId = "nodeid";
        /// <summary>控制面板的 others 列表，NodeID 为 ControlNode 的ID</summary>
        public const string Others = "others";
        /// <summary>视频节点的 others 列表，NodeID 为 VLCVideoInfo 的ID</summary>
        public const string VideoOthers = "vlcothers";
        /// <summary>视频节点的 remarks 列表，NodeID 为 VLCVideoInfo 的ID</summary>
        public const string VideoRemarks = "vlcremarks";

        /// <summary>
        /// 一条设施关联
        /// </summary>
        internal class Link
        {
            public int ID { get; set; }
            public string ListType { get; set; }
            public int? NodeID { get; set; }
            public int? FacilitiesID { get; set; }
            public string FacilitiesType { get; set; }
        }

        readonly string listType;

        public FacilitiesList(string connectionString, string listType) : base(connectionString, "FacilitiesList", "ID")
        {
            this.listType = listType;
        }

        /// <summary>
        /// 把一个设施加入节点的列表，返回新关联的ID
        /// </summary>
        public int Add(int nodeid, int facilitiesid, string facilitiestype)
        {
            return Add(new Link { ListType = listType, NodeID = nodeid, FacilitiesID = facilitiesid, FacilitiesType = facilitiestype });
        }

        /// <summary>
        /// 删除节点的整个列表，返回删除的条数
        /// </summary>
        public int DeleteByNode(int nodeid)
        {
            return DeleteWhere("ListType=@ListType and NodeID=@NodeID", new SqliteParameter("@ListType", listType), new SqliteParameter("@NodeID", nodeid));
        }
    }
}
