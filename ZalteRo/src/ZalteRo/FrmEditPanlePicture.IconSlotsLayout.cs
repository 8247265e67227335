/*
 * Lays out page image slots, page on/off checkboxes and the scrollable floor-heating icon grid.
 */
namespace ZalteRo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FrmEditPanlePicture : Form
    {
        /// <summary>
        /// Both page slots reuse the first slot's drag and mouse handlers, and most icons share
        /// picH1_DoubleClick.
        /// </summary>
        private void InitializeComponentPart3() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditPanlePicture));
            pnl1OFF2.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnl1OFF1_DragEnter);
            this.pag1OFF2.ContextMenuStrip = this.cmsSave;
            this.pag1OFF2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pag1OFF2.Location = new System.Drawing.Point(0, 0);
            this.pag1OFF2.Name = "pag1OFF2";
            this.pag1OFF2.Size = new System.Drawing.Size(80, 48);
            this.pag1OFF2.TabIndex = 33;
            this.pag1OFF2.TabStop = false;
            this.pag1OFF2.Tag = "2";
            this.pag1OFF2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.temp_MouseDoubleClick);
            this.pag1OFF2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pag1OFF1_MouseDown);
            this.pnl1OFF1.AllowDrop = true;
            this.pnl1OFF1.Controls.Add(this.pag1OFF1);
            this.pnl1OFF1.Location = new System.Drawing.Point(9, 33);
            this.pnl1OFF1.Name = "pnl1OFF1";
            this.pnl1OFF1.Size = new System.Drawing.Size(80, 48);
            this.pnl1OFF1.TabIndex = 96;
            this.pnl1OFF1.Tag = "1";
            this.pnl1OFF1.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnl1OFF1_DragDrop);
            this.pnl1OFF1.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnl1OFF1_DragEnter);
            this.pag1OFF1.ContextMenuStrip = this.cmsSave;
            this.pag1OFF1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pag1OFF1.ErrorImage = null;
            this.pag1OFF1.InitialImage = null;
            this.pag1OFF1.Location = new System.Drawing.Point(0, 0);
            this.pag1OFF1.Name = "pag1OFF1";
            this.pag1OFF1.Size = new System.Drawing.Size(80, 48);
            this.pag1OFF1.TabIndex = 32;
            this.pag1OFF1.TabStop = false;
            this.pag1OFF1.Tag = "1";
            this.pag1OFF1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.temp_MouseDoubleClick);
            this.pag1OFF1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pag1OFF1_MouseDown);
            this.lbON4.AutoSize = true;
            this.lbON4.Checked = true;
            this.lbON4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lbON4.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbON4.Location = new System.Drawing.Point(649, 243);
            this.lbON4.Name = "lbON4";
            this.lbON4.Size = new System.Drawing.Size(79, 21);
            this.lbON4.TabIndex = 10;
            this.lbON4.Text = "Page4 on";
            this.lbOFF4.AutoSize = true;
            this.lbOFF4.Checked = true;
            this.lbOFF4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lbOFF4.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbOFF4.Location = new System.Drawing.Point(559, 243);
            this.lbOFF4.Name = "lbOFF4";
            this.lbOFF4.Size = new System.Drawing.Size(80, 21);
            this.lbOFF4.TabIndex = 9;
            this.lbOFF4.Text = "Page4 off";
            this.lbON3.AutoSize = true;
            this.lbON3.Checked = true;
            this.lbON3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lbON3.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbON3.Location = new System.Drawing.Point(462, 243);
            this.lbON3.Name = "lbON3";
            this.lbON3.Size = new System.Drawing.Size(79, 21);
            this.lbON3.TabIndex = 8;
            this.lbON3.Text = "Page3 on";
            this.lbOFF3.AutoSize = true;
            this.lbOFF3.Checked = true;
            this.lbOFF3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lbOFF3.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbOFF3.Location = new System.Drawing.Point(374, 244);
            this.lbOFF3.Name = "lbOFF3";
            this.lbOFF3.Size = new System.Drawing.Size(83, 21);
            this.lbOFF3.TabIndex = 7;
            this.lbOFF3.Text = "Page3 off ";
            this.lbON2.AutoSize = true;
            this.lbON2.Checked = true;
            this.lbON2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lbON2.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbON2.Location = new System.Drawing.Point(280, 243);
            this.lbON2.Name = "lbON2";
            this.lbON2.Size = new System.Drawing.Size(79, 21);
            this.lbON2.TabIndex = 6;
            this.lbON2.Text = "Page2 on";
            this.lbOFF2.AutoSize = true;
            this.lbOFF2.Checked = true;
            this.lbOFF2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lbOFF2.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbOFF2.Location = new System.Drawing.Point(191, 243);
            this.lbOFF2.Name = "lbOFF2";
            this.lbOFF2.Size = new System.Drawing.Size(83, 21);
            this.lbOFF2.TabIndex = 5;
            this.lbOFF2.Text = "Page2 off ";
            this.lbON1.AutoSize = true;
            this.lbON1.Checked = true;
            this.lbON1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lbON1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbON1.Location = new System.Drawing.Point(97, 243);
            this.lbON1.Name = "lbON1";
            this.lbON1.Size = new System.Drawing.Size(79, 21);
            this.lbON1.TabIndex = 4;
            this.lbON1.Text = "Page1 on";
            this.lbOFF1.AutoSize = true;
            this.lbOFF1.Checked = true;
            this.lbOFF1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lbOFF1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbOFF1.Location = new System.Drawing.Point(9, 243);
            this.lbOFF1.Name = "lbOFF1";
            this.lbOFF1.Size = new System.Drawing.Size(83, 21);
            this.lbOFF1.TabIndex = 3;
            this.lbOFF1.Text = "Page1 off ";
            this.tabHeat.BackColor = System.Drawing.Color.White;
            this.tabHeat.Controls.Add(this.panel8);
            this.tabHeat.Controls.Add(this.pictureBox16);
            this.tabHeat.Controls.Add(this.pictureBox12);
            this.tabHeat.Location = new System.Drawing.Point(4, 24);
            this.tabHeat.Name = "tabHeat";
            this.tabHeat.Padding = new System.Windows.Forms.Padding(3);
            this.tabHeat.Size = new System.Drawing.Size(732, 654);
            this.tabHeat.TabIndex = 1;
            this.tabHeat.Text = "Floor heating icons";
            // 
            // panel8
            // 
            this.panel8.AutoScroll = true;
            this.panel8.Controls.Add(this.panel7);
            this.panel8.Controls.Add(this.picH80);
            this.panel8.Controls.Add(this.lbH80);
            this.panel8.Controls.Add(this.picH79);
            this.panel8.Controls.Add(this.lbH79);
            this.panel8.Controls.Add(this.picH78);
            this.panel8.Controls.Add(this.lbH78);
            this.panel8.Controls.Add(this.picH77);
            this.panel8.Controls.Add(this.lbH77);
            this.panel8.Controls.Add(this.picH76);
            this.panel8.Controls.Add(this.lbH76);
            this.panel8.Controls.Add(this.picH75);
            this.panel8.Controls.Add(this.lbH75);
            this.panel8.Controls.Add(this.picH73);
            this.panel8.Controls.Add(this.lbH74);
            this.panel8.Controls.Add(this.picH72);
            this.panel8.Controls.Add(this.lbH73);
            this.panel8.Controls.Add(this.picH71);
            this.panel8.Controls.Add(this.lbH72);
            this.panel8.Controls.Add(this.picH70);
            this.panel8.Controls.Add(this.lbH71);
            this.panel8.Controls.Add(this.picH69);
            this.panel8.Controls.Add(this.lbH70);
            this.panel8.Controls.Add(this.picH68);
            this.panel8.Controls.Add(this.lbH69);
            this.panel8.Controls.Add(this.picH67);
            this.panel8.Controls.Add(this.lbH68);
            this.panel8.Controls.Add(this.picH66);
            this.panel8.Controls.Add(this.lbH67);
            this.panel8.Controls.Add(this.picH65);
            this.panel8.Controls.Add(this.lbH66);
            this.panel8.Controls.Add(this.picH64);
            this.panel8.Controls.Add(this.lbH65);
            this.panel8.Controls.Add(this.picH63);
            this.panel8.Controls.Add(this.lbH64);
            this.panel8.Controls.Add(this.picH62);
            this.panel8.Controls.Add(this.lbH63);
            this.panel8.Controls.Add(this.picH61);
            this.panel8.Controls.Add(this.lbH62);
            this.panel8.Controls.Add(this.picH60);
            this.panel8.Controls.Add(this.lbH61);
            this.panel8.Controls.Add(this.picH59);
            this.panel8.Controls.Add(this.lbH59);
            this.panel8.Controls.Add(this.picH58);
            this.panel8.Controls.Add(this.lbH58);
            this.panel8.Controls.Add(this.picH57);
            this.panel8.Controls.Add(this.lbH57);
            this.panel8.Controls.Add(this.picH56);
            this.panel8.Controls.Add(this.lbH56);
            this.panel8.Controls.Add(this.picH55);
            this.panel8.Controls.Add(this.lbH55);
            this.panel8.Controls.Add(this.picH54);
            this.panel8.Controls.Add(this.lbH54);
            this.panel8.Controls.Add(this.picH53);
            this.panel8.Controls.Add(this.lbH53);
            this.panel8.Controls.Add(this.picH52);
            this.panel8.Controls.Add(this.lbH52);
            this.panel8.Controls.Add(this.picH51);
            this.panel8.Controls.Add(this.lbH51);
            this.panel8.Controls.Add(this.picH50);
            this.panel8.Controls.Add(this.lbH50);
            this.panel8.Controls.Add(this.picH49);
            this.panel8.Controls.Add(this.lbH49);
            this.panel8.Controls.Add(this.picH48);
            this.panel8.Controls.Add(this.lbH48);
            this.panel8.Controls.Add(this.picH47);
            this.panel8.Controls.Add(this.lbH47);
            this.panel8.Controls.Add(this.picH46);
            this.panel8.Controls.Add(this.lbH46);
            this.panel8.Controls.Add(this.picH45);
            this.panel8.Controls.Add(this.lbH45);
            this.panel8.Controls.Add(this.picH44);
            this.panel8.Controls.Add(this.label52);
            this.panel8.Controls.Add(this.picH20);
            this.panel8.Controls.Add(this.picH15);
            this.panel8.Controls.Add(this.lbH44);
            this.panel8.Controls.Add(this.picH43);
            this.panel8.Controls.Add(this.lbH43);
            this.panel8.Controls.Add(this.picH42);
            this.panel8.Controls.Add(this.lbH42);
            this.panel8.Controls.Add(this.picH41);
            this.panel8.Controls.Add(this.lbH41);
            this.panel8.Controls.Add(this.picH40);
            this.panel8.Controls.Add(this.lbH40);
            this.panel8.Controls.Add(this.picH39);
            this.panel8.Controls.Add(this.lbH39);
            this.panel8.Controls.Add(this.picH38);
            this.panel8.Controls.Add(this.lbH38);
            this.panel8.Controls.Add(this.picH37);
            this.panel8.Controls.Add(this.lbH37);
            this.panel8.Controls.Add(this.picH36);
            this.panel8.Controls.Add(this.lbH36);
            this.panel8.Controls.Add(this.picH35);
            this.panel8.Controls.Add(this.lbH35);
            this.panel8.Controls.Add(this.picH34);
            this.panel8.Controls.Add(this.lbH34);
            this.panel8.Controls.Add(this.picH33);
            this.panel8.Controls.Add(this.lbH33);
            this.panel8.Controls.Add(this.picH32);
            this.panel8.Controls.Add(this.lbH32);
            this.panel8.Controls.Add(this.picH28);
            this.panel8.Controls.Add(this.lbH28);
            this.panel8.Controls.Add(this.picH31);
            this.panel8.Controls.Add(this.lbH31);
            this.panel8.Controls.Add(this.picH30);
            this.panel8.Controls.Add(this.lbH30);
            this.panel8.Controls.Add(this.picH29);
            this.panel8.Controls.Add(this.lbH29);
            this.panel8.Controls.Add(this.picH27);
            this.panel8.Controls.Add(this.lbH27);
            this.panel8.Controls.Add(this.picH26);
            this.panel8.Controls.Add(this.lbH26);
            this.panel8.Controls.Add(this.picH25);
            this.panel8.Controls.Add(this.lbH25);
            this.panel8.Controls.Add(this.picH24);
            this.panel8.Controls.Add(this.lbH24);
            this.panel8.Controls.Add(this.picH23);
            this.panel8.Controls.Add(this.lbH23);
            this.panel8.Controls.Add(this.picH22);
            this.panel8.Controls.Add(this.lbH22);
            this.panel8.Controls.Add(this.picH21);
            this.panel8.Controls.Add(this.lbH21);
            this.panel8.Controls.Add(this.picH5);
            this.panel8.Controls.Add(this.lbH5);
            this.panel8.Controls.Add(this.picH4);
            this.panel8.Controls.Add(this.lbH4);
            this.panel8.Controls.Add(this.label25);
            this.panel8.Controls.Add(this.picH19);
            this.panel8.Controls.Add(this.lbH20);
            this.panel8.Controls.Add(this.lbH19);
            this.panel8.Controls.Add(this.picH18);
            this.panel8.Controls.Add(this.lbH18);
            this.panel8.Controls.Add(this.picH17);
            this.panel8.Controls.Add(this.lbH17);
            this.panel8.Controls.Add(this.picH16);
            this.panel8.Controls.Add(this.lbH16);
            this.panel8.Controls.Add(this.picH14);
            this.panel8.Controls.Add(this.picH13);
            this.panel8.Controls.Add(this.lbH15);
            this.panel8.Controls.Add(this.lbH14);
            this.panel8.Controls.Add(this.lbH13);
            this.panel8.Controls.Add(this.picH12);
            this.panel8.Controls.Add(this.lbH12);
            this.panel8.Controls.Add(this.picH11);
            this.panel8.Controls.Add(this.lbH11);
            this.panel8.Controls.Add(this.picH10);
            this.panel8.Controls.Add(this.lbH10);
            this.panel8.Controls.Add(this.picH9);
            this.panel8.Controls.Add(this.lbH9);
            this.panel8.Controls.Add(this.picH8);
            this.panel8.Controls.Add(this.lbH8);
            this.panel8.Controls.Add(this.picH7);
            this.panel8.Controls.Add(this.lbH7);
            this.panel8.Controls.Add(this.picH6);
            this.panel8.Controls.Add(this.lbH6);
            this.panel8.Controls.Add(this.picH3);
            this.panel8.Controls.Add(this.lbH3);
            this.panel8.Controls.Add(this.picH2);
            this.panel8.Controls.Add(this.lbH2);
            this.panel8.Controls.Add(this.picH1);
            this.panel8.Controls.Add(this.lbH1);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(726, 648);
            this.panel8.TabIndex = 36;
            // 
            // panel7
            // 
            this.panel7.Location = new System.Drawing.Point(1020, 839);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(32, 33);
            this.panel7.TabIndex = 223;
            // 
            // picH80
            // 
            this.picH80.Image = ((System.Drawing.Image)(resources.GetObject("picH80.Image")));
            this.picH80.InitialImage = null;
            this.picH80.Location = new System.Drawing.Point(713, 226);
            this.picH80.Name = "picH80";
            this.picH80.Size = new System.Drawing.Size(72, 32);
            this.picH80.TabIndex = 222;
            this.picH80.TabStop = false;
            this.picH80.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH80
            // 
            this.lbH80.AutoSize = true;
            this.lbH80.Location = new System.Drawing.Point(612, 231);
            this.lbH80.Name = "lbH80";
            this.lbH80.Size = new System.Drawing.Size(43, 17);
            this.lbH80.TabIndex = 221;
            this.lbH80.Text = "PMW:";
            // 
            // picH79
            // 
            this.picH79.Image = ((System.Drawing.Image)(resources.GetObject("picH79.Image")));
            this.picH79.InitialImage = null;
            this.picH79.Location = new System.Drawing.Point(698, 822);
            this.picH79.Name = "picH79";
            this.picH79.Size = new System.Drawing.Size(72, 32);
            this.picH79.TabIndex = 220;
            this.picH79.TabStop = false;
            // 
            // lbH79
            // 
            this.lbH79.AutoSize = true;
            this.lbH79.Location = new System.Drawing.Point(578, 829);
            this.lbH79.Name = "lbH79";
            this.lbH79.Size = new System.Drawing.Size(75, 17);
            this.lbH79.TabIndex = 219;
            this.lbH79.Text = "Heat mode:";
            // 
            // picH78
            // 
            this.picH78.Image = ((System.Drawing.Image)(resources.GetObject("picH78.Image")));
            this.picH78.InitialImage = null;
            this.picH78.Location = new System.Drawing.Point(440, 823);
            this.picH78.Name = "picH78";
            this.picH78.Size = new System.Drawing.Size(72, 32);
            this.picH78.TabIndex = 218;
            this.picH78.TabStop = false;
            // 
            // lbH78
            // 
            this.lbH78.AutoSize = true;
            this.lbH78.Location = new System.Drawing.Point(320, 830);
            this.lbH78.Name = "lbH78";
            this.lbH78.Size = new System.Drawing.Size(67, 17);
            this.lbH78.TabIndex = 217;
            this.lbH78.Text = "Key mode:";
            // 
            // picH77
            // 
            this.picH77.Image = ((System.Drawing.Image)(resources.GetObject("picH77.Image")));
            this.picH77.InitialImage = null;
            this.picH77.Location = new System.Drawing.Point(188, 822);
            this.picH77.Name = "picH77";
            this.picH77.Size = new System.Drawing.Size(72, 32);
            this.picH77.TabIndex = 216;
            this.picH77.TabStop = false;
            this.picH77.Tag = "";
            // 
            // lbH77
            // 
            this.lbH77.AutoSize = true;
            this.lbH77.Location = new System.Drawing.Point(13, 830);
            this.lbH77.Name = "lbH77";
            this.lbH77.Size = new System.Drawing.Size(78, 17);
            this.lbH77.TabIndex = 215;
            this.lbH77.Text = "Connect fail:";
            // 
            // picH76
            // 
            this.picH76.Image = ((System.Drawing.Image)(resources.GetObject("picH76.Image")));
            this.picH76.InitialImage = null;
            this.picH76.Location = new System.Drawing.Point(921, 272);
            this.picH76.Name = "picH76";
            this.picH76.Size = new System.Drawing.Size(13, 32);
            this.picH76.TabIndex = 214;
            this.picH76.TabStop = false;
            this.picH76.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH76
            // 
            this.lbH76.AutoSize = true;
            this.lbH76.Location = new System.Drawing.Point(813, 277);
            this.lbH76.Name = "lbH76";
            this.lbH76.Size = new System.Drawing.Size(43, 17);
            this.lbH76.TabIndex = 213;
            this.lbH76.Text = "Blank:";
            // 
            // picH75
            // 
            this.picH75.Image = ((System.Drawing.Image)(resources.GetObject("picH75.Image")));
            this.picH75.InitialImage = null;
            this.picH75.Location = new System.Drawing.Point(745, 273);
            this.picH75.Name = "picH75";
            this.picH75.Size = new System.Drawing.Size(13, 32);
            this.picH75.TabIndex = 212;
            this.picH75.TabStop = false;
            this.picH75.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH75
            // 
            this.lbH75.AutoSize = true;
            this.lbH75.Location = new System.Drawing.Point(620, 278);
            this.lbH75.Name = "lbH75";
            this.lbH75.Size = new System.Drawing.Size(46, 17);
            this.lbH75.TabIndex = 211;
            this.lbH75.Text = "Minus:";
            // 
            // picH73
            // 
            this.picH73.Image = ((System.Drawing.Image)(resources.GetObject("picH73.Image")));
            this.picH73.InitialImage = null;
            this.picH73.Location = new System.Drawing.Point(699, 777);
            this.picH73.Name = "picH73";
            this.picH73.Size = new System.Drawing.Size(72, 32);
            this.picH73.TabIndex = 210;
            this.picH73.TabStop = false;
            this.picH73.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH74
            // 
            this.lbH74.AutoSize = true;
            this.lbH74.Location = new System.Drawing.Point(523, 783);
            this.lbH74.Name = "lbH74";
            this.lbH74.Size = new System.Drawing.Size(143, 17);
            this.lbH74.TabIndex = 209;
            this.lbH74.Text = "Dimming down level 14:";
            // 
            // picH72
            // 
            this.picH72.Image = ((System.Drawing.Image)(resources.GetObject("picH72.Image")));
            this.picH72.InitialImage = null;
            this.picH72.Location = new System.Drawing.Point(441, 778);
            this.picH72.Name = "picH72";
            this.picH72.Size = new System.Drawing.Size(72, 32);
            this.picH72.TabIndex = 208;
            this.picH72.TabStop = false;
            this.picH72.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH73
            // 
            this.lbH73.AutoSize = true;
            this.lbH73.Location = new System.Drawing.Point(270, 783);
            this.lbH73.Name = "lbH73";
            this.lbH73.Size = new System.Drawing.Size(143, 17);
            this.lbH73.TabIndex = 207;
            this.lbH73.Text = "Dimming down level 13:";
            // 
            // picH71
            // 
            this.picH71.Image = ((System.Drawing.Image)(resources.GetObject("picH71.Image")));
            this.picH71.InitialImage = null;
            this.picH71.Location = new System.Drawing.Point(188, 777);
            this.picH71.Name = "picH71";
            this.picH71.Size = new System.Drawing.Size(72, 32);
            this.picH71.TabIndex = 206;
            this.picH71.TabStop = false;
            this.picH71.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH72
            // 
            this.lbH72.AutoSize = true;
            this.lbH72.Location = new System.Drawing.Point(13, 783);
            this.lbH72.Name = "lbH72";
            this.lbH72.Size = new System.Drawing.Size(143, 17);
            this.lbH72.TabIndex = 205;
            this.lbH72.Text = "Dimming down level 12:";
            // 
            // picH70
            // 
            this.picH70.Image = ((System.Drawing.Image)(resources.GetObject("picH70.Image")));
            this.picH70.InitialImage = null;
            this.picH70.Location = new System.Drawing.Point(958, 729);
            this.picH70.Name = "picH70";
            this.picH70.Size = new System.Drawing.Size(72, 32);
            this.picH70.TabIndex = 204;
            this.picH70.TabStop = false;
            this.picH70.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH71
            // 
            this.lbH71.AutoSize = true;
            this.lbH71.Location = new System.Drawing.Point(784, 734);
            this.lbH71.Name = "lbH71";
            this.lbH71.Size = new System.Drawing.Size(143, 17);
            this.lbH71.TabIndex = 203;
            this.lbH71.Text = "Dimming down level 11:";
            // 
            // picH69
            // 
            this.picH69.Image = ((System.Drawing.Image)(resources.GetObject("picH69.Image")));
            this.picH69.InitialImage = null;
            this.picH69.Location = new System.Drawing.Point(698, 728);
            this.picH69.Name = "picH69";
            this.picH69.Size = new System.Drawing.Size(72, 32);
            this.picH69.TabIndex = 202;
            this.picH69.TabStop = false;
            this.picH69.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH70
            // 
            this.lbH70.AutoSize = true;
            this.lbH70.Location = new System.Drawing.Point(522, 734);
            this.lbH70.Name = "lbH70";
            this.lbH70.Size = new System.Drawing.Size(143, 17);
            this.lbH70.TabIndex = 201;
            this.lbH70.Text = "Dimming down level 10:";
            // 
            // picH68
            // 
            this.picH68.Image = ((System.Drawing.Image)(resources.GetObject("picH68.Image")));
            this.picH68.InitialImage = null;
            this.picH68.Location = new System.Drawing.Point(440, 729);
            this.picH68.Name = "picH68";
            this.picH68.Size = new System.Drawing.Size(72, 32);
            this.picH68.TabIndex = 200;
            this.picH68.TabStop = false;
            this.picH68.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH69
            // 
            this.lbH69.AutoSize = true;
            this.lbH69.Location = new System.Drawing.Point(269, 734);
            this.lbH69.Name = "lbH69";
            this.lbH69.Size = new System.Drawing.Size(136, 17);
            this.lbH69.TabIndex = 199;
            this.lbH69.Text = "Dimming down level 9:";
            // 
            // picH67
            // 
            this.picH67.Image = ((System.Drawing.Image)(resources.GetObject("picH67.Image")));
            this.picH67.InitialImage = null;
            this.picH67.Location = new System.Drawing.Point(187, 728);
            this.picH67.Name = "picH67";
            this.picH67.Size = new System.Drawing.Size(72, 32);
            this.picH67.TabIndex = 198;
            this.picH67.TabStop = false;
            this.picH67.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH68
            // 
            this.lbH68.AutoSize = true;
            this.lbH68.Location = new System.Drawing.Point(13, 734);
            this.lbH68.Name = "lbH68";
            this.lbH68.Size = new System.Drawing.Size(136, 17);
            this.lbH68.TabIndex = 197;
            this.lbH68.Text = "Dimming down level 8:";
            // 
            // picH66
            // 
            this.picH66.Image = ((System.Drawing.Image)(resources.GetObject("picH66.Image")));
            this.picH66.InitialImage = null;
            this.picH66.Location = new System.Drawing.Point(958, 682);
            this.picH66.Name = "picH66";
            this.picH66.Size = new System.Drawing.Size(72, 32);
            this.picH66.TabIndex = 196;
            this.picH66.TabStop = false;
            this.picH66.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH67
            // 
            this.lbH67.AutoSize = true;
            this.lbH67.Location = new System.Drawing.Point(784, 687);
            this.lbH67.Name = "lbH67";
            this.lbH67.Size = new System.Drawing.Size(136, 17);
            this.lbH67.TabIndex = 195;
            this.lbH67.Text = "Dimming down level 7:";
            // 
            // picH65
            // 
            this.picH65.Image = ((System.Drawing.Image)(resources.GetObject("picH65.Image")));
            this.picH65.InitialImage = null;
            this.picH65.Location = new System.Drawing.Point(698, 681);
            this.picH65.Name = "picH65";
            this.picH65.Size = new System.Drawing.Size(72, 32);
            this.picH65.TabIndex = 194;
            this.picH65.TabStop = false;
            this.picH65.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH66
            // 
            this.lbH66.AutoSize = true;
            this.lbH66.Location = new System.Drawing.Point(522, 687);
            this.lbH66.Name = "lbH66";
            this.lbH66.Size = new System.Drawing.Size(136, 17);
            this.lbH66.TabIndex = 193;
            this.lbH66.Text = "Dimming down level 6:";
            // 
            // picH64
            // 
            this.picH64.Image = ((System.Drawing.Image)(resources.GetObject("picH64.Image")));
            this.picH64.InitialImage = null;
            this.picH64.Location = new System.Drawing.Point(440, 682);
            this.picH64.Name = "picH64";
            this.picH64.Size = new System.Drawing.Size(72, 32);
            this.picH64.TabIndex = 192;
            this.picH64.TabStop = false;
            this.picH64.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH65
            // 
            this.lbH65.AutoSize = true;
            this.lbH65.Location = new System.Drawing.Point(269, 687);
            this.lbH65.Name = "lbH65";
            this.lbH65.Size = new System.Drawing.Size(136, 17);
            this.lbH65.TabIndex = 191;
            this.lbH65.Text = "Dimming down level 5:";
            // 
            // picH63
            // 
            this.picH63.Image = ((System.Drawing.Image)(resources.GetObject("picH63.Image")));
            this.picH63.InitialImage = null;
            this.picH63.Location = new System.Drawing.Point(187, 681);
            this.picH63.Name = "picH63";
            this.picH63.Size = new System.Drawing.Size(72, 32);
            this.picH63.TabIndex = 190;
            this.picH63.TabStop = false;
            this.picH63.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH64
            // 
            this.lbH64.AutoSize = true;
            this.lbH64.Location = new System.Drawing.Point(13, 687);
            this.lbH64.Name = "lbH64";
            this.lbH64.Size = new System.Drawing.Size(136, 17);
            this.lbH64.TabIndex = 189;
            this.lbH64.Text = "Dimming down level 4:";
            // 
            // picH62
            // 
            this.picH62.Image = ((System.Drawing.Image)(resources.GetObject("picH62.Image")));
            this.picH62.InitialImage = null;
            this.picH62.Location = new System.Drawing.Point(958, 639);
            this.picH62.Name = "picH62";
            this.picH62.Size = new System.Drawing.Size(72, 32);
            this.picH62.TabIndex = 188;
            this.picH62.TabStop = false;
            this.picH62.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH63
            // 
            this.lbH63.AutoSize = true;
            this.lbH63.Location = new System.Drawing.Point(784, 644);
            this.lbH63.Name = "lbH63";
            this.lbH63.Size = new System.Drawing.Size(136, 17);
            this.lbH63.TabIndex = 187;
            this.lbH63.Text = "Dimming down level 3:";
            // 
            // picH61
            // 
            this.picH61.Image = ((System.Drawing.Image)(resources.GetObject("picH61.Image")));
            this.picH61.InitialImage = null;
            this.picH61.Location = new System.Drawing.Point(698, 638);
            this.picH61.Name = "picH61";
            this.picH61.Size = new System.Drawing.Size(72, 32);
            this.picH61.TabIndex = 186;
            this.picH61.TabStop = false;
            this.picH61.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH62
            // 
            this.lbH62.AutoSize = true;
            this.lbH62.Location = new System.Drawing.Point(522, 644);
            this.lbH62.Name = "lbH62";
            this.lbH62.Size = new System.Drawing.Size(136, 17);
            this.lbH62.TabIndex = 185;
            this.lbH62.Text = "Dimming down level 2:";
            // 
            // picH60
            // 
            this.picH60.Image = ((System.Drawing.Image)(resources.GetObject("picH60.Image")));
            this.picH60.InitialImage = null;
            this.picH60.Location = new System.Drawing.Point(440, 639);
            this.picH60.Name = "picH60";
            this.picH60.Size = new System.Drawing.Size(72, 32);
            this.picH60.TabIndex = 184;
            this.picH60.TabStop = false;
            this.picH60.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH61
            // 
            this.lbH61.AutoSize = true;
            this.lbH61.Location = new System.Drawing.Point(269, 644);
            this.lbH61.Name = "lbH61";
            this.lbH61.Size = new System.Drawing.Size(136, 17);
            this.lbH61.TabIndex = 183;
            this.lbH61.Text = "Dimming down level 1:";
            // 
            // picH59
            // 
            this.picH59.Image = ((System.Drawing.Image)(resources.GetObject("picH59.Image")));
            this.picH59.InitialImage = null;
            this.picH59.Location = new System.Drawing.Point(187, 638);
            this.picH59.Name = "picH59";
            this.picH59.Size = new System.Drawing.Size(72, 32);
            this.picH59.TabIndex = 182;
            this.picH59.TabStop = false;
            this.picH59.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH59
            // 
            this.lbH59.AutoSize = true;
            this.lbH59.Location = new System.Drawing.Point(13, 644);
            this.lbH59.Name = "lbH59";
            this.lbH59.Size = new System.Drawing.Size(136, 17);
            this.lbH59.TabIndex = 181;
            this.lbH59.Text = "Dimming down level 0:";
            // 
            // picH58
            // 
            this.picH58.Image = ((System.Drawing.Image)(resources.GetObject("picH58.Image")));
            this.picH58.InitialImage = null;
            this.picH58.Location = new System.Drawing.Point(699, 592);
            this.picH58.Name = "picH58";
            this.picH58.Size = new System.Drawing.Size(72, 32);
            this.picH58.TabIndex = 180;
            this.picH58.TabStop = false;
            this.picH58.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH58
            // 
            this.lbH58.AutoSize = true;
            this.lbH58.Location = new System.Drawing.Point(523, 598);
            this.lbH58.Name = "lbH58";
            this.lbH58.Size = new System.Drawing.Size(126, 17);
            this.lbH58.TabIndex = 179;
            this.lbH58.Text = "Dimming up level 14:";
            // 
            // picH57
            // 
            this.picH57.Image = ((System.Drawing.Image)(resources.GetObject("picH57.Image")));
            this.picH57.InitialImage = null;
            this.picH57.Location = new System.Drawing.Point(441, 593);
            this.picH57.Name = "picH57";
            this.picH57.Size = new System.Drawing.Size(72, 32);
            this.picH57.TabIndex = 178;
            this.picH57.TabStop = false;
            this.picH57.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH57
            // 
            this.lbH57.AutoSize = true;
            this.lbH57.Location = new System.Drawing.Point(270, 598);
            this.lbH57.Name = "lbH57";
            this.lbH57.Size = new System.Drawing.Size(126, 17);
            this.lbH57.TabIndex = 177;
            this.lbH57.Text = "Dimming up level 13:";
            // 
            // picH56
            // 
            this.picH56.Image = ((System.Drawing.Image)(resources.GetObject("picH56.Image")));
            this.picH56.InitialImage = null;
            this.picH56.Location = new System.Drawing.Point(187, 592);
            this.picH56.Name = "picH56";
            this.picH56.Size = new System.Drawing.Size(72, 32);
            this.picH56.TabIndex = 176;
            this.picH56.TabStop = false;
            this.picH56.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH56
            // 
            this.lbH56.AutoSize = true;
            this.lbH56.Location = new System.Drawing.Point(13, 598);
            this.lbH56.Name = "lbH56";
            this.lbH56.Size = new System.Drawing.Size(126, 17);
            this.lbH56.TabIndex = 175;
            this.lbH56.Text = "Dimming up level 12:";
            // 
            // picH55
            // 
            this.picH55.Image = ((System.Drawing.Image)(resources.GetObject("picH55.Image")));
            this.picH55.InitialImage = null;
            this.picH55.Location = new System.Drawing.Point(958, 544);
            this.picH55.Name = "picH55";
            this.picH55.Size = new System.Drawing.Size(72, 32);
            this.picH55.TabIndex = 174;
            this.picH55.TabStop = false;
            this.picH55.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH55
            // 
            this.lbH55.AutoSize = true;
            this.lbH55.Location = new System.Drawing.Point(784, 549);
            this.lbH55.Name = "lbH55";
            this.lbH55.Size = new System.Drawing.Size(126, 17);
            this.lbH55.TabIndex = 173;
            this.lbH55.Text = "Dimming up level 11:";
            // 
            // picH54
            // 
            this.picH54.Image = ((System.Drawing.Image)(resources.GetObject("picH54.Image")));
            this.picH54.InitialImage = null;
            this.picH54.Location = new System.Drawing.Point(698, 543);
            this.picH54.Name = "picH54";
            this.picH54.Size = new System.Drawing.Size(72, 32);
            this.picH54.TabIndex = 172;
            this.picH54.TabStop = false;
            this.picH54.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH54
            // 
            this.lbH54.AutoSize = true;
            this.lbH54.Location = new System.Drawing.Point(522, 549);
            this.lbH54.Name = "lbH54";
            this.lbH54.Size = new System.Drawing.Size(126, 17);
            this.lbH54.TabIndex = 171;
            this.lbH54.Text = "Dimming up level 10:";
            // 
            // picH53
            // 
            this.picH53.Image = ((System.Drawing.Image)(resources.GetObject("picH53.Image")));
            this.picH53.InitialImage = null;
            this.picH53.Location = new System.Drawing.Point(440, 544);
            this.picH53.Name = "picH53";
            this.picH53.Size = new System.Drawing.Size(72, 32);
            this.picH53.TabIndex = 170;
            this.picH53.TabStop = false;
            this.picH53.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH53
            // 
            this.lbH53.AutoSize = true;
            this.lbH53.Location = new System.Drawing.Point(269, 549);
            this.lbH53.Name = "lbH53";
            this.lbH53.Size = new System.Drawing.Size(119, 17);
            this.lbH53.TabIndex = 169;
            this.lbH53.Text = "Dimming up level 9:";
            // 
            // picH52
            // 
            this.picH52.Image = ((System.Drawing.Image)(resources.GetObject("picH52.Image")));
            this.picH52.InitialImage = null;
            this.picH52.Location = new System.Drawing.Point(187, 543);
            this.picH52.Name = "picH52";
            this.picH52.Size = new System.Drawing.Size(72, 32);
            this.picH52.TabIndex = 168;
            this.picH52.TabStop = false;
            this.picH52.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH52
            // 
            this.lbH52.AutoSize = true;
            this.lbH52.Location = new System.Drawing.Point(13, 549);
            this.lbH52.Name = "lbH52";
            this.lbH52.Size = new System.Drawing.Size(119, 17);
            this.lbH52.TabIndex = 167;
            this.lbH52.Text = "Dimming up level 8:";
            // 
            // picH51
            // 
            this.picH51.Image = ((System.Drawing.Image)(resources.GetObject("picH51.Image")));
            this.picH51.InitialImage = null;
            this.picH51.Location = new System.Drawing.Point(958, 497);
            this.picH51.Name = "picH51";
            this.picH51.Size = new System.Drawing.Size(72, 32);
            this.picH51.TabIndex = 166;
            this.picH51.TabStop = false;
            this.picH51.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH51
            // 
            this.lbH51.AutoSize = true;
            this.lbH51.Location = new System.Drawing.Point(784, 502);
            this.lbH51.Name = "lbH51";
            this.lbH51.Size = new System.Drawing.Size(119, 17);
            this.lbH51.TabIndex = 165;
            this.lbH51.Text = "Dimming up level 7:";
            // 
            // picH50
            // 
            this.picH50.Image = ((System.Drawing.Image)(resources.GetObject("picH50.Image")));
            this.picH50.InitialImage = null;
            this.picH50.Location = new System.Drawing.Point(698, 496);
            this.picH50.Name = "picH50";
            this.picH50.Size = new System.Drawing.Size(72, 32);
            this.picH50.TabIndex = 164;
            this.picH50.TabStop = false;
            this.picH50.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH50
            // 
            this.lbH50.AutoSize = true;
            this.lbH50.Location = new System.Drawing.Point(522, 502);
            this.lbH50.Name = "lbH50";
            this.lbH50.Size = new System.Drawing.Size(119, 17);
            this.lbH50.TabIndex = 163;
            this.lbH50.Text = "Dimming up level 6:";
            // 
            // picH49
            // 
            this.picH49.Image = ((System.Drawing.Image)(resources.GetObject("picH49.Image")));
            this.picH49.InitialImage = null;
            this.picH49.Location = new System.Drawing.Point(440, 497);
            this.picH49.Name = "picH49";
            this.picH49.Size = new System.Drawing.Size(72, 32);
            this.picH49.TabIndex = 162;
            this.picH49.TabStop = false;
            this.picH49.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH49
            // 
            this.lbH49.AutoSize = true;
            this.lbH49.Location = new System.Drawing.Point(269, 502);
            this.lbH49.Name = "lbH49";
            this.lbH49.Size = new System.Drawing.Size(119, 17);
            this.lbH49.TabIndex = 161;
            this.lbH49.Text = "Dimming up level 5:";
            // 
            // picH48
            // 
            this.picH48.Image = ((System.Drawing.Image)(resources.GetObject("picH48.Image")));
            this.picH48.InitialImage = null;
            this.picH48.Location = new System.Drawing.Point(187, 496);
            this.picH48.Name = "picH48";
            this.picH48.Size = new System.Drawing.Size(72, 32);
            this.picH48.TabIndex = 160;
            this.picH48.TabStop = false;
            this.picH48.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH48
            // 
            this.lbH48.AutoSize = true;
            this.lbH48.Location = new System.Drawing.Point(13, 502);
            this.lbH48.Name = "lbH48";
            this.lbH48.Size = new System.Drawing.Size(119, 17);
            this.lbH48.TabIndex = 159;
            this.lbH48.Text = "Dimming up level 4:";
            // 
            // picH47
            // 
            this.picH47.Image = ((System.Drawing.Image)(resources.GetObject("picH47.Image")));
            this.picH47.InitialImage = null;
            this.picH47.Location = new System.Drawing.Point(958, 454);
            this.picH47.Name = "picH47";
            this.picH47.Size = new System.Drawing.Size(72, 32);
            this.picH47.TabIndex = 158;
            this.picH47.TabStop = false;
            this.picH47.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH47
            // 
            this.lbH47.AutoSize = true;
            this.lbH47.Location = new System.Drawing.Point(784, 459);
            this.lbH47.Name = "lbH47";
            this.lbH47.Size = new System.Drawing.Size(119, 17);
            this.lbH47.TabIndex = 157;
            this.lbH47.Text = "Dimming up level 3:";
            // 
            // picH46
            // 
            this.picH46.Image = ((System.Drawing.Image)(resources.GetObject("picH46.Image")));
            this.picH46.InitialImage = null;
            this.picH46.Location = new System.Drawing.Point(698, 453);
            this.picH46.Name = "picH46";
            this.picH46.Size = new System.Drawing.Size(72, 32);
            this.picH46.TabIndex = 156;
            this.picH46.TabStop = false;
            this.picH46.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH46
            // 
            this.lbH46.AutoSize = true;
            this.lbH46.Location = new System.Drawing.Point(522, 459);
            this.lbH46.Name = "lbH46";
            this.lbH46.Size = new System.Drawing.Size(119, 17);
            this.lbH46.TabIndex = 155;
            this.lbH46.Text = "Dimming up level 2:";
            // 
            // picH45
            // 
            this.picH45.Image = ((System.Drawing.Image)(resources.GetObject("picH45.Image")));
            this.picH45.InitialImage = null;
            this.picH45.Location = new System.Drawing.Point(440, 454);
            this.picH45.Name = "picH45";
            this.picH45.Size = new System.Drawing.Size(72, 32);
            this.picH45.TabIndex = 154;
            this.picH45.TabStop = false;
            this.picH45.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH45
            // 
            this.lbH45.AutoSize = true;
            this.lbH45.Location = new System.Drawing.Point(269, 459);
            this.lbH45.Name = "lbH45";
            this.lbH45.Size = new System.Drawing.Size(119, 17);
            this.lbH45.TabIndex = 153;
            this.lbH45.Text = "Dimming up level 1:";
            // 
            // picH44
            // 
            this.picH44.Image = ((System.Drawing.Image)(resources.GetObject("picH44.Image")));
            this.picH44.InitialImage = null;
            this.picH44.Location = new System.Drawing.Point(187, 453);
            this.picH44.Name = "picH44";
            this.picH44.Size = new System.Drawing.Size(72, 32);
            this.picH44.TabIndex = 152;
            this.picH44.TabStop = false;
            this.picH44.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(1017, 844);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(0, 17);
            this.label52.TabIndex = 151;
            // 
            // picH20
            // 
            this.picH20.Image = ((System.Drawing.Image)(resources.GetObject("picH20.Image")));
            this.picH20.InitialImage = null;
            this.picH20.Location = new System.Drawing.Point(921, 137);
            this.picH20.Name = "picH20";
            this.picH20.Size = new System.Drawing.Size(13, 32);
            this.picH20.TabIndex = 150;
            this.picH20.TabStop = false;
            this.picH20.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picH15
            // 
            this.picH15.Image = ((System.Drawing.Image)(resources.GetObject("picH15.Image")));
            this.picH15.InitialImage = null;
            this.picH15.Location = new System.Drawing.Point(921, 87);
            this.picH15.Name = "picH15";
            this.picH15.Size = new System.Drawing.Size(13, 32);
            this.picH15.TabIndex = 149;
            this.picH15.TabStop = false;
            this.picH15.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH44
            // 
            this.lbH44.AutoSize = true;
            this.lbH44.Location = new System.Drawing.Point(13, 459);
            this.lbH44.Name = "lbH44";
            this.lbH44.Size = new System.Drawing.Size(119, 17);
            this.lbH44.TabIndex = 148;
            this.lbH44.Text = "Dimming up level 0:";
            // 
            // picH43
            // 
            this.picH43.Image = ((System.Drawing.Image)(resources.GetObject("picH43.Image")));
            this.picH43.InitialImage = null;
            this.picH43.Location = new System.Drawing.Point(745, 405);
            this.picH43.Name = "picH43";
            this.picH43.Size = new System.Drawing.Size(18, 32);
            this.picH43.TabIndex = 147;
            this.picH43.TabStop = false;
            this.picH43.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH43
            // 
            this.lbH43.AutoSize = true;
            this.lbH43.Location = new System.Drawing.Point(620, 414);
            this.lbH43.Name = "lbH43";
            this.lbH43.Size = new System.Drawing.Size(78, 17);
            this.lbH43.TabIndex = 146;
            this.lbH43.Text = "Button 4 off:";
            // 
            // picH42
            // 
            this.picH42.Image = ((System.Drawing.Image)(resources.GetObject("picH42.Image")));
            this.picH42.InitialImage = null;
            this.picH42.Location = new System.Drawing.Point(556, 405);
            this.picH42.Name = "picH42";
            this.picH42.Size = new System.Drawing.Size(18, 32);
            this.picH42.TabIndex = 145;
            this.picH42.TabStop = false;
            this.picH42.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH42
            // 
            this.lbH42.AutoSize = true;
            this.lbH42.Location = new System.Drawing.Point(412, 414);
            this.lbH42.Name = "lbH42";
            this.lbH42.Size = new System.Drawing.Size(77, 17);
            this.lbH42.TabIndex = 144;
            this.lbH42.Text = "Button 4 on:";
            // 
            // picH41
            // 
            this.picH41.Image = ((System.Drawing.Image)(resources.GetObject("picH41.Image")));
            this.picH41.InitialImage = null;
            this.picH41.Location = new System.Drawing.Point(348, 405);
            this.picH41.Name = "picH41";
            this.picH41.Size = new System.Drawing.Size(18, 32);
            this.picH41.TabIndex = 143;
            this.picH41.TabStop = false;
            this.picH41.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH41
            // 
            this.lbH41.AutoSize = true;
            this.lbH41.Location = new System.Drawing.Point(221, 414);
            this.lbH41.Name = "lbH41";
            this.lbH41.Size = new System.Drawing.Size(78, 17);
            this.lbH41.TabIndex = 142;
            this.lbH41.Text = "Button 3 off:";
            // 
            // picH40
            // 
            this.picH40.Image = ((System.Drawing.Image)(resources.GetObject("picH40.Image")));
            this.picH40.InitialImage = null;
            this.picH40.Location = new System.Drawing.Point(157, 405);
            this.picH40.Name = "picH40";
            this.picH40.Size = new System.Drawing.Size(18, 32);
            this.picH40.TabIndex = 141;
            this.picH40.TabStop = false;
            this.picH40.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH40
            // 
            this.lbH40.AutoSize = true;
            this.lbH40.Location = new System.Drawing.Point(13, 414);
            this.lbH40.Name = "lbH40";
            this.lbH40.Size = new System.Drawing.Size(77, 17);
            this.lbH40.TabIndex = 140;
            this.lbH40.Text = "Button 3 on:";
            // 
            // picH39
            // 
            this.picH39.Image = ((System.Drawing.Image)(resources.GetObject("picH39.Image")));
            this.picH39.InitialImage = null;
            this.picH39.Location = new System.Drawing.Point(745, 355);
            this.picH39.Name = "picH39";
            this.picH39.Size = new System.Drawing.Size(18, 32);
            this.picH39.TabIndex = 139;
            this.picH39.TabStop = false;
            this.picH39.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH39
            // 
            this.lbH39.AutoSize = true;
            this.lbH39.Location = new System.Drawing.Point(620, 364);
            this.lbH39.Name = "lbH39";
            this.lbH39.Size = new System.Drawing.Size(78, 17);
            this.lbH39.TabIndex = 138;
            this.lbH39.Text = "Button 2 off:";
            // 
            // picH38
            // 
            this.picH38.Image = ((System.Drawing.Image)(resources.GetObject("picH38.Image")));
            this.picH38.InitialImage = null;
            this.picH38.Location = new System.Drawing.Point(556, 355);
            this.picH38.Name = "picH38";
            this.picH38.Size = new System.Drawing.Size(18, 32);
            this.picH38.TabIndex = 137;
            this.picH38.TabStop = false;
            this.picH38.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH38
            // 
            this.lbH38.AutoSize = true;
            this.lbH38.Location = new System.Drawing.Point(412, 364);
            this.lbH38.Name = "lbH38";
            this.lbH38.Size = new System.Drawing.Size(77, 17);
            this.lbH38.TabIndex = 136;
            this.lbH38.Text = "Button 2 on:";
            // 
            // picH37
            // 
            this.picH37.Image = ((System.Drawing.Image)(resources.GetObject("picH37.Image")));
            this.picH37.InitialImage = null;
            this.picH37.Location = new System.Drawing.Point(348, 355);
            this.picH37.Name = "picH37";
            this.picH37.Size = new System.Drawing.Size(18, 32);
            this.picH37.TabIndex = 135;
            this.picH37.TabStop = false;
            this.picH37.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH37
            // 
            this.lbH37.AutoSize = true;
            this.lbH37.Location = new System.Drawing.Point(221, 364);
            this.lbH37.Name = "lbH37";
            this.lbH37.Size = new System.Drawing.Size(78, 17);
            this.lbH37.TabIndex = 134;
            this.lbH37.Text = "Button 1 off:";
            // 
            // picH36
            // 
            this.picH36.Image = ((System.Drawing.Image)(resources.GetObject("picH36.Image")));
            this.picH36.InitialImage = null;
            this.picH36.Location = new System.Drawing.Point(157, 355);
            this.picH36.Name = "picH36";
            this.picH36.Size = new System.Drawing.Size(18, 32);
            this.picH36.TabIndex = 133;
            this.picH36.TabStop = false;
            this.picH36.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH36
            // 
            this.lbH36.AutoSize = true;
            this.lbH36.Location = new System.Drawing.Point(13, 364);
            this.lbH36.Name = "lbH36";
            this.lbH36.Size = new System.Drawing.Size(77, 17);
            this.lbH36.TabIndex = 132;
            this.lbH36.Text = "Button 1 on:";
            // 
            // picH35
            // 
            this.picH35.Image = ((System.Drawing.Image)(resources.GetObject("picH35.Image")));
            this.picH35.InitialImage = null;
            this.picH35.Location = new System.Drawing.Point(713, 312);
            this.picH35.Name = "picH35";
            this.picH35.Size = new System.Drawing.Size(72, 32);
            this.picH35.TabIndex = 131;
            this.picH35.TabStop = false;
            this.picH35.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH35
            // 
            this.lbH35.AutoSize = true;
            this.lbH35.Location = new System.Drawing.Point(617, 321);
            this.lbH35.Name = "lbH35";
            this.lbH35.Size = new System.Drawing.Size(60, 17);
            this.lbH35.TabIndex = 130;
            this.lbH35.Text = "Button 4:";
            // 
            // picH34
            // 
            this.picH34.Image = ((System.Drawing.Image)(resources.GetObject("picH34.Image")));
            this.picH34.InitialImage = null;
            this.picH34.Location = new System.Drawing.Point(526, 312);
            this.picH34.Name = "picH34";
            this.picH34.Size = new System.Drawing.Size(72, 32);
            this.picH34.TabIndex = 129;
            this.picH34.TabStop = false;
            this.picH34.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH34
            // 
            this.lbH34.AutoSize = true;
            this.lbH34.Location = new System.Drawing.Point(421, 320);
            this.lbH34.Name = "lbH34";
            this.lbH34.Size = new System.Drawing.Size(60, 17);
            this.lbH34.TabIndex = 128;
            this.lbH34.Text = "Button 3:";
            // 
            // picH33
            // 
            this.picH33.Image = ((System.Drawing.Image)(resources.GetObject("picH33.Image")));
            this.picH33.InitialImage = null;
            this.picH33.Location = new System.Drawing.Point(320, 312);
            this.picH33.Name = "picH33";
            this.picH33.Size = new System.Drawing.Size(72, 32);
            this.picH33.TabIndex = 127;
            this.picH33.TabStop = false;
            this.picH33.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH33
            // 
            this.lbH33.AutoSize = true;
            this.lbH33.Location = new System.Drawing.Point(224, 321);
            this.lbH33.Name = "lbH33";
            this.lbH33.Size = new System.Drawing.Size(60, 17);
            this.lbH33.TabIndex = 126;
            this.lbH33.Text = "Button 2:";
            // 
            // picH32
            // 
            this.picH32.Image = ((System.Drawing.Image)(resources.GetObject("picH32.Image")));
            this.picH32.InitialImage = null;
            this.picH32.Location = new System.Drawing.Point(131, 312);
            this.picH32.Name = "picH32";
            this.picH32.Size = new System.Drawing.Size(72, 32);
            this.picH32.TabIndex = 125;
            this.picH32.TabStop = false;
            this.picH32.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH32
            // 
            this.lbH32.AutoSize = true;
            this.lbH32.Location = new System.Drawing.Point(13, 320);
            this.lbH32.Name = "lbH32";
            this.lbH32.Size = new System.Drawing.Size(60, 17);
            this.lbH32.TabIndex = 124;
            this.lbH32.Text = "Button 1:";
            // 
            // picH28
            // 
            this.picH28.Image = ((System.Drawing.Image)(resources.GetObject("picH28.Image")));
            this.picH28.InitialImage = null;
            this.picH28.Location = new System.Drawing.Point(526, 226);
            this.picH28.Name = "picH28";
            this.picH28.Size = new System.Drawing.Size(72, 32);
            this.picH28.TabIndex = 123;
            this.picH28.TabStop = false;
            this.picH28.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH28
            // 
            this.lbH28.AutoSize = true;
            this.lbH28.Location = new System.Drawing.Point(421, 231);
            this.lbH28.Name = "lbH28";
            this.lbH28.Size = new System.Drawing.Size(56, 17);
            this.lbH28.TabIndex = 122;
            this.lbH28.Text = "Percent:";
            // 
            // picH31
            // 
            this.picH31.Image = ((System.Drawing.Image)(resources.GetObject("picH31.Image")));
            this.picH31.InitialImage = null;
            this.picH31.Location = new System.Drawing.Point(556, 267);
            this.picH31.Name = "picH31";
            this.picH31.Size = new System.Drawing.Size(18, 32);
            this.picH31.TabIndex = 121;
            this.picH31.TabStop = false;
            this.picH31.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH31
            // 
            this.lbH31.AutoSize = true;
            this.lbH31.Location = new System.Drawing.Point(403, 274);
            this.lbH31.Name = "lbH31";
            this.lbH31.Size = new System.Drawing.Size(127, 17);
            this.lbH31.TabIndex = 120;
            this.lbH31.Text = "Setting temperature:";
            // 
            // picH30
            // 
            this.picH30.Image = ((System.Drawing.Image)(resources.GetObject("picH30.Image")));
            this.picH30.InitialImage = null;
            this.picH30.Location = new System.Drawing.Point(349, 267);
            this.picH30.Name = "picH30";
            this.picH30.Size = new System.Drawing.Size(18, 32);
            this.picH30.TabIndex = 119;
            this.picH30.TabStop = false;
            this.picH30.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH30
            // 
            this.lbH30.AutoSize = true;
            this.lbH30.Location = new System.Drawing.Point(202, 277);
            this.lbH30.Name = "lbH30";
            this.lbH30.Size = new System.Drawing.Size(125, 17);
            this.lbH30.TabIndex = 118;
            this.lbH30.Text = "Indoor temperature:";
            // 
            // picH29
            // 
            this.picH29.Image = ((System.Drawing.Image)(resources.GetObject("picH29.Image")));
            this.picH29.InitialImage = null;
            this.picH29.Location = new System.Drawing.Point(171, 266);
            this.picH29.Name = "picH29";
            this.picH29.Size = new System.Drawing.Size(18, 32);
            this.picH29.TabIndex = 117;
            this.picH29.TabStop = false;
            this.picH29.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH29
            // 
            this.lbH29.AutoSize = true;
            this.lbH29.Location = new System.Drawing.Point(13, 277);
            this.lbH29.Name = "lbH29";
            this.lbH29.Size = new System.Drawing.Size(135, 17);
            this.lbH29.TabIndex = 116;
            this.lbH29.Text = "Outdoor temperature:";
            // 
            // picH27
            // 
            this.picH27.Image = ((System.Drawing.Image)(resources.GetObject("picH27.Image")));
            this.picH27.InitialImage = null;
            this.picH27.Location = new System.Drawing.Point(320, 226);
            this.picH27.Name = "picH27";
            this.picH27.Size = new System.Drawing.Size(72, 32);
            this.picH27.TabIndex = 115;
            this.picH27.TabStop = false;
            this.picH27.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH27
            // 
            this.lbH27.AutoSize = true;
            this.lbH27.Location = new System.Drawing.Point(215, 231);
            this.lbH27.Name = "lbH27";
            this.lbH27.Size = new System.Drawing.Size(87, 17);
            this.lbH27.TabIndex = 114;
            this.lbH27.Text = "Fahrenheit(F):";
            // 
            // picH26
            // 
            this.picH26.Image = ((System.Drawing.Image)(resources.GetObject("picH26.Image")));
            this.picH26.InitialImage = null;
            this.picH26.Location = new System.Drawing.Point(131, 226);
            this.picH26.Name = "picH26";
            this.picH26.Size = new System.Drawing.Size(72, 32);
            this.picH26.TabIndex = 113;
            this.picH26.TabStop = false;
            this.picH26.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH26
            // 
            this.lbH26.AutoSize = true;
            this.lbH26.Location = new System.Drawing.Point(13, 231);
            this.lbH26.Name = "lbH26";
            this.lbH26.Size = new System.Drawing.Size(64, 17);
            this.lbH26.TabIndex = 112;
            this.lbH26.Text = "Celsius(C):";
            // 
            // picH25
            // 
            this.picH25.Image = ((System.Drawing.Image)(resources.GetObject("picH25.Image")));
            this.picH25.InitialImage = null;
            this.picH25.Location = new System.Drawing.Point(890, 181);
            this.picH25.Name = "picH25";
            this.picH25.Size = new System.Drawing.Size(72, 32);
            this.picH25.TabIndex = 111;
            this.picH25.TabStop = false;
            this.picH25.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH25
            // 
            this.lbH25.AutoSize = true;
            this.lbH25.Location = new System.Drawing.Point(813, 190);
            this.lbH25.Name = "lbH25";
            this.lbH25.Size = new System.Drawing.Size(39, 17);
            this.lbH25.TabIndex = 110;
            this.lbH25.Text = "Auto:";
            // 
            // picH24
            // 
            this.picH24.Image = ((System.Drawing.Image)(resources.GetObject("picH24.Image")));
            this.picH24.InitialImage = null;
            this.picH24.Location = new System.Drawing.Point(713, 181);
            this.picH24.Name = "picH24";
            this.picH24.Size = new System.Drawing.Size(72, 32);
            this.picH24.TabIndex = 109;
            this.picH24.TabStop = false;
            this.picH24.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH24
            // 
            this.lbH24.AutoSize = true;
            this.lbH24.Location = new System.Drawing.Point(415, 190);
            this.lbH24.Name = "lbH24";
            this.lbH24.Size = new System.Drawing.Size(86, 17);
            this.lbH24.TabIndex = 108;
            this.lbH24.Text = "Floor heating:";
            // 
            // picH23
            // 
            this.picH23.Image = ((System.Drawing.Image)(resources.GetObject("picH23.Image")));
            this.picH23.InitialImage = null;
            this.picH23.Location = new System.Drawing.Point(526, 181);
            this.picH23.Name = "picH23";
            this.picH23.Size = new System.Drawing.Size(72, 32);
            this.picH23.TabIndex = 107;
            this.picH23.TabStop = false;
            this.picH23.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH23
            // 
            this.lbH23.AutoSize = true;
            this.lbH23.Location = new System.Drawing.Point(611, 190);
            this.lbH23.Name = "lbH23";
            this.lbH23.Size = new System.Drawing.Size(83, 17);
            this.lbH23.TabIndex = 106;
            this.lbH23.Text = "Floor cooling:";
            // 
            // picH22
            // 
            this.picH22.Image = ((System.Drawing.Image)(resources.GetObject("picH22.Image")));
            this.picH22.InitialImage = null;
            this.picH22.Location = new System.Drawing.Point(320, 181);
            this.picH22.Name = "picH22";
            this.picH22.Size = new System.Drawing.Size(72, 32);
            this.picH22.TabIndex = 105;
            this.picH22.TabStop = false;
            this.picH22.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH22
            // 
            this.lbH22.AutoSize = true;
            this.lbH22.Location = new System.Drawing.Point(213, 190);
            this.lbH22.Name = "lbH22";
            this.lbH22.Size = new System.Drawing.Size(74, 17);
            this.lbH22.TabIndex = 104;
            this.lbH22.Text = "Heating on:";
            // 
            // picH21
            // 
            this.picH21.Image = ((System.Drawing.Image)(resources.GetObject("picH21.Image")));
            this.picH21.InitialImage = null;
            this.picH21.Location = new System.Drawing.Point(131, 181);
            this.picH21.Name = "picH21";
            this.picH21.Size = new System.Drawing.Size(72, 32);
            this.picH21.TabIndex = 103;
            this.picH21.TabStop = false;
            this.picH21.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH21
            // 
            this.lbH21.AutoSize = true;
            this.lbH21.Location = new System.Drawing.Point(13, 190);
            this.lbH21.Name = "lbH21";
            this.lbH21.Size = new System.Drawing.Size(75, 17);
            this.lbH21.TabIndex = 102;
            this.lbH21.Text = "Heating off:";
            // 
            // picH5
            // 
            this.picH5.Image = ((System.Drawing.Image)(resources.GetObject("picH5.Image")));
            this.picH5.InitialImage = null;
            this.picH5.Location = new System.Drawing.Point(890, 5);
            this.picH5.Name = "picH5";
            this.picH5.Size = new System.Drawing.Size(72, 32);
            this.picH5.TabIndex = 101;
            this.picH5.TabStop = false;
            this.picH5.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH5
            // 
            this.lbH5.AutoSize = true;
            this.lbH5.Location = new System.Drawing.Point(797, 10);
            this.lbH5.Name = "lbH5";
            this.lbH5.Size = new System.Drawing.Size(62, 17);
            this.lbH5.TabIndex = 100;
            this.lbH5.Text = "ID config:";
            // 
            // picH4
            // 
            this.picH4.Image = ((System.Drawing.Image)(resources.GetObject("picH4.Image")));
            this.picH4.InitialImage = null;
            this.picH4.Location = new System.Drawing.Point(713, 3);
            this.picH4.Name = "picH4";
            this.picH4.Size = new System.Drawing.Size(72, 32);
            this.picH4.TabIndex = 99;
            this.picH4.TabStop = false;
            this.picH4.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH4
            // 
            this.lbH4.AutoSize = true;
            this.lbH4.Location = new System.Drawing.Point(612, 12);
            this.lbH4.Name = "lbH4";
            this.lbH4.Size = new System.Drawing.Size(59, 17);
            this.lbH4.TabIndex = 98;
            this.lbH4.Text = "Wireless:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(619, 12);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(0, 17);
            this.label25.TabIndex = 97;
            // 
            // picH19
            // 
            this.picH19.Image = ((System.Drawing.Image)(resources.GetObject("picH19.Image")));
            this.picH19.InitialImage = null;
            this.picH19.Location = new System.Drawing.Point(745, 139);
            this.picH19.Name = "picH19";
            this.picH19.Size = new System.Drawing.Size(13, 32);
        }
    }
}
