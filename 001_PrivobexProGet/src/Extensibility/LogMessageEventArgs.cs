using System;
namespace Privobex.ProGet.Extensibility
{
    [Serializable]
    public sealed class LogMessageEventArgs : EventArgs
    {
        public LogMessageEventArgs(Privobex.Diagnostics.MessageLevel level, string message)
        {
            Level = level;
            Message = message;
        }
        public Privobex.Diagnostics.MessageLevel Level { get; private set; }
        public string Message { get; private set; }
    }
}
