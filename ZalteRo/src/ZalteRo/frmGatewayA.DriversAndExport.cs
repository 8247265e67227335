/*
 * Driver and export actions of frmGatewayA. Updating a driver fetches the cloud driver list and
 * keeps entries that match the selected row's type prefix and bus family. It picks the highest
 * version, downloads that file into Binfile on a background thread, and passes it to
 * SendDriverFile. SendDriverFile sends a header over TCP and leaves the bytes in myGateway for the
 * gateway's later packet requests. The other handlers push driver licenses for the gateway's
 * homeId, open a driver picker for an online slave, write the object, function and scene lists as
 * three JSON files, and set the speaker Wi-Fi.
 */
using ValdaRix;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;
using Newtonsoft.Json;
using System.Management;
using System.Net.Sockets;
using System.Device.Location;
using System.Windows.Forms;
using static ZalteRo.GateWay;

namespace ZalteRo
{
    public partial class frmGatewayA : Form
    {
        private void downloadDriverOnlineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure in this handler, such as a type cell with fewer than two '_' parts
                // or an unparsable version, ends in the empty catch with no message.
                if (dgvDrivers.CurrentRow.Index < 0)
                    return;
                string sCurrentDriverType = dgvDrivers.Rows[dgvDrivers.CurrentRow.Index].Cells[3].Value.ToString();
                string[] driverver = sCurrentDriverType.Split('_');
                // Column 3 is cut to its first two '_' parts, so "x_y_z" becomes "x_y"; this
                // prefix is then used as a substring filter on driverVersionCode.
                sCurrentDriverType = driverver[0] + "_" + driverver[1];
                List<RenvetoMqttG2.DriverListObj> _myDriverListObj = RenvetoMqttG2.GetDriverListFromIot();
                if (_myDriverListObj != null)
                {
                    // Starts from every entry containing the prefix; the checks below narrow it by
                    // bus family.
                    List<RenvetoMqttG2.DriverListObj> _tmpDriverListObj = _myDriverListObj.FindAll(P => P.driverVersionCode.Contains(sCurrentDriverType));
                    if (dgvDrivers.Rows[dgvDrivers.CurrentRow.Index].Cells[3].Value.ToString().Contains("buspro"))
                    {
                        _tmpDriverListObj = _myDriverListObj.FindAll(P => P.driverVersionCode.Contains(sCurrentDriverType) && P.driverVersionCode.Contains("buspro"));
                    }
                    else if (dgvDrivers.Rows[dgvDrivers.CurrentRow.Index].Cells[3].Value.ToString().Contains("LINK") || dgvDrivers.Rows[dgvDrivers.CurrentRow.Index].Cells[3].Value.ToString().ToUpper().Contains("LINK"))
                    {
                        _tmpDriverListObj = _myDriverListObj.FindAll(P => P.driverVersionCode.Contains(sCurrentDriverType) && P.driverVersionCode.ToUpper().Contains("LINK"));
                    }
                    else if (dgvDrivers.Rows[dgvDrivers.CurrentRow.Index].Cells[3].Value.ToString().Contains("zigbee"))
                    {
                        _tmpDriverListObj = _myDriverListObj.FindAll(P => P.driverVersionCode.Contains(sCurrentDriverType) && P.driverVersionCode.Contains("zigbee"));
                    }
                    // The knx test is separate from the chain above, so when the row contains
                    // "knx" its result replaces whatever the earlier branch chose.
                    if (dgvDrivers.Rows[dgvDrivers.CurrentRow.Index].Cells[3].Value.ToString().Contains("knx"))
                    {
                        _tmpDriverListObj = _myDriverListObj.FindAll(P => P.driverVersionCode.Contains(sCurrentDriverType) && P.driverVersionCode.Contains("knx"));
                    }
                    if (_tmpDriverListObj != null)
                    {
                        // V0.0.0 acts as a floor: only a strictly higher version replaces the
                        // current pick, so ties keep the first entry. Example: V1.10.0 beats
                        // V1.2.0 because Version compares each part as a number.
                        RenvetoMqttG2.DriverListObj theNew = new RenvetoMqttG2.DriverListObj();
                        theNew.driverVersion = "V0.0.0";
                        for (int i = 0; i < _tmpDriverListObj.Count; i++)
                        {
                            Version v1 = new Version(theNew.driverVersion.Replace("V", ""));
                            Version v2 = new Version(_tmpDriverListObj[i].driverVersion.Replace("V", ""));
                            if (v2 > v1)
                            {
                                theNew = _tmpDriverListObj[i];
                            }
                        }
                        // The pick is still V0.0.0 only when no filtered entry had a higher
                        // version.
                        if(theNew.driverVersion!= "V0.0.0")
                        {
                            // The message shows the version code and asks whether to download and
                            // install that version; Cancel is the default button.
                            DialogResult dlr = MessageBox.Show(theNew.driverVersionCode, string.Format("{0}->是否开始下载并安装?",theNew.driverVersion), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (dlr == DialogResult.OK)
                            {
                                Thread tddriver = new Thread(() =>
                                {
                                    // The local name is driverVersionCode plus the URL's last
                                    // dot-separated part as its extension.
                                    string[] urlattr = theNew.driverFileUrl.Split('.');
                                    // A name that resolves outside Binfile yields null, and the
                                    // thread ends without downloading.
                                    string path = GetPathInsideFolder(Application.StartupPath + "\\Binfile\\", theNew.driverVersionCode.ToString() + "." + urlattr[urlattr.Length - 1]);
                                    if (path == null)
                                        return;
                                    if (HttpHelper.HttpDownload(theNew.driverFileUrl, path))
                                    {
                                        // This message box is raised from the worker thread,
                                        // before the send starts.
                                        MessageBox.Show("下载完成 即将安装");
                                        try
                                        {
                                            // Exceptions from building or sending the header are
                                            // swallowed on this thread.
                                            SendDriverFile(path);
                                        }
                                        catch
                                        {

                                        }
                                    }
                                });
                                // As a background thread, it does not keep the process alive when
                                // the app exits.
                                tddriver.IsBackground = true;
                                tddriver.Start();
                            }
                        }
                        else
                        {
                            MessageBox.Show("未从云端获取到匹配的驱动版本");
                        }
                    }
                    else
                    {
                        MessageBox.Show("未从云端获取到匹配的驱动版本");
                    }
                }
                else
                {
                    MessageBox.Show("未从云端获取到匹配的驱动版本");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends a driver file to the gateway to install: the "hex" header (file name, length, MD5)
        /// over TCP, then the gateway asks for the file's packets (myGateway.arrayDriverZipFile).
        /// </summary>
        private void SendDriverFile(string path)
        {
            // The file's folder becomes the default initial directory for later file dialogs.
            CsConst.sFileInitialDirectory = Path.GetDirectoryName(path);
            FileStream fileReader = new FileStream(path, FileMode.Open, FileAccess.Read);
            string fileName = "";
            // The name sent is the file name without its extension and with every '_' removed,
            // then ".zip\r\n" is added. Example: "a_b_c.bin" is sent as "abc.zip\r\n".
            string[] vers = System.IO.Path.GetFileNameWithoutExtension(path).Split('_');
            for (int i = 0; i < vers.Length; i++)
            {
                fileName += vers[i];
            }
            byte[] array = new byte[fileReader.Length];
            int leng = array.Length;
            fileReader.Read(array, 0, array.Length);
            fileReader.Flush();
            fileReader.Close();
            // What is sent, measured and hashed is the output of RenvetoMqtt.AesDecryptByte, not
            // the raw file bytes.
            byte[] encrypt = RenvetoMqtt.AesDecryptByte(array, "");
            string zipFileName = fileName + ".zip\r\n";
            byte[] zipFileNameByte = HDLUDP.StringToByte(zipFileName);
            // Header layout: "hex", then bytes 1,1,1,3 in slots 3–6, a 4-byte length of everything
            // after slot 10, the name line, a 4-byte content length, CRLF and 32 MD5 characters.
            // Example: a 9-byte name gives 11+9+38 = 58 bytes, with 47 in the length field.
            byte[] dp = new byte[11 + zipFileNameByte.Length + 4 + 2 + 32];
            byte[] sirlen = new byte[4];
            sirlen = BitConverter.GetBytes(zipFileNameByte.Length + 4 + 2 + 32);
            byte[] devStartFlag = HDLUDP.StringToByte("hex");
            dp[0] = devStartFlag[0];
            dp[1] = devStartFlag[1];
            dp[2] = devStartFlag[2];
            dp[5] = 0x01;
            dp[6] = 0x03;
            dp[3] = 0x01;
            dp[4] = 0x01;
            // Bytes are written in reverse of BitConverter's order, so on a little-endian host the
            // most significant byte comes first.
            dp[7] = sirlen[3];
            dp[8] = sirlen[2];
            dp[9] = sirlen[1];
            dp[10] = sirlen[0];
            Array.Copy(zipFileNameByte, 0, dp, 11, zipFileNameByte.Length);
            byte[] lens = new byte[4];
            lens = BitConverter.GetBytes(encrypt.Length);
            // dp.Length - 38 is the first byte after the name line, because 4 + 2 + 32 = 38.
            dp[dp.Length - 38] = lens[3];
            dp[dp.Length - 37] = lens[2];
            dp[dp.Length - 36] = lens[1];
            dp[dp.Length - 35] = lens[0];
            byte[] nextLine = HDLUDP.StringToByte("\r\n");
            dp[dp.Length - 34] = nextLine[0];
            dp[dp.Length - 33] = nextLine[1];
            // Only the first 32 bytes of the converted hash string are copied into the header.
            string md5 = GetMD5HashFromFile(encrypt);
            byte[] md5Toa = HDLUDP.StringToByte(md5);
            for (int i = 0; i < 32; i++)
            {
                dp[dp.Length - 32 + i] = md5Toa[i];
            }
            // Packet state is reset before the header goes out, so the gateway's requests are
            // served from these bytes starting at packet count 0.
            myGateway.arrayDriverZipFile = encrypt;
            myGateway.isDealWithPacketData = false;
            myGateway.ithisAskPacketNum = 0;
            myGateway.TcpSendData(dp);
        }

        /// <summary>
        /// Returns the full path of fileName under baseFolder. It returns null when the path
        /// resolves to the folder itself or outside it, or when resolving throws. The root gets
        /// exactly one trailing separator, so a sibling such as Binfile2 fails the case-insensitive
        /// StartsWith test. Example: "..\x.zip" resolves above Binfile and gives null.
        /// </summary>
        private static string GetPathInsideFolder(string baseFolder, string fileName)
        {
            try
            {
                string root = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string full = Path.GetFullPath(Path.Combine(root, fileName));
                if (full.Length > root.Length && full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                    return full;
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void btnGetDriverLicenseFromIot_Click(object sender, EventArgs e)
        {
            if (myGateway.objects.homeId == null || myGateway.objects.homeId == "")
            {
                MessageBox.Show("当前网关homeId为空或读取失败");
                return;
            }
            // homeId is read as a 64-bit number before the cloud query.
            List<RenvetoMqttG2.DriverAndLicenseDataObj> _myDriverListObj = RenvetoMqttG2.GetDriverLicenseByHomeIdListFromIot(Convert.ToInt64(myGateway.objects.homeId));
            if (_myDriverListObj != null)
            {
                // Copies each cloud driver code and license pair. An empty list sends nothing and
                // shows no message, because the message below covers only a null result.
                List<GateWay.DriverCodeAndDriverLicense> myDL = new List<DriverCodeAndDriverLicense>();
                for (int i = 0; i < _myDriverListObj.Count; i++)
                {
                    string driverCode = _myDriverListObj[i].driverCode;
                    string driverLicense = _myDriverListObj[i].license;
                    GateWay.DriverCodeAndDriverLicense _tmp = new DriverCodeAndDriverLicense();
                    _tmp.DriverCode = driverCode;
                    _tmp.DriverLicense = driverLicense;
                    myDL.Add(_tmp);
                }
                if (myDL.Count > 0)
                    myGateway.SetDriverLicenseToGateway(myDL);
            }
            else
            {
                MessageBox.Show("当前住宅下驱动为空");
            }
        }

        /// <summary>
        /// Closes whichever form raised the event, so a popup hooked to Deactivate closes once it
        /// loses focus.
        /// </summary>
        private void TmpSpace_Deactivate1(object sender, EventArgs e)
        {
            ((Form)(sender)).Close();
        }

        private void dgvSlave_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in the clOta column act; the online cell is compared to "FALSE" in any
            // case.
            if (e.RowIndex >= 0 && e.ColumnIndex == clOta.Index)
            {
                string sonline= dgvSlave.Rows[e.RowIndex].Cells[dataGridViewTextBoxColumn28.Index].Value.ToString();
                if(sonline.ToUpper()== "FALSE")
                {
                    MessageBox.Show("当前从机不在线");
                    return;
                }
                List<RenvetoMqttG2.DriverListObj> _myDriverListObj = RenvetoMqttG2.GetDriverListFromIot();
                if (_myDriverListObj != null)
                {
                    // The serial number from the slave row goes to the picker with the flag true;
                    // the picker's confirm button is handled by BtnImageSure_Click.
                    string sn = dgvSlave.Rows[e.RowIndex].Cells[dataGridViewTextBoxColumn27.Index].Value.ToString();
                    ucIOTGatewayDriverListShow _Tmp = new ucIOTGatewayDriverListShow(_myDriverListObj, myGateway,true,sn);
                    _Tmp.btnSure.Click += new System.EventHandler(this.BtnImageSure_Click);
                    // The picker is hosted in a plain form 5 pixels larger than it and shown
                    // without blocking.
                    Form tmpimg = new Form();
                    tmpimg.Controls.Add(_Tmp);
                    tmpimg.Width = _Tmp.Width + 5;
                    tmpimg.Height = _Tmp.Height + 5;
                    _Tmp.Dock = DockStyle.Fill;
                    tmpimg.StartPosition = FormStartPosition.CenterScreen;
                    tmpimg.Show();
                    tmpimg.BringToFront();
                }

            }
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Output goes to a folder under the startup path named with the gateway's
                // device_mac, which is created if it is missing.
                string folderPath = Application.StartupPath + "\\HDLAData-" + myGateway.objects.device_mac.ToString();
                if (!(Directory.Exists(string.Format("{0}/", folderPath))))
                    Directory.CreateDirectory(string.Format("{0}/", folderPath));
                string fileName = "deviceadd.json";
                string tmpPath = folderPath + "\\" + fileName;
                // Each file is first created or emptied by the FileStream, then filled by a
                // StreamWriter.
                FileStream fsc = new FileStream(tmpPath, FileMode.Create, FileAccess.Write);
                fsc.Close();
                StreamWriter sw = new StreamWriter(tmpPath);
                JsonSerializerSettings _timeFormat = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
                if (myGateway.OidLists != null)
                {
                    if (myGateway.OidLists.objects != null)
                    {
                        for (int i = 0; i < myGateway.OidLists.objects.Count; i++)
                        {
                            // Objects with empty addresses are filled from the driver bus list.
                            // The first entry whose sid starts with the oid's 16 characters
                            // supplies net_id and dev_id joined as text, so 1 and 12 give "112".
                            // This also changes myGateway.OidLists in memory.
                            if (myGateway.OidLists.objects[i].addresses == "")
                            {
                                if (myGateway.myAddDeviceDBToGWDriverBus != null)
                                {
                                    if (myGateway.myAddDeviceDBToGWDriverBus.objects != null)
                                    {
                                        for (int j = 0; j < myGateway.myAddDeviceDBToGWDriverBus.objects.Count; j++)
                                        {
                                            // A sid shorter than 16 characters throws here; the
                                            // catch shows the exception, and the later files are
                                            // not written.
                                            string tmpitem = myGateway.myAddDeviceDBToGWDriverBus.objects[j].sid.Substring(0, 16);
                                            if (tmpitem == myGateway.OidLists.objects[i].oid)
                                            {
                                                myGateway.OidLists.objects[i].addresses = myGateway.myAddDeviceDBToGWDriverBus.objects[j].net_id.ToString() + myGateway.myAddDeviceDBToGWDriverBus.objects[j].dev_id.ToString();
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Nulls are left out and the output is not indented.
                string strs = JsonConvert.SerializeObject(myGateway.OidLists, Newtonsoft.Json.Formatting.None, _timeFormat);
                sw.Write(strs);
                sw.Close();
                // The function attribute file and the scene file follow the same steps, using
                // SidLists and SceneLists.
                fileName = "functionattributeadd.json";
                tmpPath = folderPath + "\\" + fileName;
                fsc = new FileStream(tmpPath, FileMode.Create, FileAccess.Write);
                fsc.Close();
                sw = new StreamWriter(tmpPath);
                _timeFormat = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
                strs = JsonConvert.SerializeObject(myGateway.SidLists, Newtonsoft.Json.Formatting.None, _timeFormat);
                sw.Write(strs);
                sw.Close();
                fileName = "sceneadd.json";
                tmpPath = folderPath + "\\" + fileName;
                fsc = new FileStream(tmpPath, FileMode.Create, FileAccess.Write);
                fsc.Close();
                sw = new StreamWriter(tmpPath);
                _timeFormat = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
                strs = JsonConvert.SerializeObject(myGateway.SceneLists, Newtonsoft.Json.Formatting.None, _timeFormat);
                sw.Write(strs);
                sw.Close();
            }
            catch (Exception ex)
            {
                // Any failure shows the full exception text, and files already written stay as
                // they are.
                MessageBox.Show(ex.ToString());
            }
        }

        private void btnSetWifi_Click(object sender, EventArgs e)
        {
            try
            {
                // The confirmation shows the SSID and password as plain text with Cancel as the
                // default; only OK sends, and exceptions are swallowed.
                DialogResult _dr = MessageBox.Show("确定设置wifi名称:" + tbwifiSSID.Text + "\r\nwifi密码:" + tbwifiPWD.Text + ",对吗?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (_dr == DialogResult.OK)
                {
                    myGateway.SetSpeakerWifi(tbwifiSSID.Text, tbwifiPWD.Text);
                }
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components before the base form disposes itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
