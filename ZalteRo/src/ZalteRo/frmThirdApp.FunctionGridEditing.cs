/*
 * Keeps the dgvCMD command grid and the current device in step while the user edits. The overlay
 * editors oChn, oCurtain, oRelay and cbSecurity write their value into the current row and, for
 * the first three, also pass it to CurrentDevice through UpdateRenvetoDeviceFrmBasicInformation,
 * using the device index held in column 4. When the grid opens an editing control for certain
 * columns, a key filter is attached that allows only digits. A tree context-menu handler removes
 * rooms, scenes, devices or security dry contacts from myProjectList[0], depending on the selected
 * node's level. Every handler that can throw catches and discards the exception.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Web.Script.Serialization;

namespace ZalteRo
{
    public partial class frmThirdApp : Form
    {
        private void dgvCMD_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

      

        private void cbSecurity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Writes back only while the combo is shown, so changing its text while hidden
                // leaves the grid untouched.
                if (cbSecurity.Visible == true)
                {
                    string cbdata = cbSecurity.Text;

                    // Column 5 holds the row's value text; a null CurrentRow throws here and the
                    // catch below ends the handler.
                    dgvCMD[5, dgvCMD.CurrentRow.Index].Value = cbdata;
                }
            }
            catch
            {
            }
        }

        private void oChn_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (oChn.Visible == true)
                {
                    byte iRow = (byte)dgvCMD.CurrentCell.RowIndex;
                    // Column 4 stores the device index as text; Convert.ToByte throws on
                    // non-numeric text or values above 255, and then neither the grid nor the
                    // device is updated.
                    byte iDevIndex = Convert.ToByte(dgvCMD[4, iRow].Value.ToString());
                    RenvetoDevice item = CurrentDevice;

                    dgvCMD[5, iRow].Value = oChn.UserControlText;
                    // The grid cell and the device get the same user-control text.
                    item.UpdateRenvetoDeviceFrmBasicInformation(iDevIndex, oChn.UserControlText);

                }
            }
            catch
            {
            }
        }

        private void oCurtain_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (oCurtain.Visible == true)
                {
                    byte iRow = (byte)dgvCMD.CurrentCell.RowIndex;
                    byte iDevIndex = Convert.ToByte(dgvCMD[4, iRow].Value.ToString());
                    RenvetoDevice item = CurrentDevice;
                    // Index 0, 1 and 2 select the Stop, ON and OFF icons; any other index, such as
                    // -1, keeps the old icon but is still sent on as text, so -1 becomes "-1".
                    if (oCurtain.SelectedIndex == 0)
                    {
                        dgvCMD[0, iRow].Value = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "Stop.png"));
                    }
                    else if (oCurtain.SelectedIndex == 1)
                    {
                        dgvCMD[0, iRow].Value = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "ON.png"));
                    }
                    else if (oCurtain.SelectedIndex == 2)
                    {
                        dgvCMD[0, iRow].Value = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "OFF.png"));
                    }
                    // The stored value is the selected index itself as text, so choosing OFF sends
                    // "2".
                    item.UpdateRenvetoDeviceFrmBasicInformation(iDevIndex, oCurtain.SelectedIndex.ToString());
                }
            }
            catch
            {
            }            
        }

        private void oRelay_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (oRelay.Visible == true)
                {
                    byte iRow = (byte)dgvCMD.CurrentCell.RowIndex;
                    byte iDevIndex = Convert.ToByte(dgvCMD[4, iRow].Value.ToString());
                    RenvetoDevice item = CurrentDevice;
                    dgvCMD[5, iRow].Value = oRelay.Text;
                    string sText ="";
                    // Only index 1 counts as on; every other index, including -1, takes the off
                    // branch and stores "0".
                    if (oRelay.SelectedIndex == 1)
                    {
                        // bigType 7 and 8 store 1 for on, while every other type stores 100, so a
                        // lamp switched on sends "100" and an air-conditioning module sends "1".
                        if(item.bigType == 7)//空调模块
                        {
                            sText = "1";
                            dgvCMD[0, iRow].Value = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "ACON.png"));
                        }
                        else if(item.bigType == 8)//地暖模块
                        {
                            sText = "1";
                            dgvCMD[0, iRow].Value = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "HeatON.png"));
                        }
                        else
                        {
                            sText = "100";
                            dgvCMD[0, iRow].Value = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "LampON.png"));
                        }
                        
                    }
                    else
                    {
                        sText = "0";
                        if (item.bigType == 7)//空调模块
                        {
                            dgvCMD[0, iRow].Value = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "ACOFF.png"));
                        }
                        else if (item.bigType == 8)//地暖模块
                        {
                            dgvCMD[0, iRow].Value = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "HeatOFF.png"));
                        }
                        else
                        {
                            dgvCMD[0, iRow].Value = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "LampOFF.png"));
                        }
                    }
                    // The device is updated after the icon, so a missing icon file throws before
                    // this call and the device keeps its old value.
                    item.UpdateRenvetoDeviceFrmBasicInformation(iDevIndex, sText);

                }
            }
            catch
            {
            }
        }

        private void toolStripMenuItemDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (myProjectList == null)
                {
                    return;
                }
                if (tvAll.SelectedNode == null)
                {
                    return;
                }
                // Level 0 nodes are rooms or scenes, level 1 nodes are devices, and level 3 nodes
                // are dry contacts; level 2 nodes fall through and nothing is removed.
                if (tvAll.SelectedNode.Level == 0)
                {
                    TreeNode tn = tvAll.SelectedNode;
                    if (tn.Level == 0 && tn != null)
                    {

                        if (myProjectList[0].RoomsList.Count > 0)
                        {

                            if (iRoomID >= 0)
                            {
                                // Deleting the room flagged isOneIP also clears the project's
                                // machine code.
                                if (myProjectList[0].RoomsList[iRoomID].isOneIP)
                                {
                                    myProjectList[0].sMachineCode = "";
                                }
                            }
                        }
                        // iRoomID and iSceneID are fields that are not recomputed here, so they
                        // must already point at the selected node's entry.
                        if (!selectNodeIsSenceType(tvAll))
                        {
                            myProjectList[0].RoomsList.RemoveAt(iRoomID);
                        }
                        else
                        {
                            myProjectList[0].ScenesList.RemoveAt(iSceneID);
                        }
                        // The model entry is removed first and then the tree node; the grid is
                        // cleared because it showed the deleted item.
                        tvAll.SelectedNode.Remove();
                        dgvCMD.Rows.Clear();
                    }
                }
                else if (tvAll.SelectedNode.Level == 1)
                {
                    TreeNode tn = tvAll.SelectedNode;
                    // FoundRoomID is given the parent room node before iRoomID is used to index
                    // RoomsList.
                    FoundRoomID(tn.Parent);
                    if (iRoomID <= myProjectList[0].RoomsList.Count)
                    {
                        // Deleting a device whose bigType is 254 also clears the project's machine
                        // code.
                        if (myProjectList[0].RoomsList[iRoomID].DevicesList[tn.Index].bigType == 254)
                        {
                            myProjectList[0].sMachineCode = "";
                        }
                    }
                    // The device's position in DevicesList is the tree node's Index, so tree order
                    // must match list order.
                    myProjectList[0].RoomsList[iRoomID].DevicesList.RemoveAt(tn.Index);
                    tvAll.SelectedNode.Remove();
                }
                else if (tvAll.SelectedNode.Level == 3)
                {
                    TreeNode node = tvAll.SelectedNode;
                    // The dry-contact node sits under a security-model node, a device node and a
                    // room node, and each ancestor's Index selects the matching list entry.
                    int iroomID = node.Parent.Parent.Parent.Index;
                    RenvetoDevice item = myProjectList[0].RoomsList[iroomID].DevicesList[node.Parent.Parent.Index];
                    if (item.bigType == 10)
                    {
                        // For bigType 10 the device is cast to the security model, and the parent
                        // entry's dry-contact list is replaced with an empty list. For other types
                        // only the tree node is removed.
                        RenvetoSimpleSecurityModel sec = (RenvetoSimpleSecurityModel)(object)item;
                        sec.sumSecurityModels[node.Parent.Index].DryContact = new List<BasicRenvetoSimpleSecurityModelDrycontact>();
                    }
                    tvAll.SelectedNode.Remove();
                }

            }
            catch
            {
            }
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key code 8 is backspace; minus signs, decimal points and every other character are
            // rejected.
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8)//数字和退格
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void txtRemark_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts every key, leaving the remark-style columns unrestricted.
            e.Handled = false;
        }

        public static bool IsChineseCh(string input)
        {
            // Matches only a non-empty string made entirely of characters from U+4E00 to U+9FA5,
            // so an empty string returns false and a null input throws.
            Regex r = new Regex("^[一-龥]+$");
            return r.IsMatch(input);
        }

        private void dgvCMD_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Columns 1 to 4 get the digits-only filter, column 5 gets no filter, and columns
                // 6, 9 and 10 get the handler that accepts all keys.
                if (dgvCMD.CurrentCell.ColumnIndex == 1 || dgvCMD.CurrentCell.ColumnIndex == 2 || dgvCMD.CurrentCell.ColumnIndex == 3)
                {
                    e.Control.KeyPress += new KeyPressEventHandler(txt_KeyPress);
                }
                else if (dgvCMD.CurrentCell.ColumnIndex == 4)
                {
                    e.Control.KeyPress += new KeyPressEventHandler(txt_KeyPress);
                }
                else if (dgvCMD.CurrentCell.ColumnIndex == 5)
                {
                }
                else if (dgvCMD.CurrentCell.ColumnIndex == 6 || dgvCMD.CurrentCell.ColumnIndex == 9 || dgvCMD.CurrentCell.ColumnIndex == 10)
                {
                    e.Control.KeyPress += new KeyPressEventHandler(txtRemark_KeyPress);
                }
            }
            catch
            {
            }


        }

        /// <summary>
        /// Hiding the overlays also stops their change handlers from writing back, because each
        /// handler checks Visible first.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            if (oChn.Visible == true)
                oChn.Visible = false;
            if (oCurtain.Visible == true)
                oCurtain.Visible = false;
            if (oRelay.Visible == true)
                oRelay.Visible = false;
            if (cbSecurity.Visible == true)
                cbSecurity.Visible = false;
        }
    }
}
