/*
 * Event data carrying a queue size and an active session, both set once in the constructor; the
 * session is null when omitted.
 */
using ToolFrameworkPackage;

namespace Interfaces
{
    public class SessionManagerActivityEventArgs
    {
        public SessionManagerActivityEventArgs(int queueSize, SessionData activeSession = null)
        {
            QueueSize = queueSize;
            ActiveSession = activeSession;
        }
        public int QueueSize { get;}
        public SessionData ActiveSession { get;}
    }
}
