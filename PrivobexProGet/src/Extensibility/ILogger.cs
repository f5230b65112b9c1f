/*
 * A one-method logging contract; LoggerExtensions builds its level-specific helpers on Log.
 */
namespace Privobex.ProGet.Extensibility
{
    public interface ILogger
    {
        void Log(Privobex.Diagnostics.MessageLevel logLevel, string message);
    }
}
