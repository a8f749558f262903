/*
 * Offers static helpers that write trace, fatal and query messages to three named log4net loggers.
 * The static constructor runs once before first use: it builds a log directory under the user's
 * application data folder from two app settings, empties it if it exists, loads the log4net XML
 * configuration, then points each rolling file appender at a fixed file name in that directory.
 * Any failure during this setup is swallowed, so the helpers still run afterwards.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Config;

namespace Quatevia.LotasBase.Common
{
    public class LogManager
    {
        private static readonly ILog traceLogger = log4net.LogManager.GetLogger("traceLogger");
        private static readonly ILog errorLogger = log4net.LogManager.GetLogger("errorLogger");
        private static readonly ILog queryLogger = log4net.LogManager.GetLogger("queryLogger");

        static LogManager()
        {
            try
            {
                // Plain concatenation, not Path.Combine: the settings must carry their own
                // separators, including a trailing one, because file names are appended directly
                // later.
                string _cheminFichier = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + ConfigurationManager.AppSettings["REP_FICHIERS"] + ConfigurationManager.AppSettings["REP_LOG"];

                if (!Directory.Exists(_cheminFichier))
                {
                    Directory.CreateDirectory(_cheminFichier);
                }
                else
                {
                    // Deleting the existing files means each process start begins with empty logs.
                    foreach (String file in Directory.GetFiles(_cheminFichier))
                    {
                        File.Delete(file);
                    }
                }

                XmlConfigurator.Configure();
                foreach (IAppender appender in traceLogger.Logger.Repository.GetAppenders())
                {
                    RollingFileAppender rollingFileAppender = (RollingFileAppender)appender;
                    String _log = "";

                    if (rollingFileAppender.Name == "traceAppender")
                    {
                        _log = "log-trace.txt";
                    }
                    else if (rollingFileAppender.Name == "errorAppender")
                    {
                        _log = "log-error.txt";

                    }
                    else if (rollingFileAppender.Name == "queryAppender")
                    {
                        _log = "log-query.txt";
                    }
                    rollingFileAppender.File = _cheminFichier + _log;
                    // ActivateOptions makes the appender reopen using the new File value.
                    rollingFileAppender.ActivateOptions();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Written at Debug level, so output depends on the configured threshold.
        /// </summary>
        public static void trace(string message)
        {
            traceLogger.Debug(message);
        }


        public static void fatal(string message)
        {
            errorLogger.Fatal(message);
        }

        public static void query(string query)
        {
            queryLogger.Info(query);
        }

    }
}
