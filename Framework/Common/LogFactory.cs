/*
 * Hands out log4net loggers by type through one shared instance, passing straight to
 * LogManager.GetLogger.
 */
using System;
using log4net;

namespace Brarovo.Framework.Common
{
    public class LogFactory
    {
        public static LogFactory Instance { get; } = new LogFactory();

        public ILog GetLogger(Type type)
        {
            return LogManager.GetLogger(type);
        }
    }
}
