// Stand-in for DesperateDevs.Logging (fabl): named loggers printing one line per message to the
// console; messages below fabl.level (Info by default) are dropped.
using System;

namespace DesperateDevs.Logging {

    public enum LogLevel {
        Debug,
        Info,
        Warn
    }

    public static class fabl {

        /// <summary>The lowest level printed.</summary>
        public static LogLevel level = LogLevel.Info;

        public static Logger GetLogger(string name) {
            return new Logger(name);
        }
    }

    public class Logger {

        readonly string _name;

        public Logger(string name) {
            _name = name;
        }

        public void Debug(string message) {
            log(LogLevel.Debug, message);
        }

        public void Info(string message) {
            log(LogLevel.Info, message);
        }

        public void Warn(string message) {
            log(LogLevel.Warn, message);
        }

        void log(LogLevel level, string message) {
            if (level >= fabl.level) {
                Console.Out.WriteLine("[" + level.ToString().ToUpperInvariant() + "] " + _name + ": " + message);
            }
        }
    }
}
