/*
 * Adds two custom log4net levels for protocol messages and an appender that hands every logged
 * event to subscribers. Constructing a Logger registers both levels with the default repository.
 * The Protocol extension methods then log at one of them, using the replace level when asked.
 * ProtocolAppender is one shared instance whose DoAppend forwards each event to the handlers
 * attached through its Append event, which threads can add or remove without locks.
 */
using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;

namespace ITLib
{
	public class Logger
	{
		public Logger()
		{
			// The levels go into the default repository's level map so that configuration and
			// lookups can find them by name.
			LogManager.GetRepository().LevelMap.Add(ProtocolExtensions.ProtocolLevel);
			LogManager.GetRepository().LevelMap.Add(ProtocolExtensions.ProtocolReplaceLevel);
		}
	}

	public static class ProtocolExtensions
	{
		public static readonly Level ProtocolLevel = new Level(50000, "PROTOCOL");
		public static readonly Level ProtocolReplaceLevel = new Level(50001, "PROTOCOL-REPLACE");

		public static void Protocol(this ILog log, string message, bool replace = false)
		{
			Level level = replace ? ProtocolReplaceLevel : ProtocolLevel;
			// Passing ProtocolExtensions, the declaring type of this method, as the stack boundary
			// makes log4net report the code that called Protocol as the event's location.
			log.Logger.Log(
				MethodBase.GetCurrentMethod()?.DeclaringType,
				level, 
				message, 
				null
			);
		}
		public static void Protocol(this ILog log, string message, bool replace = false, params object[] args)
		{
			Level level = replace ? ProtocolReplaceLevel : ProtocolLevel;
			// string.Format throws FormatException when the message uses a placeholder index
			// beyond the supplied args.
			string formattedMessage = string.Format(message, args);
			log.Logger.Log(
				MethodBase.GetCurrentMethod()?.DeclaringType,
				level, 
				formattedMessage, 
				null
			);
		}
	}

	public class ProtocolAppender : IAppender
	{
		#region AppendEventHandler
		public delegate void AppendEventHandler(LoggingEvent loggingEvent);
		#endregion// AppendEventHandler
		#region Singleton
		/// <summary>
		/// The instance is created lazily on the first read of Instance, and the lock stops two
		/// threads from each creating one.
		/// </summary>
		private static ProtocolAppender _instance = null;
		private static readonly object lockObject = new object();

		public static ProtocolAppender Instance
		{
			get
			{
				lock (lockObject)
				{
					if (_instance == null)
					{
						_instance = new ProtocolAppender();
					}
					return _instance;
				}
			}
		}
		#endregion // Singleton
		#region constructors
		private ProtocolAppender()
		{
		}
		#endregion // constructors
		#region properties
		public string Name { get; set; }
		#endregion // properties
		#region methods
		public void Close()
		{
		}

		public void DoAppend(LoggingEvent loggingEvent)
		{
			// Copying the delegate to a local means a handler removed on another thread between
			// the null check and the call cannot leave null to invoke.
			AppendEventHandler handler = _append;
			if (handler == null)
				return;
			handler(loggingEvent);
		}
		#endregion // methods
        #region events
        private AppendEventHandler _append;

        public event AppendEventHandler Append
        {
            add
            {
                AppendEventHandler prevHandler;
                AppendEventHandler currHandler = _append;
                // This is an optimistic update: it combines with the value just read and swaps
                // only if _append still holds that value, retrying with the newer value if another
                // thread changed it.
                do
                {
                    prevHandler = currHandler;
                    AppendEventHandler newHandler = (AppendEventHandler)System.Delegate.Combine(prevHandler, value);
                    currHandler = 
                        System.Threading.Interlocked.CompareExchange(ref _append, newHandler, prevHandler);
                }
                while (currHandler != prevHandler);
            }
            remove
            {
                AppendEventHandler prevHandler;
                AppendEventHandler currHandler = _append;
                do
                {
                    prevHandler = currHandler;
                    AppendEventHandler newHandler = (AppendEventHandler)System.Delegate.Remove(prevHandler, value);
                    currHandler = 
                        System.Threading.Interlocked.CompareExchange(ref _append, newHandler, prevHandler);
                }
                while (currHandler != prevHandler);
            }
        }
        #endregion events
    }
}
