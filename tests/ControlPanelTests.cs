/*
 * Exercises the control panel business classes against a fresh SQLite database for each test. The
 * tests cover ControlNode and ControlDevice reads and writes, which take where, order and
 * column-list strings. They also cover the link lists that tie panels and devices to sensor nodes,
 * LED boards, videos and other devices, and VLCVideoInfo's own lists and its cache. Panel and
 * Device create rows through the business classes, while rows that no class writes go in through
 * Sql. Results are read back through Col, so every cell is compared as a string. Paged calls take
 * a first and a last row number, both inclusive, in the chosen order.
 */
using System.Data;
using M = Angel.IOT3.NodeModel;

namespace Angel.IOT3.NodeBussiness.Tests;

public class ControlPanelTests : DbTest
{
    /// <summary>
    /// Reads one column of the first table as strings. A DBNull cell turns into an empty string,
    /// which is how null columns appear in the assertions.
    /// </summary>
    static string[] Col(DataSet ds, string name) => ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();

    /// <summary>
    /// Adds a panel in the given area, named "p-" plus its UniqueID. The empty column list writes
    /// every field. A later test matches that name, "p-u2".
    /// </summary>
    int Panel(string unique, int area) => new ControlNode(Con).Add(new M.ControlNode { UniqueID = unique, NodeName = "p-" + unique, AreaID = area }, "");

    /// <summary>
    /// Adds a device under a panel and a parent, named "n-" plus its number. A ParentID of 0 is
    /// used for top-level devices, and a device ID for a child.
    /// </summary>
    int Device(int panel, int parent, string no) => new ControlDevice(Con).Add(new M.ControlDevice { ControlNodeID = panel, ParentID = parent, DeviceNo = no, DeviceName = "n-" + no }, "");

    [Fact]
    public void ControlNode_keys_family()
    {
        var b = new ControlNode(Con);
        // An empty table reports 0 as its largest ID.
        Assert.Equal(0, b.GetMaxId());
        int east = b.Add(new M.ControlNode { UniqueID = "u1", NodeName = "east", AreaID = 1 }, "");
        // Only UniqueID and NodeName are written, so AreaID stays null, as the next lookup checks.
        int west = b.Add(new M.ControlNode { UniqueID = "u2", NodeName = "west" }, "UniqueID,NodeName");
        Assert.Equal(west, b.GetMaxId());
        Assert.Null(b.GetModel("ID=" + west, "", "").AreaID);
        // The column list limits the update to AreaID. The where string, not the model, picks the
        // row.
        Assert.True(b.Update(new M.ControlNode { AreaID = 2 }, "ID=" + west, "AreaID"));
        // Selecting only UniqueID leaves NodeName null in the returned model.
        var m = b.GetModel("AreaID=2", "", "UniqueID");
        Assert.Equal(("u2", null), (m.UniqueID, m.NodeName));
        Assert.Equal(new[] { "west", "east" }, b.GetModelList("", "NodeName desc", "").Select(x => x.NodeName));
        // Rows 2 to 2 in ID order give the second panel, u2.
        Assert.Equal(new[] { "u2" }, Col(b.GetListByPage("", "ID", 2, 2, "UniqueID"), "UniqueID"));
        // Ordered by AreaID, east (1) comes before west (now 2), so rows 1 to 1 give east.
        Assert.Equal("east", b.GetModelListByPage("", "AreaID", 1, 1, "").Single().NodeName);
        Assert.Equal(2, b.GetRecordCount(""));
        Assert.True(b.Delete("ID=" + east));
        Assert.False(b.Exists("ID=" + east));
        Assert.Equal(new[] { "west" }, Col(b.GetList("", "", "NodeName"), "NodeName"));
    }

    [Fact]
    public void ControlDevice_keys_family()
    {
        var b = new ControlDevice(Con);
        int fan = b.Add(new M.ControlDevice { ControlNodeID = 1, ParentID = 0, DeviceNo = "D1", DeviceName = "fan" }, "");
        // The child omits DeviceName from its column list and gets it through the Update below,
        // which matches it by ParentID.
        int speed = b.Add(new M.ControlDevice { ControlNodeID = 1, ParentID = fan, DeviceNo = "D2" }, "ControlNodeID,ParentID,DeviceNo");
        Assert.Equal(speed, b.GetMaxId());
        Assert.True(b.Update(new M.ControlDevice { DeviceName = "speed" }, "ParentID=" + fan, "DeviceName"));
        Assert.Equal(("D2", "speed"), (b.GetModel("ParentID>0", "", "").DeviceNo, b.GetModel("ID=" + speed, "", "").DeviceName));
        // A column list holding only DeviceNo still honours the DeviceNo desc order, giving D2 and
        // then D1.
        Assert.Equal(new[] { "D2", "D1" }, b.GetModelList("ControlNodeID=1", "DeviceNo desc", "DeviceNo").Select(x => x.DeviceNo));
        // In ID order, rows 2 to 2 give the child, D2.
        Assert.Equal("D2", b.GetModelListByPage("", "ID", 2, 2, "").Single().DeviceNo);
        // Deleting the parent removes only that row: the child D2 stays and is the single record
        // left.
        Assert.True(b.Delete("ID=" + fan));
        Assert.Equal(1, b.GetRecordCount(""));
        Assert.True(b.Exists("DeviceNo='D2'"));
    }

    [Fact]
    public void GetControlDeviceInfo_gives_the_links_of_one_or_all_devices_of_a_panel()
    {
        // This is the first SensorNode row, so its ID is 1, which is the link target passed below.
        Sql("insert into SensorNode (NodeNo,UniqueID,Location) values (7,'s-7','barn')");
        int led = new LEDNode(Con).Add(new M.LEDNode { LEDNumber = "L-1", LEDName = "board" });
        int video = new VLCVideoInfo(Con).Add(new M.VLCVideoInfo { VideoName = "cam" });
        int p = Panel("u1", 1), q = Panel("u2", 1);
        int d1 = Device(p, 0, "D1"), d2 = Device(p, d1, "D2"), other = Device(q, 0, "D1");
        var node = new ControlNode(Con);
        // D1 links a sensor node and an LED board, D2 links a video, and panel u2's D1 links
        // device D2. The panel itself also gets an LED link in its others list.
        node.AddFacilitiesListbynodeid(d1, 1, "SensorNode");
        node.AddFacilitiesListbynodeid(d1, led, "LEDNode");
        node.AddFacilitiesListbynodeid(d2, video, "VLCVideoInfo");
        node.AddFacilitiesListbynodeid(other, d2, "ControlDevice");
        node.AddFacilitiesListOthers(p, led, "LEDNode");

        // Looking up by panel ID, UniqueID and DeviceNo returns only that device's own links, not
        // the panel-level LED link. Each row names its target by a number (the sensor's UniqueID,
        // the LEDNumber) and a name (Location, LEDName).
        var parent = node.GetControlDeviceInfo(p, "u1", "D1");
        Assert.Equal(new[] { "SensorNode", "LEDNode" }, Col(parent, "FacilitiesType"));
        Assert.Equal(new[] { "s-7", "L-1" }, Col(parent, "FacilitiesNo"));
        Assert.Equal(new[] { "barn", "board" }, Col(parent, "FacilitiesName"));
        var b = new ControlDevice(Con);
        // ControlDevice answers the same query. The child's row carries its device's ParentID, d1.
        var child = b.GetControlDeviceInfo(p, "u1", "D2");
        Assert.Equal(new[] { "VLCVideoInfo:cam:" + d1 }, child.Tables[0].Rows.Cast<DataRow>().Select(r => r["FacilitiesType"] + ":" + r["FacilitiesName"] + ":" + r["ParentID"]));
        // A link to another device shows that device's DeviceNo and DeviceName.
        Assert.Equal(new[] { "D2:n-D2" }, b.GetControlDeviceInfo(q, "u2", "D1").Tables[0].Rows.Cast<DataRow>().Select(r => r["FacilitiesNo"] + ":" + r["FacilitiesName"]));
        // Panel p has UniqueID u1, not u2, so nothing matches: the ID and the UniqueID must belong
        // to the same panel.
        Assert.Empty(b.GetControlDeviceInfo(p, "u2", "D1").Tables[0].Rows);
        Assert.Empty(node.GetControlDeviceInfo(p, "u1", "D3").Tables[0].Rows);

        // Without a DeviceNo, every link of the panel's devices comes back, one row per link: D1
        // twice and D2 once.
        Assert.Equal(new[] { "D1", "D1", "D2" }, Col(b.GetControlDeviceInfo(p, "u1"), "DeviceNo"));
        Assert.Empty(b.GetControlDeviceInfo(q, "u1").Tables[0].Rows);
        // A zero panel ID or a blank UniqueID gives null instead of an empty set.
        Assert.Null(b.GetControlDeviceInfo(0, "u1"));
        Assert.Null(b.GetControlDeviceInfo(p, " "));
    }

    [Fact]
    public void Link_lists_read_back_through_GetControlNodesExtendInfo_and_are_replaced()
    {
        int p = Panel("u1", 1), q = Panel("u2", 2);
        int d = Device(p, 0, "D1");
        // Both are the first rows of their own tables, so the panel and the device share ID 1. The
        // test then shows that device links and panel links with the same ID stay apart.
        Assert.Equal(p, d);
        Sql("insert into SensorNode (UniqueID,Location) values ('s-1','a'),('s-2','b'),('s-3','c')");
        var b = new ControlNode(Con);
        // The four adds return 1 to 4, so both kinds of link number their rows from one sequence.
        Assert.Equal(new[] { 1, 2, 3, 4 }, new[] {
            b.AddFacilitiesListbynodeid(d, 1, "SensorNode"), b.AddFacilitiesListbynodeid(d, 2, "SensorNode"),
            b.AddFacilitiesListOthers(p, 3, "SensorNode"), b.AddFacilitiesListOthers(q, 1, "SensorNode") });
        // Joins each row's panel UniqueID, DeviceNo, list type and target number. Panel-level rows
        // have an empty DeviceNo.
        string Rows(string where) => string.Join(" ", b.GetControlNodesExtendInfo(where).Tables[0].Rows.Cast<DataRow>()
            .Select(r => r["UniqueID"] + "/" + r["DeviceNo"] + "/" + r["ListType"] + "/" + r["FacilitiesNo"]));
        // The where string filters panels, here by AreaID=1. Link targets 1 to 3 show as the
        // sensor UniqueIDs s-1 to s-3.
        Assert.Equal("u1//others/s-3 u1/D1/nodeid/s-1 u1/D1/nodeid/s-2", Rows("AreaID=1"));
        Assert.Equal("u2//others/s-1", Rows("UniqueID='u2'"));

        // Deleting the device's links removes both of its rows but not the panel's others row that
        // has the same ID. A second delete finds nothing.
        Assert.Equal(2, b.DeleteFacilitiesListbynodeid(d));
        Assert.Equal(0, b.DeleteFacilitiesListbynodeid(d));
        b.AddFacilitiesListbynodeid(d, 3, "SensorNode");
        Assert.Equal("u1//others/s-3 u1/D1/nodeid/s-3 u2//others/s-1", Rows(""));
        // Only panel p's others row goes; panel q's others row remains.
        Assert.Equal(1, b.DeleteFacilitiesListOthers(p));
        b.AddFacilitiesListOthers(p, 2, "SensorNode");
        Assert.Equal("u1//others/s-2 u1/D1/nodeid/s-3", Rows("ID=" + p));
    }

    [Fact]
    public void GetDeviceAllInfo_gives_the_unlinked_devices_narrowed_by_each_list()
    {
        int p = Panel("u1", 1), q = Panel("u2", 2);
        // B is the target of A's device link, and C2 later becomes the target of a panel link. C
        // is targeted only from VLCVideoInfo's list.
        int a = Device(p, 0, "A"), b = Device(p, 0, "B"), c = Device(q, 0, "C"), c2 = Device(q, c, "C2");
        var node = new ControlNode(Con);
        node.AddFacilitiesListbynodeid(a, b, "ControlDevice");
        node.AddFacilitiesListbynodeid(b, a, "SensorNode");
        new VLCVideoInfo(Con).AddFacilitiesListOthers(1, c, "ControlDevice");
        // Passes an area list, a device ID list and a UniqueID list, and returns the DeviceNo of
        // each row.
        string[] All(string areas, string ids, string uniques) => Col(node.GetDeviceAllInfo(areas, ids, uniques), "DeviceNo");
        // Null or blank filters narrow nothing. B is left out because it is a link target, while C
        // stays because VLCVideoInfo's links do not count here. A device that links out, as A
        // does, stays listed.
        Assert.Equal(new[] { "A", "C", "C2" }, All("", null, " "));
        Assert.Equal(new[] { "C", "C2" }, All("2", "", ""));
        // Spaces after commas are accepted. The filters combine, here areas 1 and 2 with the IDs
        // of A and C.
        Assert.Equal(new[] { "A", "C" }, All("1, 2", a + "," + c, ""));
        Assert.Equal(new[] { "A" }, All("", "", "u1"));
        // Area 1 together with panel u2 matches nothing, so the filters are and-ed.
        Assert.Empty(All("1", "", "u2"));
        // An ID list that is not plain numbers yields no rows instead of widening the match.
        Assert.Empty(All("", "1) or (1=1", ""));
        // Once C2 is targeted by panel p's others list, it drops out too.
        node.AddFacilitiesListOthers(p, c2, "ControlDevice");
        Assert.Equal(new[] { "A", "C" }, All("", "", "u1,u2"));
        // Each row also carries its panel's NodeName, which Panel sets to "p-" plus the UniqueID.
        Assert.Equal("p-u2", node.GetDeviceAllInfo("2", "", "").Tables[0].Rows[0]["NodeName"]);
    }

    [Fact]
    public void VLCVideoInfo_id_family()
    {
        var b = new VLCVideoInfo(Con);
        int gate = b.Add(new M.VLCVideoInfo { VideoName = "gate" });
        int yard = b.Add(new M.VLCVideoInfo { VideoName = "yard" });
        Assert.Equal(yard, b.GetMaxId());
        // This Update takes no where string: the row is found by the model's ID.
        Assert.True(b.Update(new M.VLCVideoInfo { ID = gate, VideoName = "door" }));
        Assert.Equal("door", b.GetModel("ID=" + gate).VideoName);
        Assert.True(b.Exists("VideoName='yard'"));
        Assert.Equal(new[] { "door", "yard" }, b.GetModelList("").Select(x => x.VideoName));
        // In VideoName desc order, rows 1 to 1 give yard.
        Assert.Equal(new[] { "yard" }, Col(b.GetListByPage("", "VideoName desc", 1, 1), "VideoName"));
        // After the rename, ID order is door and then yard, so rows 2 to 2 give yard.
        Assert.Equal("yard", b.GetModelListByPage("", "ID", 2, 2).Single().VideoName);
        Assert.True(b.Delete("ID=" + gate));
        Assert.Equal(1, b.GetRecordCount(""));
        Assert.Single(b.GetList("").Tables[0].Rows);
    }

    [Fact]
    public void VLCVideoInfo_link_lists_are_kept_apart_and_its_list_is_cached()
    {
        var b = new VLCVideoInfo(Con);
        int v = b.Add(new M.VLCVideoInfo { VideoName = "cache-vlc-1" });
        Assert.Equal(1, b.AddFacilitiesListOthers(v, 1, "SensorNode"));
        Assert.Equal(2, b.AddFacilitiesListOthers(v, 2, "SensorNode"));
        // Others links and byRemarks links share one numbering, so the byRemarks add returns 3.
        Assert.Equal(3, b.AddFacilitiesListbyRemarks(v, 1, "LEDNode"));
        // ControlNode adds an others row with the same owner ID, v. It is kept apart from
        // VLCVideoInfo's rows.
        new ControlNode(Con).AddFacilitiesListOthers(v, 1, "LEDNode");
        // VLCVideoInfo deletes only its own two others rows. ControlNode later deletes its row as
        // a single row.
        Assert.Equal(2, b.DeleteFacilitiesListOthers(v));
        Assert.Equal(0, b.DeleteFacilitiesListOthers(v));
        Assert.Equal(1, b.DeleteFacilitiesListbyRemarks(v));
        Assert.Equal(1, new ControlNode(Con).DeleteFacilitiesListOthers(v));

        string where = "VideoName like 'cache-vlc-%'";
        // After a new matching row is added, the cache returns the same list instance, still
        // holding only the first row, while GetModelList reads both rows.
        var first = b.GetModelListByCache(where);
        b.Add(new M.VLCVideoInfo { VideoName = "cache-vlc-2" });
        Assert.Same(first, b.GetModelListByCache(where));
        // NewDb gives another database, and the same where text there yields an empty list, so
        // cached results do not cross databases.
        Assert.Empty(new VLCVideoInfo(NewDb()).GetModelListByCache(where));
        Assert.Equal(new[] { "cache-vlc-1" }, first.Select(x => x.VideoName));
        Assert.Equal(2, b.GetModelList(where).Count);
    }
}
