/*
 * Sends name-tagged log messages to the Unity console, filtered by one shared minimum level. The
 * static Log class holds that level and the named Logger instances. Each Logger checks the build
 * and level, adds its name as a prefix, and picks the Unity call to match the level. Nothing is
 * printed outside debug builds.
 */
using UnityEngine;

namespace Logger
{
    public static class Log
    {
        /// <summary>
        /// Defaults to DEBUG (0), so every message passes until this is raised.
        /// </summary>
        public static LogLevel Level { get; set; }
        public static Logger General = new Logger("general");
        public static Logger JJA = new Logger("jja");
        public static Logger EPA = new Logger("epa");
        public static Logger HHU = new Logger("hhu");
        public static Logger PRO = new Logger("pro");
        public static Logger DBE = new Logger("dbe");

        public static bool CanPrint(LogLevel level)
        {
            // Relies on the enum's numeric order: with Level set to WARNING, an INFO message (1 >=
            // 2 is false) is dropped.
            return level >= Level;
        }
    }

    public class Logger
    {
        string m_name;

        public Logger(string name) { m_name = name; }

        public void PrintDebug(string message) { Print(LogLevel.DEBUG, message); }

        public void PrintDebug(string format, params object[] args) { Print(LogLevel.DEBUG, format, args); }

        public void PrintInfo(string message) { Print(LogLevel.INFO, message, null); }

        public void PrintInfo(string format, params object[] args) { Print(LogLevel.INFO, format, args); }

        public void PrintWarning(string message) { Print(LogLevel.WARNING, message, null); }

        public void PrintWarning(string format, params object[] args) { Print(LogLevel.WARNING, format, args); }

        public void PrintError(string message) { Print(LogLevel.ERROR, message, null); }

        public void PrintError(string format, params object[] args) { Print(LogLevel.ERROR, format, args); }

        /// <summary>
        /// Only the exception's Message is logged; the stack trace is not included.
        /// </summary>
        public void PrintError(System.Exception e) { Print(LogLevel.ERROR, e.Message); }

        public void Print(LogLevel level, string message) { Print(level, message, null); }

        public void Print(LogLevel level, string format, params object[] args)
        {
            if (!Debug.isDebugBuild || !Log.CanPrint(level)) { return; }

            // For example, name "jja" with format "x={0}" and args {5} gives "[jja] x=5". With no
            // args, the text is used as given, so braces in a plain message are not parsed as
            // placeholders.
            string message = string.Format("[{0}] ", m_name) + (args == null || args.Length == 0 ? format : string.Format(format, args));

            switch (level)
            {
                // DEBUG and INFO both go through Debug.Log, so the console shows them the same
                // way.
                case LogLevel.DEBUG:
                case LogLevel.INFO:
                    Debug.Log(message);
                    break;

                case LogLevel.WARNING:
                    Debug.LogWarning(message);
                    break;

                case LogLevel.ERROR:
                    Debug.LogError(message);
                    break;
            }
        }
    }

    public enum LogLevel : int
    {
        /// <summary>
        /// Values must rise with severity because CanPrint compares them as numbers.
        /// </summary>
        DEBUG = 0,
        INFO,
        WARNING,
        ERROR,
    }
}
