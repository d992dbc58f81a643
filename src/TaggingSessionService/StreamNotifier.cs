using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Grpc.Core;

namespace TaggingSessionService
{
    /// <summary>
    /// Manages streaming server to client notifications for the given type of data
    /// </summary>
    /// <typeparam name="T">Type of the notifications</typeparam>
    internal class StreamNotifier<T> where T : class
    {
        /// <summary>
        /// Initializes a new instance of the StreamNotifier class.
        /// </summary>
        internal StreamNotifier()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the StreamNotifier class as subscribed.
        /// </summary>
        /// <param name="notificationStream">Stream to use for notification</param>
        internal StreamNotifier(IServerStreamWriter<T> notificationStream)
        {
            // The parameterless form passes null, which the setter ignores because the stream is
            // already null, so no wait handles exist and Unsubscribe and KeepSubscribed do nothing
            // until Subscribe is called.
            NotificationStream = notificationStream;
        }

        /// <summary>
        /// Gets a value indicating whether the underlying notification stream isn't null
        /// </summary>
        internal bool IsSubscribed { get { return NotificationStream != null; } }

        /// <summary>
        /// Subscribes with the given notification stream
        /// </summary>
        /// <param name="notificationStream">Stream to use for notification</param>
        internal void Subscribe(IServerStreamWriter<T> notificationStream)
        {
            NotificationStream = notificationStream;
        }

        /// <summary>
        ///KeepsSubscribed until releases 
        /// </summary>
        internal void KeepSubscribed()
        {
            if (m_unsubscribeEvent == null)
                return;

            // Blocks the calling thread until the event is set, either by Unsubscribe or by the
            // queue thread after a failed write; clearing the stream afterwards disposes the
            // handles and releases the queue.
            m_unsubscribeEvent.WaitOne();

            NotificationStream = null;
        }
        
        /// <summary>
        /// Unsubscribes
        /// </summary>
        internal void Unsubscribe()
        {
            if (m_unsubscribeEvent == null)
                return;

            m_unsubscribeEvent.Set();
        }

        /// <summary>
        /// Handles subscription association and dissociation
        /// </summary>
        private IServerStreamWriter<T> NotificationStream
        {
            get
            {
                return m_notificationStream;
            }
            set
            {
                // Assigning the current stream again is a no-op, so no second queue thread is
                // started.
                if (m_notificationStream == value)
                    return;

                //Signal unsubscripting
                if (m_notificationStream != null && m_unsubscribeEvent != null)
                    m_unsubscribeEvent.Set();

                //Wait for subscription event to complete
                if (value != null && m_unsubscribeCompletedEvent != null)
                    m_unsubscribeCompletedEvent.WaitOne();

                // When a completed event exists, a new stream is reached only after the previous
                // one was cleared, because the wait above lasts until the null branch sets that
                // event.
                m_notificationStream = value;

                if (m_notificationStream == null)
                {
                    //Dispose based on subscribed events
                    if (m_canWriteEvent != null)
                    {
                        // Only m_unsubscribeCompletedEvent survives this branch, so a later
                        // subscribe can still wait on it.
                        m_canWriteEvent.Dispose();
                        m_canWriteEvent = null;
                    }

                    if (m_unsubscribeEvent != null)
                    {
                        m_unsubscribeEvent.Dispose();
                        m_unsubscribeEvent = null;
                    }
                    
                    if(m_notificationQueue != null)
                    {
                        // Release stops the queue thread, which disposes its own handles when its
                        // loop ends.
                        m_notificationQueue.Release();
                        m_notificationQueue = null;
                    }

                    //reset event handle to completed
                    if (m_unsubscribeCompletedEvent != null)
                        m_unsubscribeCompletedEvent.Set();
                }
                else
                {
                    //Initializes them if necessary
                    if (m_canWriteEvent == null)
                        m_canWriteEvent = new EventWaitHandle(true, EventResetMode.ManualReset);

                    if (m_unsubscribeEvent == null)
                        m_unsubscribeEvent = new EventWaitHandle(false, EventResetMode.ManualReset);

                    if (m_unsubscribeCompletedEvent == null)
                        m_unsubscribeCompletedEvent = new EventWaitHandle(false, EventResetMode.ManualReset);

                    //Create notifcation queue
                    m_notificationQueue = new NotificationQueue<T>(this);
                    
                    //Resets event handle to not completed
                    m_canWriteEvent.Set();
                    // Reset so the next KeepSubscribed blocks and the next stream change waits for
                    // this subscription to end.
                    m_unsubscribeEvent.Reset();
                    m_unsubscribeCompletedEvent.Reset();
                }
            }
        }

        /// <summary>
        /// Gets or Sets logger
        /// </summary>
        public Renmevik.Component.TaggingSession.ILogger Logger
        {
            get; set;
        }

        /// <summary>
        /// Sends a notification
        /// </summary>
        /// <param name="notification">Notification to send</param>
        internal void PostNotification(T notification)
        {
            // Notifications posted while unsubscribed are dropped, not buffered.
            if (!IsSubscribed || m_notificationQueue == null)
                return;

            m_notificationQueue?.EnqueueNotification(notification);
        }

        /// <summary>
        /// Sends a notification asynchronously
        /// </summary>
        /// <param name="notification">Notification to send</param>
        /// <returns>Async task to wait for</returns>
        internal async Task NotifyAsync(T notification)
        {
            try
            {
                // The lock makes wait-then-reset atomic, so only one write is ever in flight; a
                // gRPC stream writer allows a single pending WriteAsync.
                lock (m_canWriteEvent)
                {
                    m_canWriteEvent.WaitOne();

                    m_canWriteEvent.Reset(); //Prevent other threads from writing now
                }

                await m_notificationStream.WriteAsync(notification);

                m_canWriteEvent.Set();
            }
            catch (Exception)
            {
                // The gate is reopened before rethrowing so a failed write never leaves later
                // writers blocked; the null check covers a handle already cleared by an
                // unsubscribe.
                m_canWriteEvent?.Set();
                throw;
            }
        }

        /// <summary>
        /// Holds the  stream used to send notifications.
        /// Null if unsubscribed.
        /// </summary>
        private IServerStreamWriter<T> m_notificationStream;

        /// <summary>
        /// Event is set when SubscriptionStream gets set to null 
        /// (i.e. when NotificationSink() got called with a notificationSink of null.
        /// </summary>
        private EventWaitHandle m_unsubscribeEvent;

        /// <summary>
        /// Event is set when unsubscribe operation is complete
        /// </summary>
        private EventWaitHandle m_unsubscribeCompletedEvent;

        /// <summary>
        /// Event is set when notification stream can be sent notifications
        /// </summary>
        private EventWaitHandle m_canWriteEvent;

        /// <summary>
        /// Queue for outbound notifications
        /// </summary>
        NotificationQueue<T> m_notificationQueue;
    }
}
