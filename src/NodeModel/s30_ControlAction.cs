/*
 * One S30 control action: an integer ID with an ActionName and its ActionValue, both held as text.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// s30_ControlAction:实体类（S30控制动作）
    /// </summary>
    public class s30_ControlAction
    {
        public int ID { get; set; }
        public string ActionName { get; set; }
        public string ActionValue { get; set; }
    }
}
