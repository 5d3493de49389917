/*
 * Sets up log4net's basic console output, then logs each command-line argument at Info, plus one
 * sample message per level and three calls that carry an exception.
 */
using System;
using log4net.Config;
using Logger.Log4Net;

namespace Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // This runs before any logging, because an unconfigured log4net has no appender.
            BasicConfigurator.Configure();
            Logger.ILog log = new Log();
            foreach (var arg in args)
            {
                log.Info(arg);
            }
            log.Debug("debug");
            log.Warn("warn");
            log.Error("error");
            log.Fatal("fatal");
            var ex = new InvalidOperationException("failure");
            log.Debug("debug", ex);
            log.Error("error", ex);
            log.Error(ex);
        }
    }
}
