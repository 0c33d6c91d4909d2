/*
 * Sets up log4net once, in the static constructor, and WriteLog records exceptions at Error level.
 * If this assembly's repository has no configuration yet, a rolling file appender is built in
 * code; otherwise the existing configuration is used.
 */
using System;
using System.IO;
using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace Code
{
    /// <summary>
    /// 异常日志：写入程序目录下 log\error.log（按日期滚动）
    /// </summary>
    public static class LogHelper
    {
        private static readonly ILog log;

        static LogHelper()
        {
            var repository = LogManager.GetRepository(Assembly.GetExecutingAssembly());
            // 程序已通过配置文件配置log4net时沿用其配置
            if (!repository.Configured)
            {
                // ActivateOptions applies the properties just set and must run before the layout
                // or appender is used.
                PatternLayout layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline%exception");
                layout.ActivateOptions();
                // Date rolling with pattern yyyyMMdd starts a new file when the date changes.
                RollingFileAppender appender = new RollingFileAppender
                {
                    File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "error.log"),
                    AppendToFile = true,
                    RollingStyle = RollingFileAppender.RollingMode.Date,
                    DatePattern = "yyyyMMdd",
                    Layout = layout
                };
                appender.ActivateOptions();
                BasicConfigurator.Configure(repository, appender);
            }
            log = LogManager.GetLogger(typeof(LogHelper));
        }

        public static void WriteLog(Exception ex)
        {
            // The log message is the exception's Message, and the full exception with its stack
            // trace is printed through %exception.
            log.Error(ex.Message, ex);
        }
    }
}
