/*
 * Declares a logging contract with five severity levels, where Error and Fatal also accept an
 * exception.
 */
using System;

namespace Ellatro.Log
{
    public interface ILogNet
    {
        void Debug(string message);
        void Error(string message);
        void Error(string message, Exception ex);
        void Fatal(string message);
        void Fatal(string message, Exception ex);
        void Info(string message);
        void Warn(string message);
    }
}
