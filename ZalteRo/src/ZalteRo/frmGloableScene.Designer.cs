namespace ZalteRo
{
    using System.Linq;
    using System.Windows.Forms;

    public partial class FrmGloableScene : Form
    {
        private void Targettemp_UserControlClick(object sender, System.EventArgs e)
        {
            bool A_0 = ((UserZoneItem)sender).ItemIndex != 1;
            try {
                if (A_0)
                {
                    isLoad = true;
                    this.cbChooseDevice2.Items.Clear();
                    RENVETOSysPF.DisposePanel(this.pnlTarget4);
                }
                if (((UserZoneItem)sender).ItemIndex == 1)
                {
                }
                else if (((UserZoneItem)sender).ItemIndex == 2)
                {
                    this.cbChooseDevice2.Items.AddRange(CsConst.myOnlines.Where(u => NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(u.DeviceType)).OrderBy(u => u.strDescription).Select(P => P.DevName).ToArray());
                }
                else if (((UserZoneItem)sender).ItemIndex == 3)
                {
                    this.cbChooseDevice2.Items.AddRange(CsConst.myOnlines.Where(u => DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(u.DeviceType)).OrderBy(u => u.strDescription).Select(P => P.DevName).ToArray());
                }
                else if (((UserZoneItem)sender).ItemIndex == 4)
                {
                    this.cbChooseDevice2.Items.AddRange(CsConst.myOnlines.Where(u => EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(u.DeviceType)).OrderBy(u => u.strDescription).Select(P => P.DevName).ToArray());
                }
                else if (((UserZoneItem)sender).ItemIndex == 5)
                {
                    this.cbChooseDevice2.Items.AddRange(CsConst.myOnlines.Where(u => DryContactDeviceType.RENVETODryContactDeviceTypeList.Contains(u.DeviceType)).OrderBy(u => u.strDescription).Select(P => P.DevName).ToArray());
                }
                else if (((UserZoneItem)sender).ItemIndex == 6)
                {
                    this.cbChooseDevice2.Items.AddRange(CsConst.myOnlines.Where(u => HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(u.DeviceType)).OrderBy(u => u.strDescription).Select(P => P.DevName).ToArray());
                }              
                else if (((UserZoneItem)sender).ItemIndex == 7)
                {
                    this.cbChooseDevice2.Items.AddRange(CsConst.myOnlines.Where(u => LogicDeviceTypeList.LogicDeviceType.Contains(u.DeviceType)).OrderBy(u => u.strDescription).Select(P => P.DevName).ToArray());
                }
                if (A_0)
                {
                    if (this.cbChooseDevice2.Items.Count > 0 && this.cbChooseDevice2.SelectedIndex < 0)
                        this.cbChooseDevice2.SelectedIndex = 0;
                }               
            } catch (System.Exception ex) {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            this.isLoad = false;
            if (A_0)
                this.cbChooseDevice2_SelectedIndexChanged(null, null);
        }

        private void temp_UserControlClick(object sender, System.EventArgs e)
        {
            bool A_0 = (((UserZoneItem)sender).ItemIndex != 6) && (((UserZoneItem)sender).ItemIndex != 7);
            try
            {
                if (A_0)
                {
                    isLoad = true;
                    this.cbChooseDevice.Items.Clear();
                    RENVETOSysPF.DisposePanel(this.pnlChannel4);
                }
                if (((UserZoneItem)sender).ItemIndex == 1)
                {
                    this.cbChooseDevice.Items.AddRange(CsConst.myOnlines.Where(u => DimmerDeviceType.RENVETODimmerDeviceTypeList.Contains(u.DeviceType)).OrderBy(u => u.strDescription).Select(P => P.DevName).ToArray());
                }
                else if (((UserZoneItem)sender).ItemIndex == 2)
                {
                    this.cbChooseDevice.Items.AddRange(CsConst.myOnlines.Where(u => RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(u.DeviceType)).OrderBy(u => u.strDescription).Select(P => P.DevName).ToArray());
                }                
                else if (((UserZoneItem)sender).ItemIndex == 3)
                {
                    this.cbChooseDevice.Items.AddRange(CsConst.myOnlines.Where(u => DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(u.DeviceType)).OrderBy(u => u.strDescription).Select(P => P.DevName).ToArray());
                }
                else if (((UserZoneItem)sender).ItemIndex == 4)
                {
                    this.cbChooseDevice.Items.AddRange(CsConst.myOnlines.Where(u => MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(u.DeviceType)).OrderBy(u => u.strDescription).Select(P => P.DevName).ToArray());
                }
                else if (((UserZoneItem)sender).ItemIndex == 5)
                {
                    this.cbChooseDevice.Items.AddRange(CsConst.myOnlines.Where(u => HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(u.DeviceType)).OrderBy(u => u.strDescription).Select(P => P.DevName).ToArray());
                }
                else if (((UserZoneItem)sender).ItemIndex == 6)
                {
                    isLoad = true;
                    this.pnlChannle.Visible = false;   
                    this.P1.Visible = false;
                    this.P8.Visible = false;             
                }
                if (A_0)
                {
                    //防止数据重叠
                    this.P2.Width = this.P2Width;
                    this.P1.Visible = false;
                    if (this.cbChooseDevice.Items.Count > 0)
                        this.cbChooseDevice.SelectedIndex = 0;
                } 
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            this.isLoad = false;
            if (A_0)
                this.cbChooseDevice_SelectedIndexChanged(null, null);
        }
    }
}
