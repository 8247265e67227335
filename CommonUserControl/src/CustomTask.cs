/*
 * Base class for background work: a caller subscribes to Progress, AddLog, Finished and Failed,
 * then calls Start or StartSingleRoomSave, which run PerformTask on a thread-pool task with the
 * stored Param (and Room). Subclasses override PerformTask and report through OnProgress,
 * OnAddLog, OnFinished or onFailed, which set the IsFinish and isFailed flags and raise the events
 * on the worker thread. Abort, Stop and ReStart only signal the shared CancellationTokenSource and
 * ManualResetEvent, so work stops or pauses only where an overriding PerformTask checks them.
 * TaskQueue moves on to its next task when Finished or Failed is raised.
 */
using System;

using System.Threading;
using System.Threading.Tasks;

namespace CommonUserControl
{
    /// <summary>
    /// 进度线程,每次完成一个任务,回调一下线程,通知UI更新线程。
    /// 线程的取消,应该自己负责线程安全地发生异常或者停止线程。
    /// </summary>
    public abstract class CustomTask
    {
        /// <summary>
        /// Also used by Finished; the second argument is always the task's strParam, so a
        /// subscriber can tell which task reported.
        /// </summary>
        public delegate void ProgressEventHandler(int percentFinished, string strParam);
        public delegate void AddLogEventHandler(string text);
        /// <summary>
        /// Receives the hint given to onFailed and the task's strParam.
        /// </summary>
        public delegate void FailUpgradeEventHandler(string strHint, string strParam);

        protected object _Param;
        protected object _Room;
        protected string _TaskName;

        public event ProgressEventHandler Progress;
        public event AddLogEventHandler AddLog;
        public event ProgressEventHandler Finished;  //结束时的回调
        public event FailUpgradeEventHandler Failed; //结束时的回调
        /// <summary>
        /// Set by Abort; an overriding PerformTask can poll IsAborting to leave its loop.
        /// </summary>
        private bool aborting = false;
        private bool _IsFinish = false;
        private bool _isFailed = false;
        public bool IsAborting
        {
            get { return aborting; }
            private set { aborting = value; }
        }
        public bool IsFinish
        {
            get { return _IsFinish; }
            private set { _IsFinish = value; }
        }
        public bool isFailed
        {
            get
            {
                return _isFailed;
            }

            private set
            {
                _isFailed = value;
            }
        }
        /// <summary>
        /// Passed unchanged as the second argument of Progress, Finished and Failed.
        /// </summary>
        public string strParam { get; set; }
        #region 多线程控制
        /// <summary>
        /// Set only by the token-based start paths; Abort, Stop and ReStart do nothing while it is
        /// null.
        /// </summary>
        protected Task thRead = null;

        //增加线程中断机制
        protected CancellationTokenSource tokenSource = new CancellationTokenSource();
        //线程暂停机制
        protected ManualResetEvent resetEvent = new ManualResetEvent(true);
        #endregion

        //用来保存当前的进度百分比，回调 OnProgress(percent) 方法，进度百分比发生变化的时候，才回调
        private int curPercent = -1;

        public CustomTask() { }

        protected CustomTask(object obj)
        {
            _Param = obj;
        }

        protected CustomTask(object obj, string strparam)
        {
            _Param = obj;
            strParam = strparam;
        }

        //带 RoomWrInfo 类型参数 = roomObj 的构造函数
        protected CustomTask(object obj, string strparam, object roomObj)
        {
            _Param = obj;
            strParam = strparam;
            _Room = roomObj;
        }

        //启动线程
        public void Start(bool isLongRun = false)
        {
            // The long-running path gets its own thread but no cancellation token and is not
            // stored in thRead, so Abort, Stop and ReStart have no effect on it.
            if (isLongRun)
            {
                Task.Factory.StartNew(() =>
                {
                    PerformTask(Param);
                }, TaskCreationOptions.LongRunning | TaskCreationOptions.PreferFairness);
            }
            else
            {
                //获取取消标记
                CancellationToken token = tokenSource.Token;
                // The token only keeps the task from starting if Abort has already cancelled it;
                // once PerformTask runs, it must check the token itself to stop.
                thRead = Task.Factory.StartNew(() =>
                {
                    PerformTask(Param);
                }, token);
            }
        }

        public void StartSingleRoomSave()
        {
            //获取取消标记
            CancellationToken token = tokenSource.Token;
            thRead = Task.Factory.StartNew(() =>
            {
                PerformTask(Param, Room);
            }, token);
        }

        public object Param
        {
            get
            {
                return _Param;
            }
        }

        public object Room
        {
            get
            {
                return _Room;
            }
        }

        public string TaskName
        {
            get
            {
                return _TaskName;
            }
        }

        /// <summary>
        /// The default work only reports completion; an override must end by calling OnFinished or
        /// onFailed, since TaskQueue advances only on those events.
        /// </summary>
        protected virtual void PerformTask(object param)
        {
            try
            {
                OnFinished();
            }
            catch (ThreadAbortException e)
            {
                System.Diagnostics.Debug.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// 功能性创建 PerformTask 重载
        /// </summary>
        /// <param name="param"></param>
        /// <param name="roomInfo">房间信息 : 用于各个房间的单独备份功能</param>
        protected virtual void PerformTask(object param, object roomInfo)
        {
            try
            {
                OnFinished();
            }
            catch (ThreadAbortException e)
            {
                System.Diagnostics.Debug.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Marks the task finished before raising Finished, so a handler reading IsFinish sees
        /// true; the percentage passed is always 100.
        /// </summary>
        protected virtual void OnFinished()
        {
            _IsFinish = true;
            if (Finished != null)
                Finished(100, strParam);
        }

        /// <summary>
        /// Sets isFailed before raising Failed; TaskQueue treats this like Finished and starts the
        /// next task.
        /// </summary>
        protected virtual void onFailed(string strHint = "")
        {
            _isFailed = true;
            if (Failed != null)
                Failed(strHint, strParam);
        }

        /// <summary>
        /// Raises Progress on every call, without the duplicate check below and without updating
        /// curPercent.
        /// </summary>
        protected virtual void OnProgress(int percent, string strHint)
        {
            if (Progress != null)
                Progress(percent, strParam);
        }

        /// <summary>
        /// Raises Progress only when the value changes: curPercent starts at -1, so calls with 0,
        /// 0, 5 raise it for 0 and 5 only.
        /// </summary>
        protected virtual void OnProgress(int percent)
        {
            if (curPercent != percent)
            {
                curPercent = percent;
                if (Progress != null)
                    Progress(percent, strParam);
            }
        }

        protected virtual void OnAddLog(string text)
        {
            if (AddLog != null)
                AddLog(text);
        }

        /// <summary>
        /// Sets IsAborting even when nothing has started; the token is cancelled only when thRead
        /// exists.
        /// </summary>
        public virtual void Abort()
        {
            IsAborting = true;
            if (thRead != null)
            {
                tokenSource.Cancel();
            }
        }

        /// <summary>
        /// Resets the gate; work pauses only where PerformTask calls resetEvent.WaitOne, and stays
        /// paused until ReStart.
        /// </summary>
        public virtual void Stop()
        {
            if (thRead != null)
            {
                //暂停线程
                resetEvent.Reset();
            }
        }

        /// <summary>
        /// Opens the gate again, releasing any thread waiting on resetEvent.
        /// </summary>
        public virtual void ReStart()
        {
            if (thRead != null)
            {
                //重启线程
                resetEvent.Set();
            }
        }
    }
}
