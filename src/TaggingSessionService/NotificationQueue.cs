using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Grpc.Core;

namespace TaggingSessionService
{
    /// <summary>
    /// Manages notifications in a queue and sends them over a given StreamNotifier.
    /// Queue is honored in a dedicated background thread.
    /// </summary>
    /// <typeparam name="T">Type of the notification</typeparam>
    internal class NotificationQueue<T> where T : class
    {
        /// <summary>
        /// Initializes a new instance of the NotificationQueue class over 
        /// the specified streamNotifier.
        /// </summary>
        /// <param name="streamNotifier"></param>
        internal NotificationQueue(StreamNotifier<T> streamNotifier)
        {
            // Both events are manual-reset and start unsignaled, so the thread sleeps until the
            // first enqueue or a release.
            m_streamNotifier = streamNotifier;
            m_canDequeueEvent = new EventWaitHandle(false, EventResetMode.ManualReset); //prevent deque hence background thread
            m_releaseEvent = new EventWaitHandle(false, EventResetMode.ManualReset); //prevent release from exiting background thread gracefully

            // The thread is not marked IsBackground, so it keeps the process alive until Release
            // or a failed write ends its loop.
            m_notificationThread = new Thread(new ThreadStart(HonorNotificationQueue));
            m_notificationThread.Start();
        }

        /// <summary>
        /// Gets or Sets logger
        /// </summary>
        public Renmevik.Component.TaggingSession.ILogger Logger
        {
            get; set;
        }

        /// <summary>
        /// Enqueues notification and signals enqueuing over event wait handle
        /// </summary>
        /// <param name="notification"></param>
        internal void EnqueueNotification(T notification)
        {
            // Dropped once the notifier is unsubscribed or ReleaseResources has cleared the list.
            if (m_streamNotifier == null || ! m_streamNotifier.IsSubscribed)
                return;

            lock (m_accessLock)
            {
                // Checked under the lock that ReleaseResources takes, so the list and the event
                // are not cleared between the check and their use.
                if (m_notificationQueue == null)
                    return;

                // Adding and signaling under the same lock as the dequeue's count check and Reset
                // keeps a new item from being left with the event unsignaled.
                m_notificationQueue.Add(notification);
                m_canDequeueEvent.Set();
            }
        }

        /// <summary>
        /// Signals release of this object resources
        /// </summary>
        internal void Release()
        {
            lock (m_accessLock)
            {
                m_releaseEvent?.Set();
            }
        }

        /// <summary>
        /// Dequeues a notification.
        /// Wait handle if the queue is empty
        /// </summary>
        /// <returns>Notification enqueued or null which indicates object is released</returns>
        private T DequeueNotification()
        {
            //Wait for queuing signal or release
            WaitHandle[] canDequeueEventsHandle = new EventWaitHandle[]{m_releaseEvent, m_canDequeueEvent };
            // WaitAny reports the lowest signaled index, so a release wins over pending items, and
            // those are discarded.
            if (WaitHandle.WaitAny(canDequeueEventsHandle) == 0) //Zero indicates release event
                return default(T);

            //Dequeue one if queue on that thread isn't empty
            T result = default(T);
            lock (m_accessLock)
            {
                if(m_notificationQueue.Count > 0)
                {
                    // Items leave in the order they were added.
                    result = m_notificationQueue[0];
                    m_notificationQueue.Remove(result);
                }

                if (m_notificationQueue.Count == 0) //Reset signaling
                    m_canDequeueEvent.Reset();                
            }

            return result;
        }

        /// <summary>
        /// Performs notification queue dequing and eventual sending over stream.
        /// Running in background thread
        /// </summary>
        private void HonorNotificationQueue()
        {
            //De queue notification until release of this object
            T nextNotification = default(T);
            // A null item ends the loop exactly like a release, so posting a null notification
            // stops delivery.
            while ((nextNotification = DequeueNotification()) != null)
            {
                try
                {
                    if (m_streamNotifier == null || ! m_streamNotifier.IsSubscribed)
                        break; //Terminates that thread

                    // Waiting on each write keeps notifications in order and one at a time on this
                    // thread; a failure surfaces here as an AggregateException.
                    m_streamNotifier.NotifyAsync(nextNotification).Wait();
                }
                catch (Exception ex) //on failure, stream will be unsubscribed
                {
                    Logger?.LogWarning(
                        String.Format("NotificationQueue: an error occured while attempting to notify. " +
                            "Unsubscribing the client stream notifier. Error was {0}", ex));

                    // Setting the unsubscribe event wakes KeepSubscribed, which clears the stream
                    // and calls Release.
                    m_streamNotifier.Unsubscribe(); //Terminates that thread
                    break;
                }
            }

            //Releases resources at exit time
            ReleaseResources();
        }

        /// <summary>
        /// Releases resources
        /// </summary>
        private void ReleaseResources()
        {
            // Runs on the queue thread once its loop has ended; items still queued are discarded
            // and later enqueues become no-ops.
            lock (m_accessLock)
            {
                if (m_canDequeueEvent != null)
                {
                    m_canDequeueEvent.Dispose();
                    m_canDequeueEvent = null;
                }

                if (m_releaseEvent != null)
                {
                    m_releaseEvent.Dispose();
                    m_releaseEvent = null;
                }

                if (m_notificationQueue != null)
                {
                    m_notificationQueue.Clear();
                    m_notificationQueue = null;
                }
            }
        }

        /// <summary>
        /// Queue for outbound notifications
        /// </summary>
        private List<T> m_notificationQueue = new List<T>();

        /// <summary>
        /// Thread for honoring notification queue
        /// </summary>
        private Thread m_notificationThread;

        /// <summary>
        /// Object for gating messaging queue access
        /// </summary>
        private object m_accessLock = new object();

        /// <summary>
        /// Event is set if there is something to dequeue
        /// </summary>
        private EventWaitHandle m_canDequeueEvent;

        /// <summary>
        /// Event is set when the object owner decides to release objetc resources
        /// </summary>
        private EventWaitHandle m_releaseEvent;

        /// <summary>
        /// Streamer over which notifications are sent
        /// </summary>
        private StreamNotifier<T> m_streamNotifier = null;
    }
}
