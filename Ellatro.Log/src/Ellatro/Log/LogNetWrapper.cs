/*
 * Forwards each logging call to an optional inner ILogNet, so callers can hold a logger object
 * even before a real one is supplied. While the inner logger is null, every method quietly drops
 * its message. Setting Logger later makes calls from then on reach the new target.
 */
using System;

namespace Ellatro.Log
{
    public class LogNetWrapper : ILogNet
    {
        /// <summary>
        /// Settable from outside but readable only inside this class: callers can swap the target
        /// but cannot read it back.
        /// </summary>
        public ILogNet Logger { private get; set; }

        public void Debug(string message)
        {
            // A null target turns the call into a no-op instead of throwing a null reference
            // exception.
            if (Logger != null)
            {
                Logger.Debug(message);
            }
        }

        public void Error(string message)
        {
            if (Logger != null)
            {
                Logger.Error(message);
            }
        }

        public void Error(string message, Exception ex)
        {
            if (Logger != null)
            {
                Logger.Error(message, ex);
            }
        }

        public void Fatal(string message)
        {
            if (Logger != null)
            {
                Logger.Fatal(message);
            }
        }

        public void Fatal(string message, Exception ex)
        {
            if (Logger != null)
            {
                Logger.Fatal(message, ex);
            }
        }

        public void Info(string message)
        {
            if (Logger != null)
            {
                Logger.Info(message);
            }
        }

        public void Warn(string message)
        {
            if (Logger != null)
            {
                Logger.Warn(message);
            }
        }
    }
}
