/*
 * Data access for VLCVideoInfo that also manages a video node's links to facilities in two
 * separate lists, others and remarks. Each method builds a FacilitiesList on this object's
 * connection string and picks the list with the VideoOthers or VideoRemarks selector. It then
 * either deletes every link of a node or adds one link.
 */
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:VLCVideoInfo
    /// </summary>
    public class VLCVideoInfo : DataAccessBase<Angel.IOT3.NodeModel.VLCVideoInfo>
    {
        public VLCVideoInfo(string connectionString) : base(connectionString, "VLCVideoInfo", "ID")
        {
        }

        /// <summary>
        /// 删除视频节点的 others 设施列表，返回删除的条数
        /// </summary>
        public int DeleteFacilitiesListOthers(int nodeid)
        {
            // A fresh FacilitiesList is made per call, so no list object is kept between calls.
            return new FacilitiesList(connectionString, FacilitiesList.VideoOthers).DeleteByNode(nodeid);
        }

        /// <summary>
        /// 添加视频节点的 others 设施关联，返回新关联的ID
        /// </summary>
        public int AddFacilitiesListOthers(int ID, int facilitiesid, string facilitiestype)
        {
            return new FacilitiesList(connectionString, FacilitiesList.VideoOthers).Add(ID, facilitiesid, facilitiestype);
        }

        /// <summary>
        /// 删除视频节点的 remarks 设施列表，返回删除的条数
        /// </summary>
        public int DeleteFacilitiesListbyRemarks(int nodeid)
        {
            return new FacilitiesList(connectionString, FacilitiesList.VideoRemarks).DeleteByNode(nodeid);
        }

        /// <summary>
        /// 添加视频节点的 remarks 设施关联，返回新关联的ID
        /// </summary>
        public int AddFacilitiesListbyRemarks(int remarks, int facilitiesid, string facilitiestype)
        {
            // The remarks argument fills the same node slot that ID fills in the others list.
            return new FacilitiesList(connectionString, FacilitiesList.VideoRemarks).Add(remarks, facilitiesid, facilitiestype);
        }
    }
}
