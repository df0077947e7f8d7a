/*
 * One monitoring entry: a MoniterName, its MoniterValue kept as text, and the nullable MoniterTime
 * it was taken.
 */
using System;
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// SystemMoniter:实体类（系统监控）
    /// </summary>
    public class SystemMoniter
    {
        public int ID { get; set; }
        public string MoniterName { get; set; }
        public string MoniterValue { get; set; }
        public DateTime? MoniterTime { get; set; }
    }
}
