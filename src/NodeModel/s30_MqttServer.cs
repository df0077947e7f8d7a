/*
 * One S30 MQTT server entry: an ID, a ServerName, an Address held as text and a nullable integer
 * Port.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// s30_MqttServer:实体类（S30 MQTT服务器）
    /// </summary>
    public class s30_MqttServer
    {
        public int ID { get; set; }
        public string ServerName { get; set; }
        public string Address { get; set; }
        public int? Port { get; set; }
    }
}
