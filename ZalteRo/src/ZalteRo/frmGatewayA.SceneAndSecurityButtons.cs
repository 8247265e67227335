/*
 * Handles the gateway form's scene and security buttons. Scene rows come from dgvScenes, and
 * scenes are matched by sid against the cached myGateway.SceneLists. Testing writes one cached
 * scene with the chosen value and delay. Deleting sends one message listing every selected scene,
 * drops those scenes from the cache and then reloads the scene view. The security button asks the
 * gateway to read its security list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Device.Location;
using System.Linq;
using System.Management;

namespace ZalteRo
{
    public partial class frmGatewayA : Form
    {
        private void btnTestScene_Click(object sender, EventArgs e) {
            if (dgvScenes.CurrentRow == null) return;
            // For a test, the scene id is taken from the fourth cell of the current row.
            string sSceneidTmp = dgvScenes.Rows[dgvScenes.CurrentRow.Index].Cells[3].Value.ToString();
            // An empty delay cell is filled with "255" so the conversion below has a value;
            // non-numeric or out-of-range text would throw, since this handler has no try.
            if (dgvScenes.Rows[dgvScenes.CurrentRow.Index].Cells[5].Value == null) {
                //at least it has a data
                dgvScenes.Rows[dgvScenes.CurrentRow.Index].Cells[5].Value = "255";
            }
            int iDelay = Convert.ToInt16(dgvScenes.Rows[dgvScenes.CurrentRow.Index].Cells[5].Value);
            // With no selection (index -1), the first value entry is chosen, so Text is never read
            // from an empty selection.
            if (cbSceneValueTest.SelectedIndex <= 0) cbSceneValueTest.SelectedIndex = 0;
            // When no cached scene has this sid, nothing is sent.
            GateWay.sceneObj mScene = myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp);
            if (mScene != null) {
                myGateway.WriteScene(mScene, cbSceneValueTest.Text, iDelay);
            }
        }

        private void button4_Click(object sender, EventArgs e) {
            // Any exception in this handler, such as a null CurrentRow, is caught and ignored.
            try {
                if (dgvScenes.Rows.Count < 0) return;
                if (dgvScenes.CurrentRow.Index < 0) return;
                // The prompt text comes from the INI file, and Cancel is the default button.
                DialogResult dr = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00004", ""), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.OK) {
                    GateWay.sceneLists mSceneLists = new GateWay.sceneLists();
                    mSceneLists.id = myGateway.getMessageID();
                    mSceneLists.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                    mSceneLists.objects = new List<GateWay.sceneObj>();
                    // Each selected row adds an object carrying only its sid; the same sid is
                    // removed from the cache so the reload below no longer shows it.
                    for (int il = 0; il < dgvScenes.SelectedRows.Count; il++) {
                        GateWay.sceneObj tmpSceneWillDelete = new GateWay.sceneObj();
                        tmpSceneWillDelete.sid = dgvScenes.Rows[dgvScenes.SelectedRows[il].Index].Cells[2].Value.ToString();
                        mSceneLists.objects.Add(tmpSceneWillDelete);

                        if (myGateway.SceneLists != null) {
                            if (myGateway.SceneLists.objects != null) {
                                GateWay.sceneObj mScene = myGateway.SceneLists.objects.Find(p => p.sid == tmpSceneWillDelete.sid);
                                if (mScene != null) {
                                    myGateway.SceneLists.objects.Remove(mScene);
                                }
                            }
                        }
                    }
                    myGateway.FinalTcpSendArray(mSceneLists, GateWay.deleteSceneTopic, false);
                    // Waits between sending the delete and clearing the targets and reloading the
                    // scenes.
                    HDLUDP.TimeBetwnNext(200);
                    dgvSceneTargets.Rows.Clear();
                    WYR_GatewayDelegateEvent_GetSceneInfo(true);
                }
            }
            catch {
            }
        }

        private void button8_Click(object sender, EventArgs e) {
            try {
               
            }
            catch {
            }
        }
        
        private void button6_Click(object sender, EventArgs e) {
            if (myGateway != null) {
                // The button is disabled before the gateway starts reading the security list.
                button6.Enabled = false;
                myGateway.ReadSecurityListOneByOne();//获取当前保安模式信息
            }
        }

    }
}
