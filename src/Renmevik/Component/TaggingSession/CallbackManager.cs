/*
 * Keeps a locked list of async callbacks so they can all be killed at once. After KillAll the
 * manager stays killed, so any callback added later is killed at once instead of being stored.
 */
using System;
using System.Collections.Generic;

namespace Renmevik.Component.TaggingSession
{
    public class CallbackManager : ICallbackManager
    {
        public CallbackManager()
        {

        }

        public int Count { get { return m_callbacks.Count; } }

        public void AddCallback(IAsyncCallbackBase callback)
        {
            lock (m_lockObject)
            {
                if (m_isKilled)
                {
                    callback.Kill();
                }
                else
                {
                    m_callbacks.Add(callback);
                }
            }
        }
        public void RemoveCallback(IAsyncCallbackBase callback)
        {
            lock (m_lockObject)
            {
                if (m_callbacks.Contains(callback))
                {
                    m_callbacks.Remove(callback);
                }
            }
        }

        public void KillAll()
        {
            lock (m_lockObject)
            {
                if (m_isKilled)
                {
                    return;
                }
                m_isKilled = true;
                // Kill runs under the lock while the list is being enumerated, so a Kill that
                // synchronously removes itself from this manager would change the list mid-loop
                // and throw. The list is not cleared afterwards.
                foreach (var callback in m_callbacks)
                {
                    callback.Kill();
                }
            }
        }

        private bool m_isKilled;
        private object m_lockObject = new object();
        private List<IAsyncCallbackBase> m_callbacks = new List<IAsyncCallbackBase>();
    }
}
