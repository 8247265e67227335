using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    //修改List 对AddRang  的监听
    [Serializable]
    public class MyList<T> : List<T>
    {
        //只有add 和insert 可以改变操作属性  remove 才有用
        public string Action { get; set; }
        public event ListChangedEventHandler<T> ListChanged;
        private void DoListChangedEvent(T t)
        {
            ListChanged?.Invoke(this, t);
        }
        /// <summary>
        /// Only one event is raised for the whole range, carrying the first element; an empty range
        /// raises it with default(T). Any exception, including a null sequence, is swallowed with
        /// no log, unlike the other overrides.
        /// </summary>
        public new void AddRange(IEnumerable<T> t)
        {
            try
            {
                base.AddRange(t);
                Action = "Add";
                DoListChangedEvent(t.FirstOrDefault());
            }
            catch { }
        }
        public new void Add(T t)
        {
            try
            {
                base.Add(t);
                Action = "Add";
                DoListChangedEvent(t);
            }
            catch(Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        public new void Insert(int index, T t)
        {
            try
            {
                base.Insert(index, t);
                Action = "Add";
                DoListChangedEvent(t);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Handlers are raised before the item leaves the list, so they still see it in place. The
        /// event fires even when the item is not present, because base.Remove does not throw for a
        /// missing item.
        /// </summary>
        public new void Remove(T t)
        {
            try
            {
                Action = "Remove";
                DoListChangedEvent(t);
                base.Remove(t);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        public new  void RemoveAt(int t)
        {
            try
            {
                Action = "Remove";
                // base[t] is read before removal, so an out-of-range index throws here; the
                // exception is caught and logged, and neither the event nor the removal happens.
                // Action is already "Remove" by then.
                DoListChangedEvent(base[t]);
                base.RemoveAt(t);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
    }
}
