/*
 * Keeps one TaskQueue per name in a process-wide table, so tasks sharing a name run one after
 * another while queues under different names run side by side. Names match case-insensitively.
 * Queues are created on first request by GetTaskQueue and dropped by Abort or AbortTaskQueue. Each
 * TaskQueue starts its next CustomTask from the Finished or Failed event of the previous one and
 * raises its own Finished when it runs empty.
 */
using System;
using System.Collections.Generic;

namespace CommonUserControl
{
    /// <summary>
    /// publish schedular name ,在schedularname区间，单一线程执行task; 会同时启动多个线程 并各以schedular name执行task
    /// </summary>
    public class TaskQueueTable
    {
        private static TaskQueueTable instance;
        private IDictionary<string, TaskQueue> schedulars;

        public static TaskQueueTable Instance
        {
            get
            {
                if (instance == null) instance = new TaskQueueTable();
                return instance;
            }
        }

        /// <summary>
        /// Looks up through the shared Instance, not this object, and creates the queue if the name
        /// is new.
        /// </summary>
        public object this[string index]
        {
            get
            {
                return Instance.GetTaskQueue(index);
            }
        }

        protected TaskQueueTable()
        {
            schedulars = new Dictionary<string, TaskQueue>(System.StringComparer.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Lookup and creation happen under one lock, so concurrent callers asking for the same
        /// name get the same queue.
        /// </summary>
        public TaskQueue GetTaskQueue(string name)
        {
            TaskQueue results = null;
            lock (schedulars)
            {
                if (schedulars.ContainsKey(name))
                    results = schedulars[name];
                else
                {
                    results = new TaskQueue();
                    schedulars.Add(name, results);
                }
            }
            return results;
        }

        /// <summary>
        /// Runs Abort when the table is collected.
        /// </summary>
        ~TaskQueueTable()
        {
            Abort();
        }

        /// <summary>
        /// Aborts the running queues, then empties the table; later requests for a name get a new,
        /// empty queue.
        /// </summary>
        public void Abort()
        {
            lock (schedulars)
            {
                foreach (TaskQueue queue in schedulars.Values)
                {
                    if (queue.IsRunning)
                        queue.Abort();
                }
                schedulars.Clear();
            }
        }

        /// <summary>
        /// Aborts the named queue whether or not it is running; unknown names are ignored.
        /// </summary>
        public void AbortTaskQueue(string name)
        {
            lock (schedulars)
            {
                TaskQueue taskqueue;
                if (schedulars.TryGetValue(name, out taskqueue))
                {
                    taskqueue.Abort();
                    schedulars.Remove(name);
                }
            }
        }

        /// <summary>
        /// True if any queue's current task has neither finished nor failed.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                bool result = false;
                lock (schedulars)
                {
                    foreach (TaskQueue queue in schedulars.Values)
                    {
                        if (queue.IsRunning)
                        {
                            result = true;
                            break;
                        }
                    }
                }
                return result;
            }
        }
    }

    /// <summary>
    /// 试验用的队列，里面的所有任务都是顺序执行。
    /// </summary>
    public class TaskQueue
    {
        /// <summary>
        /// Public, and also used as the lock object for all queue access.
        /// </summary>
        public Queue<CustomTask> queue = new Queue<CustomTask>();
        private CustomTask currentTask = null;

        public delegate void TaskStartingEeventHandler(CustomTask task);
        public event TaskStartingEeventHandler TaskStarting;

        public event EventHandler Finished;

        public void AddTask(CustomTask task)
        {
            if (task == null) return;
            lock (queue)
            {
                queue.Enqueue(task);
            }

            // Starts processing only when idle and the new task is the only one waiting; otherwise
            // it waits for the running task's Finished or Failed.
            if (currentTask == null && queue.Count <= 1)
            {
                ProcessNext();
            }
        }

        protected void ProcessNext()
        {
            lock (queue)
            {
                if (queue.Count <= 0)
                    currentTask = null;
                else
                {
                    // TaskStarting is raised before the handlers are attached and the task is
                    // started. The default Start stores thRead, so Abort can cancel this task.
                    currentTask = queue.Dequeue();
                    if (TaskStarting != null)
                        TaskStarting(currentTask);
                    currentTask.Finished += currentTask_Finished;
                    currentTask.Failed += CurrentTask_Failed;
                    currentTask.Start();
                }
            }
        }

        /// <summary>
        /// Runs on the ended task's worker thread, so the next task is started from there, and
        /// Finished is raised on that thread once the queue is empty. An aborted task that still
        /// reaches OnFinished or onFailed also ends up here, finds the queue empty and raises
        /// Finished.
        /// </summary>
        private void CurrentTask_Failed(string strHint, string strParam)
        {
            ProcessNext();
            if (currentTask == null)
            {
                if (Finished != null)
                    Finished(this, new EventArgs());
            }
        }

        /// <summary>
        /// Same path as a failure: finishing and failing both advance the queue.
        /// </summary>
        private void currentTask_Finished(int percentFinished, string strParam)
        {
            ProcessNext();
            if (currentTask == null)
            {
                if (Finished != null)
                    Finished(this, new EventArgs());
            }
        }

        public bool IsRunning
        {
            get
            {
                return currentTask != null && !currentTask.IsFinish && !currentTask.isFailed;
            }
        }

        /// <summary>
        /// Aborts and forgets the current task, then drops all waiting ones; an exception from the
        /// task's Abort is only written to Debug.
        /// </summary>
        public void Abort()
        {
            try
            {
                if (currentTask != null)
                    currentTask.Abort();
                currentTask = null;
            }
            catch (Exception e) { System.Diagnostics.Debug.WriteLine(e.ToString()); }

            lock (queue)
            {
                queue.Clear();
            }
        }
    }
}
