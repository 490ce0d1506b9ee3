/*
 * Declares a logger with separate error and debug message channels.
 */
namespace UnityEngine.Cloud
{
    internal interface ILog
    {
        void LogError(string message);
        void LogDebug(string logMessage);
    }
}
