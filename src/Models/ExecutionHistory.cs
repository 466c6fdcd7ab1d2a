/*
 * Log record of one action: a type, a message, and the local time of creation.
 */
namespace Models
{
    /// <summary>
    /// 执行记录：类型、内容和时间。
    /// </summary>
    public class ExecutionHistory
    {
        public string Type { get; set; }

        public string Message { get; set; }

        public System.DateTime DateTime { get; set; } = System.DateTime.Now;
    }
}
