/*
 * Calls ReadSleepGroup on the object passed to PerformTask when it is a PanelBasic and ignores any
 * other object; any exception goes to debug output instead of propagating.
 */
using System;
using DeviceCommon;
using System.Diagnostics;

namespace CommonUserControl
{
    public class ReadSleepGroupThRead : CustomTask
    {
        public ReadSleepGroupThRead(object obj) : base(obj) { }

        protected override void PerformTask(object obj)
        {
            try
            { 
                if (obj is PanelBasic)
                {
                    (obj as PanelBasic).ReadSleepGroup();
                }
            }
            catch(Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
    }
}
