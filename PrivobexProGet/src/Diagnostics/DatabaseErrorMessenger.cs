/*
 * Writes messages of Error level and above to the database log through DB.LogMessages_AddMessage,
 * passing the current stack trace as UTF-8 bytes. If that call throws, it writes the text and
 * stack trace to the Windows event log instead and swallows any failure there.
 */
using System;
using System.Diagnostics;
using Privobex.Diagnostics;
using Privobex.ProGet.Data;

namespace Privobex.ProGet.Diagnostics
{
    /// <summary>
    /// Messenger that saves error events in the database.
    /// </summary>
    public sealed class DatabaseErrorMessenger : IMessenger
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseErrorMessenger"/> class.
        /// </summary>
        public DatabaseErrorMessenger()
        {
        }

        void IMessenger.Message(IMessage message)
        {
            if (message.Level < MessageLevel.Error)
                return;

            try
            {
                DB.LogMessages_AddMessage(message.Message, message.Category, (int)message.Level, System.Text.Encoding.UTF8.GetBytes(Environment.StackTrace));
            }
            catch
            {
                WriteToEventLog(message.Message + Environment.NewLine + "Stack Trace:" + Environment.NewLine + Environment.StackTrace);
            }
        }
        void IMessenger.Initialize()
        {
        }
        void IMessenger.Terminate()
        {
        }

        private static void WriteToEventLog(string message)
        {
            try
            {
                // The event log and the source set below are both named ProGet.
                using (var log = new EventLog("ProGet"))
                {
                    // Example: a 40,000-character message is cut to its first 2,000 characters;
                    // one of 32,766 or fewer is written whole.
                    if (message.Length > 32766)
                        message = message.Substring(0, 2000);
                    log.Source = "ProGet";
                    log.WriteEntry(message, EventLogEntryType.Error);
                }
            }
            catch
            {
            }
        }
    }
}
