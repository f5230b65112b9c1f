// Stand-in for the framework's Privobex.Diagnostics: message levels, messages, messengers, log sinks
// and the static Logger that hands each message to every registered messenger.
using System.Collections.Generic;

namespace Privobex.Diagnostics
{
    public enum MessageLevel
    {
        Debug,
        Information,
        Warning,
        Error
    }

    public interface IMessage
    {
        MessageLevel Level { get; }
        string Message { get; }
        string Category { get; }
        string Details { get; }
        object ContextData { get; }
    }

    public interface IMessenger
    {
        void Initialize();
        void Message(IMessage message);
        void Terminate();
    }

    public interface ILogSink
    {
        void Log(IMessage message);
    }

    public static class Logger
    {
        private static readonly List<IMessenger> messengers = new List<IMessenger>();

        /// <summary>
        /// Initializes a messenger and sends it every message logged from now on.
        /// </summary>
        public static void AddMessenger(IMessenger messenger)
        {
            messenger.Initialize();
            lock (messengers)
            {
                messengers.Add(messenger);
            }
        }

        /// <summary>
        /// Returns a message that supplies the category and context of messages logged with it.
        /// </summary>
        public static IMessage CreateTemplate(string category, object contextData) => new LogMessage(MessageLevel.Debug, null, category, null, contextData);

        public static void Log(IMessage message, IMessage template)
        {
            Log(message.Level, message.Message, message.Category ?? template?.Category, message.Details ?? template?.Details, message.ContextData ?? template?.ContextData);
        }
        public static void Log(MessageLevel level, string message, string category = null, string details = null, object contextData = null)
        {
            IMessenger[] current;
            lock (messengers)
            {
                current = messengers.ToArray();
            }

            var logMessage = new LogMessage(level, message, category, details, contextData);
            foreach (var messenger in current)
                messenger.Message(logMessage);
        }

        public static void Debug(string format, params object[] args) => Log(MessageLevel.Debug, Format(format, args));
        public static void Information(string format, params object[] args) => Log(MessageLevel.Information, Format(format, args));
        public static void Warning(string format, params object[] args) => Log(MessageLevel.Warning, Format(format, args));
        public static void Error(string format, params object[] args) => Log(MessageLevel.Error, Format(format, args));

        private static string Format(string format, object[] args) => args == null || args.Length == 0 ? format : string.Format(format, args);

        private sealed class LogMessage : IMessage
        {
            public LogMessage(MessageLevel level, string message, string category, string details, object contextData)
            {
                this.Level = level;
                this.Message = message;
                this.Category = category;
                this.Details = details;
                this.ContextData = contextData;
            }

            public MessageLevel Level { get; }
            public string Message { get; }
            public string Category { get; }
            public string Details { get; }
            public object ContextData { get; }
        }
    }
}
