// Stand-in for UnityEngine's Debug (log lines go to standard output; drawing is a no-op).
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Write("", message);
        }

        public static void LogWarning(object message)
        {
            Write("Warning: ", message);
        }

        public static void LogException(Exception exception)
        {
            Write("Exception: ", exception);
        }

        static void Write(string prefix, object message)
        {
            Console.WriteLine(prefix + (message == null ? "Null" : message.ToString()));
        }
    }
}

namespace UnityEngine.Assertions
{
    /// <summary>Unity's assertion helpers: a failed check is logged as an error.</summary>
    public static class Assert
    {
    }
}
