/*
 * Sends one 0xE548 request carrying two random bytes to the device picked by subnet and device ID,
 * then lists each 3-byte record of the reply in the grid. btnRead_Click runs ReadE548 and shows
 * either the row count or "No answer".
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// E548 结果：向一个设备发 0xE548(读类型和最大通道数，与 CommonConfig.readTypeMaxChannelCount 等同样
    /// 发两个随机字节)，把回复 0xE549 里的记录(类型、子类型、个数，每条 3 字节，从第 47 字节起)列出来。
    /// </summary>
    public partial class frmTestE548 : Form
    {
        public frmTestE548()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 读一次 E548，结果填入表格；设备无回复时返回 false
        /// </summary>
        public bool ReadE548(byte bytSubID, byte bytDevID)
        {
            dgvResult.Rows.Clear();
            Random random = new Random();
            byte[] sndBuf = new byte[] { (byte)random.Next(255), (byte)random.Next(255) };
            if (!CsConst.mySends.AddBufToSndList(sndBuf, 0xE548, bytSubID, bytDevID, false, true, true, false, "", 0))
                return false;
            byte[] revBuf = CsConst.myReceiveTmp.myRevBuf;
            // The data length is byte 16 minus 33. For example, 42 gives 9 bytes, which is three
            // records. A buffer of 16 bytes or fewer gives 0.
            int iDataLen = revBuf.Length > 16 ? revBuf[16] - 33 : 0;
            // Clamping keeps reads from index 47 inside the buffer. A negative length becomes 0,
            // so no rows are added.
            iDataLen = Math.Max(0, Math.Min(iDataLen, revBuf.Length - 47));
            // Integer division drops a trailing partial record. For example, 8 bytes gives 2 rows.
            for (int i = 0; i < iDataLen / 3; i++)
            {
                dgvResult.Rows.Add(i + 1, revBuf[47 + i * 3].ToString("X2"), revBuf[47 + i * 3 + 1].ToString("X2"), revBuf[47 + i * 3 + 2]);
            }
            return true;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            btnRead.Enabled = false;
            lbState.Text = ReadE548((byte)numSub.Value, (byte)numDev.Value) ? dgvResult.Rows.Count.ToString() : "No answer";
            btnRead.Enabled = true;
            Cursor.Current = Cursors.Default;
        }
    }
}
