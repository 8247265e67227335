/*
 * Event handlers copy values edited in this control's inputs into the air conditioner entry
 * Acs[iIndex] of oHotelModule2nd and set isSaveAcInfo so that entry is marked for saving. Each
 * handler returns early while isLoading is set, so filling the controls does not mark data as
 * changed. Any conversion error is swallowed, which leaves the stored value as it was.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class _2ndACUc : UserControl
    {
        #region IRAC RC
        private void numQueryIRACC_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                // Values that don't fit a byte throw here, and the catch drops them.
                oHotelModule2nd.Acs[iIndex].iRACC.QueryInterval = Convert.ToByte(numQueryIRACC.Value);
                oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
            }
            catch { }
        }
        #endregion

        #region 485
        private void tb485Add1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                try
                {
                    // Text that is empty, not numeric or outside the Int16 range goes to the inner
                    // catch, which forces the address to 255.
                    Int16 iValue = Convert.ToInt16(tb485Add1.Text);

                    // Negative input passes this check, but for -5 the remainder is -5, which
                    // Convert.ToByte rejects, so it also ends at 255.
                    if (iValue > 255)
                    {//超过255则最大
                        tb485Add1.Text = "255";
                        oHotelModule2nd.Acs[iIndex].ac485.add1 = 0;
                        oHotelModule2nd.Acs[iIndex].ac485.add2 = 255;
                    }
                    else
                    {
                        // Splits the address into a high and a low byte, for example 200 gives
                        // add1 0 and add2 200.
                        oHotelModule2nd.Acs[iIndex].ac485.add1 = Convert.ToByte(iValue / 256);
                        oHotelModule2nd.Acs[iIndex].ac485.add2 = Convert.ToByte(iValue % 256);
                    }
                }
                catch
                {//异常则赋值最大
                    tb485Add1.Text = "255";
                    oHotelModule2nd.Acs[iIndex].ac485.add1 = 0;
                    oHotelModule2nd.Acs[iIndex].ac485.add2 = 255;
                }
                // Set on every path, including after clamping to 255.
                oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
            }
            catch { }
        }
        private void cbPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                // The port number comes from the combo box text, so text that isn't a number from
                // 0 to 255 is ignored.
                oHotelModule2nd.Acs[iIndex].ac485.port = Convert.ToByte(cbPort.Text);
                oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
            }
            catch { }
        }
        #endregion

        #region IRAC No
        private void tbIRACNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                oHotelModule2nd.Acs[iIndex].irac.iracno = Convert.ToByte(tbIRACNo.Text);
                oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
            }
            catch { }
        }
        #endregion

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
