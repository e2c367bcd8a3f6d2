/*
 * Writes the exception's full text, including its stack trace, as a trace error.
 */
using System;

namespace Valritec.OfficeAddins.Outlook.libs
{
    static public class ErrorHandler
    {
        public static void LogError(Exception ex)
        {
            System.Diagnostics.Trace.TraceError(ex.ToString());
        }
    }
}
