/*
 * Immutable generic record of one remote log entry. The constructor copies project, level, tag and
 * message into get-only properties, and the types of those fields are chosen by the caller through
 * the type arguments.
 */
namespace WebLog
{
    /// <summary>
    /// 远程日志的一条记录，序列化为 {"project","level","tag","message"}。
    /// </summary>
    public sealed class LogEntry<TProject, TLevel, TTag, TMessage>
    {
        public LogEntry(TProject project, TLevel level, TTag tag, TMessage message)
        {
            this.project = project;
            this.level = level;
            this.tag = tag;
            this.message = message;
        }

        public TProject project { get; }

        public TLevel level { get; }

        public TTag tag { get; }

        public TMessage message { get; }
    }
}
