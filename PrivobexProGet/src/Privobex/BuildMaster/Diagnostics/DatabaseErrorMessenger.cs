/*
 * Records messages of error level and above in the database, together with the current stack trace
 * as UTF-8, and falls back to the event log when the database write fails. Lower levels are
 * dropped. Failures of the event log write are swallowed, so neither write path passes an
 * exception to the caller.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using Privobex.Diagnostics;
using Privobex.ProGet.Data;

namespace Privobex.BuildMaster.Diagnostics
{
    public sealed class DatabaseErrorMessenger : IMessenger
    {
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
                using (EventLog log = new EventLog("ProGet"))
                {
                    // Messages longer than 32766 characters are cut to their first 2000 before
                    // writing.
                    if (message.Length > ushort.MaxValue / 2 - 1)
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
