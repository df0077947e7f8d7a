-- The whole schema of the IoT node database (SQLite). Times are text 'yyyy-MM-dd HH:mm:ss'.
-- Each key column is the table's identity: inserts leave it out and get it back.

-- Sensor nodes, sensors and product sensors
CREATE TABLE SensorNode (ID INTEGER PRIMARY KEY AUTOINCREMENT, NodeNo INTEGER, UniqueID TEXT, Location TEXT, AreaID INTEGER, ProductID INTEGER);
CREATE TABLE Sensor (ID INTEGER PRIMARY KEY AUTOINCREMENT, SensorNo INTEGER, ShortName TEXT, EnName TEXT, Unit TEXT);
CREATE TABLE SensorCategories (ID INTEGER PRIMARY KEY AUTOINCREMENT, CategoryName TEXT);
CREATE TABLE SensorModifyData (ID INTEGER PRIMARY KEY AUTOINCREMENT, SensorNo INTEGER, ModifyValue REAL);
CREATE TABLE ProductSensor (ID INTEGER PRIMARY KEY AUTOINCREMENT, ProductID INTEGER, SensorNo INTEGER, Channel INTEGER, ShortName TEXT, EnName TEXT);
CREATE VIEW vw_ProductSensor AS
    SELECT p.ID, p.ProductID, p.SensorNo, p.Channel, p.ShortName, p.EnName, s.Unit
    FROM ProductSensor p LEFT JOIN Sensor s ON s.SensorNo = p.SensorNo;
CREATE VIEW vw_iot_SensorNodeList AS SELECT ID, NodeNo, UniqueID, Location, AreaID, ProductID FROM SensorNode;
-- Alarm range of one sensor channel of a node: a reading below MinValue or above MaxValue is out of range.
CREATE TABLE iot_NodeSensorAlarm (ID INTEGER PRIMARY KEY AUTOINCREMENT, UniqueID TEXT, SensorNo INTEGER, Channel INTEGER, MinValue REAL, MaxValue REAL, IsVoice INTEGER);

-- Readings: raw, latest and aggregated by ten minutes, hour, day and month.
-- Data is the reading (the average in the aggregated tables); MaxData and MinData the extremes.
CREATE TABLE LiveData (ID INTEGER PRIMARY KEY AUTOINCREMENT, UniqueID TEXT, SensorNo INTEGER, Channel INTEGER, CollectionTime TEXT, Data REAL);
CREATE TABLE LatestData (LatestDataID INTEGER PRIMARY KEY AUTOINCREMENT, UniqueID TEXT, SensorNo INTEGER, Channel INTEGER, CollectionTime TEXT, Data REAL);
CREATE TABLE DataByTen (ID INTEGER PRIMARY KEY AUTOINCREMENT, UniqueID TEXT, SensorNo INTEGER, Channel INTEGER, CollectionTime TEXT, Data REAL, MaxData REAL, MinData REAL);
CREATE TABLE DataByHour (ID INTEGER PRIMARY KEY AUTOINCREMENT, UniqueID TEXT, SensorNo INTEGER, Channel INTEGER, CollectionTime TEXT, Data REAL, MaxData REAL, MinData REAL);
CREATE TABLE DataByDay (ID INTEGER PRIMARY KEY AUTOINCREMENT, UniqueID TEXT, SensorNo INTEGER, Channel INTEGER, CollectionTime TEXT, Data REAL, MaxData REAL, MinData REAL);
CREATE TABLE DataByMonth (ID INTEGER PRIMARY KEY AUTOINCREMENT, UniqueID TEXT, SensorNo INTEGER, Channel INTEGER, CollectionTime TEXT, Data REAL, MaxData REAL, MinData REAL);
-- One row per alarm call: the reading Data that called the alarm at CallTime.
CREATE TABLE LiveDataCallAlarm (ID INTEGER PRIMARY KEY AUTOINCREMENT, UniqueID TEXT, SensorNo INTEGER, Channel INTEGER, CallTime TEXT, Data REAL);

-- Control panels, their devices and actions
CREATE TABLE ControlNode (ID INTEGER PRIMARY KEY AUTOINCREMENT, UniqueID TEXT, NodeName TEXT, AreaID INTEGER);
CREATE TABLE ControlDevice (ID INTEGER PRIMARY KEY AUTOINCREMENT, ControlNodeID INTEGER, ParentID INTEGER, DeviceNo TEXT, DeviceName TEXT);
CREATE VIEW vw_iot_ControlNodeList AS SELECT ID, UniqueID, NodeName, AreaID FROM ControlNode;
CREATE VIEW vw_iot_ControlDeviceList AS
    SELECT d.ID, d.ControlNodeID, d.ParentID, d.DeviceNo, d.DeviceName, n.UniqueID, n.NodeName, n.AreaID
    FROM ControlDevice d LEFT JOIN ControlNode n ON n.ID = d.ControlNodeID;
CREATE TABLE ControlActionInfo (ID INTEGER PRIMARY KEY AUTOINCREMENT, AreaID INTEGER, ActionName TEXT);
CREATE TABLE ControlLog (ID INTEGER PRIMARY KEY AUTOINCREMENT, UniqueID TEXT, DeviceNo TEXT, Content TEXT, LogTime TEXT);
CREATE TABLE shopstore_controldevice (id INTEGER PRIMARY KEY AUTOINCREMENT, storeid INTEGER, devicename TEXT);
-- Facility links: a row puts one facility (FacilitiesType names its table: ControlDevice, SensorNode,
-- LEDNode or VLCVideoInfo; FacilitiesID is its ID) in a list of NodeID. ListType says whose list:
-- 'nodeid' a panel device's list (NodeID is a ControlDevice ID), 'others' a panel's other links (a ControlNode ID),
-- 'vlcothers' and 'vlcremarks' a video node's two lists (a VLCVideoInfo ID).
CREATE TABLE FacilitiesList (ID INTEGER PRIMARY KEY AUTOINCREMENT, ListType TEXT, NodeID INTEGER, FacilitiesID INTEGER, FacilitiesType TEXT);
-- The links with the facility's content: its number (DeviceNo, UniqueID, LEDNumber) and name.
CREATE VIEW vw_iot_FacilitiesList AS
    SELECT f.ID, f.ListType, f.NodeID, f.FacilitiesID, f.FacilitiesType,
        coalesce(d.DeviceNo, s.UniqueID, l.LEDNumber) AS FacilitiesNo,
        coalesce(d.DeviceName, s.Location, l.LEDName, v.VideoName) AS FacilitiesName
    FROM FacilitiesList f
    LEFT JOIN ControlDevice d ON f.FacilitiesType = 'ControlDevice' AND d.ID = f.FacilitiesID
    LEFT JOIN SensorNode s ON f.FacilitiesType = 'SensorNode' AND s.ID = f.FacilitiesID
    LEFT JOIN LEDNode l ON f.FacilitiesType = 'LEDNode' AND l.ID = f.FacilitiesID
    LEFT JOIN VLCVideoInfo v ON f.FacilitiesType = 'VLCVideoInfo' AND v.ID = f.FacilitiesID;
-- Video nodes
CREATE TABLE VLCVideoInfo (ID INTEGER PRIMARY KEY AUTOINCREMENT, VideoName TEXT);

-- LED, GPRS nodes and the system monitor
CREATE TABLE LEDNode (ID INTEGER PRIMARY KEY AUTOINCREMENT, LEDNumber TEXT, LEDName TEXT);
CREATE TABLE GPRSNode (GPRSID INTEGER PRIMARY KEY AUTOINCREMENT, GPRSName TEXT);
CREATE TABLE SystemMoniter (ID INTEGER PRIMARY KEY AUTOINCREMENT, MoniterName TEXT, MoniterValue TEXT, MoniterTime TEXT);

-- S30 gateways
CREATE TABLE s30_Host (ID INTEGER PRIMARY KEY AUTOINCREMENT, UniqueID TEXT, HostName TEXT);
CREATE TABLE s30_HostActuator (ID INTEGER PRIMARY KEY AUTOINCREMENT, HostID INTEGER, ActuatorNo INTEGER, ActuatorName TEXT);
CREATE TABLE s30_NodeActuator (ID INTEGER PRIMARY KEY AUTOINCREMENT, UniqueID TEXT, ActuatorNo INTEGER, ActuatorName TEXT);
CREATE TABLE s30_IODevice (ID INTEGER PRIMARY KEY AUTOINCREMENT, DeviceName TEXT, DeviceType TEXT);
CREATE TABLE s30_ControlAction (ID INTEGER PRIMARY KEY AUTOINCREMENT, ActionName TEXT, ActionValue TEXT);
CREATE TABLE s30_FMType (ID INTEGER PRIMARY KEY AUTOINCREMENT, TypeName TEXT, Remark TEXT);
CREATE TABLE s30_Firmware (ID INTEGER PRIMARY KEY AUTOINCREMENT, FMTypeID INTEGER, FirmwareName TEXT, Version TEXT);
CREATE TABLE s30_MqttServer (ID INTEGER PRIMARY KEY AUTOINCREMENT, ServerName TEXT, Address TEXT, Port INTEGER);
CREATE TABLE s30_HostSensor (ID INTEGER PRIMARY KEY AUTOINCREMENT, HostID INTEGER, SensorNo INTEGER);
CREATE TABLE s30_NodeSensor (ID INTEGER PRIMARY KEY AUTOINCREMENT, UniqueID TEXT, SensorNo INTEGER);
CREATE TABLE s30_NodeAStatus (ID INTEGER PRIMARY KEY AUTOINCREMENT, UniqueID TEXT, ActuatorNo INTEGER, Status INTEGER);
CREATE TABLE s30_IODeviceInfo (ID INTEGER PRIMARY KEY AUTOINCREMENT, IODeviceID INTEGER);
CREATE TABLE s30_ModuleType (ID INTEGER PRIMARY KEY AUTOINCREMENT, TypeName TEXT);
CREATE TABLE s30_ModuleTypeInfo (ID INTEGER PRIMARY KEY AUTOINCREMENT, ModuleTypeID INTEGER, SensorNo INTEGER);
CREATE TABLE s30_Module (ID INTEGER PRIMARY KEY AUTOINCREMENT, ModuleTypeID INTEGER);
