namespace QuickGolf
{
    using UnityEngine;

    public static class DebugDevBuild
    {
        /// <summary>
        /// Logs only in debug builds; otherwise the message is dropped silently.
        /// </summary>
        public static void Log(object message)
        {
            if (Debug.isDebugBuild)
            {
                Debug.Log(message);
            }
        }
    }
}
