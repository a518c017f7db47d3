/*
 * Appends one timestamped record of an exception's message, source, inner exception and stack
 * trace to a .log file named after Program's assembly in the application's base directory. The
 * null-conditional accesses mean a null exception still writes a record, with empty fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace zalsaVel
{
    class Logger
    {
        private static readonly string _logFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, $"{typeof(Program).Assembly.GetName().Name}.log");

        public static void WriteExceptionLogToFile(Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Environment.NewLine);
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine);
            sb.Append("Message : " + ex?.Message + Environment.NewLine);
            sb.Append("Source : " + ex?.Source + Environment.NewLine);
            sb.Append("InnerException : " + ex?.InnerException?.ToString() + Environment.NewLine);
            sb.Append("StackTrace: " + ex?.StackTrace + Environment.NewLine);
            File.AppendAllText(_logFileName, sb.ToString());
            sb.Clear();
        }
    }
}
