/*
 * A generic queue that raises QueueChanged with the queue and the new item each time Enqueue adds
 * one.
 */
using System;
using System.Collections.Generic;

namespace DeviceCommon
{
    /// <summary>
    /// 入队时通知订阅者的队列(收到的回复按命令放入，等待回复的一方订阅 QueueChanged)
    /// </summary>
    public class CustomQueue<T> : Queue<T>
    {
        /// <summary>
        /// 有新项入队：sender 为队列，第二个参数为新项
        /// </summary>
        public event Action<object, object> QueueChanged;

        /// <summary>
        /// Hides the base method rather than overriding it, so an Enqueue made through a
        /// Queue&lt;T&gt; reference raises no event. The event fires after the item is queued, on
        /// the caller's thread.
        /// </summary>
        public new void Enqueue(T item)
        {
            base.Enqueue(item);
            QueueChanged?.Invoke(this, item);
        }
    }
}
