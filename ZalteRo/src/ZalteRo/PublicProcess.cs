/*
 * Shows a message on a WinForms label with a three-second countdown, then hides the label. ShowMsg
 * counts down on a new thread and sends each update through OperationLabelMethod, which calls
 * itself again on the label's UI thread when needed.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    class PublicProcess
    {
        /// <summary>
        /// 提示框
        /// </summary>
        public static void ShowMsg(string msg, Label labTitle)
        {
            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                TimeSpan waitTime = TimeSpan.FromSeconds(1);
                // Counts 3, 2, 1, one second apart, so the message stays up about three seconds.
                for (int i = 3; i > 0; i--)
                {
                    OperationLabelMethod(labTitle, msg + "\r\n" + i + "秒后关闭");
                    System.Threading.Thread.Sleep(waitTime);
                }
                // A null text makes OperationLabelMethod clear and hide the label.
                OperationLabelMethod(labTitle, null);
            })).Start();
        }

        /// <summary>
        /// 操作Lable的委托
        /// </summary>
        public delegate void OperationLabel(Label lab, string txt);
        /// <summary>
        /// 操作Lable方法
        /// </summary>
        public static void OperationLabelMethod(Label lab, string txt)
        {
            if (lab.InvokeRequired)
            {
                // Invoke runs this same method again on the UI thread, where InvokeRequired is
                // false.
                OperationLabel oprLa = new OperationLabel(OperationLabelMethod);
                // Skips the update if the label is disposed, for example when its form closed
                // during the countdown.
                if (!lab.IsDisposed)
                    lab.Invoke(oprLa, lab, txt);
            }
            else
            {
                if (string.IsNullOrEmpty(txt))
                {
                    lab.Text = string.Empty;
                    lab.Visible = false;
                }
                else
                {
                    lab.Text = txt;
                    lab.Visible = true;
                }
            }
        }
    }
}
