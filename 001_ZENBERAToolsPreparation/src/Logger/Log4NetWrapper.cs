/*
 * Wraps log4net loggers, caching one wrapper per logger name, and configures log4net from the
 * application config once, when the class is first used.
 */
using log4net;
using log4net.Config;
using System.Collections;

namespace ZENBERA.Tools.Preparation.Logger
{
    public class Log4NetWrapper
    {
        private static ThreadLockObject _stateLock;
        private static Hashtable _items;
        protected ILog _log;

        static Log4NetWrapper()
        {
            _stateLock = new ThreadLockObject();
            _items = new Hashtable();
            XmlConfigurator.Configure();
        }

        public static Log4NetWrapper CreateInstance(string loggerName)
        {
            Log4NetWrapper item = null;
            // The first lookup takes no lock. Inside the lock the key is checked again, so when
            // two threads race only the first wrapper is cached, though both wrap the same named
            // logger.
            item = (Log4NetWrapper)_items[loggerName];
            if (item == null)
            {
                lock (_stateLock)
                {
                    item = new Log4NetWrapper();
                    item._log = LogManager.GetLogger(loggerName);

                    if (!_items.ContainsKey(loggerName))
                    {
                        _items.Add(loggerName, item);
                    }
                }
            }

            return item;
        }

        internal void Write(string message)
        {
            // Writes at Info level only.
            if (_log.IsInfoEnabled)
            {
                _log.Info(message);
            }
        }
    }

    public class ThreadLockObject
    {
        public string Name { get; set; }
    }
}
