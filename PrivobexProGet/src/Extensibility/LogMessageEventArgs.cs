/*
 * Carries one log message as event data: a level and text always, plus an optional category,
 * details and context object.
 */
using System;
namespace Privobex.ProGet.Extensibility
{
    /// <summary>
    /// The class is marked serializable, so ContextData must hold a serializable object or
    /// serializing an instance fails.
    /// </summary>
    [Serializable]
    public sealed class LogMessageEventArgs : EventArgs, Privobex.Diagnostics.IMessage
    {
        public LogMessageEventArgs(Privobex.Diagnostics.MessageLevel level, string message)
        {
            Level = level;
            Message = message;
        }
        /// <summary>
        /// Chains to the two-argument constructor first. When that constructor is used alone,
        /// Category, Details and ContextData stay null.
        /// </summary>
        public LogMessageEventArgs(Privobex.Diagnostics.MessageLevel level, string message, string category, string details, object contextData)
            : this(level, message)
        {
            Category = category;
            Details = details;
            ContextData = contextData;
        }
        public Privobex.Diagnostics.MessageLevel Level { get; private set; }
        public string Message { get; private set; }
        public string Category { get; private set; }
        public string Details { get; private set; }
        public object ContextData { get; private set; }
    }
}
