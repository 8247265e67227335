namespace ZalteRo
{
    partial class FrmEditPanlePicture
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditPanlePicture));
            this.picH19.TabIndex = 96;
            this.picH19.TabStop = false;
            this.picH19.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH20
            // 
            this.lbH20.AutoSize = true;
            this.lbH20.Location = new System.Drawing.Point(797, 147);
            this.lbH20.Name = "lbH20";
            this.lbH20.Size = new System.Drawing.Size(68, 17);
            this.lbH20.TabIndex = 95;
            this.lbH20.Text = "Number 9:";
            // 
            // lbH19
            // 
            this.lbH19.AutoSize = true;
            this.lbH19.Location = new System.Drawing.Point(612, 147);
            this.lbH19.Name = "lbH19";
            this.lbH19.Size = new System.Drawing.Size(68, 17);
            this.lbH19.TabIndex = 94;
            this.lbH19.Text = "Number 8:";
            // 
            // picH18
            // 
            this.picH18.Image = ((System.Drawing.Image)(resources.GetObject("picH18.Image")));
            this.picH18.InitialImage = null;
            this.picH18.Location = new System.Drawing.Point(556, 139);
            this.picH18.Name = "picH18";
            this.picH18.Size = new System.Drawing.Size(13, 32);
            this.picH18.TabIndex = 93;
            this.picH18.TabStop = false;
            this.picH18.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH18
            // 
            this.lbH18.AutoSize = true;
            this.lbH18.Location = new System.Drawing.Point(421, 147);
            this.lbH18.Name = "lbH18";
            this.lbH18.Size = new System.Drawing.Size(68, 17);
            this.lbH18.TabIndex = 92;
            this.lbH18.Text = "Number 7:";
            // 
            // picH17
            // 
            this.picH17.Image = ((System.Drawing.Image)(resources.GetObject("picH17.Image")));
            this.picH17.InitialImage = null;
            this.picH17.Location = new System.Drawing.Point(348, 139);
            this.picH17.Name = "picH17";
            this.picH17.Size = new System.Drawing.Size(13, 32);
            this.picH17.TabIndex = 91;
            this.picH17.TabStop = false;
            this.picH17.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH17
            // 
            this.lbH17.AutoSize = true;
            this.lbH17.Location = new System.Drawing.Point(224, 147);
            this.lbH17.Name = "lbH17";
            this.lbH17.Size = new System.Drawing.Size(68, 17);
            this.lbH17.TabIndex = 90;
            this.lbH17.Text = "Number 6:";
            // 
            // picH16
            // 
            this.picH16.Image = ((System.Drawing.Image)(resources.GetObject("picH16.Image")));
            this.picH16.InitialImage = null;
            this.picH16.Location = new System.Drawing.Point(157, 139);
            this.picH16.Name = "picH16";
            this.picH16.Size = new System.Drawing.Size(13, 32);
            this.picH16.TabIndex = 89;
            this.picH16.TabStop = false;
            this.picH16.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH16
            // 
            this.lbH16.AutoSize = true;
            this.lbH16.Location = new System.Drawing.Point(13, 147);
            this.lbH16.Name = "lbH16";
            this.lbH16.Size = new System.Drawing.Size(68, 17);
            this.lbH16.TabIndex = 88;
            this.lbH16.Text = "Number 5:";
            // 
            // picH14
            // 
            this.picH14.Image = ((System.Drawing.Image)(resources.GetObject("picH14.Image")));
            this.picH14.InitialImage = null;
            this.picH14.Location = new System.Drawing.Point(745, 87);
            this.picH14.Name = "picH14";
            this.picH14.Size = new System.Drawing.Size(13, 32);
            this.picH14.TabIndex = 87;
            this.picH14.TabStop = false;
            this.picH14.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picH13
            // 
            this.picH13.Image = ((System.Drawing.Image)(resources.GetObject("picH13.Image")));
            this.picH13.InitialImage = null;
            this.picH13.Location = new System.Drawing.Point(556, 87);
            this.picH13.Name = "picH13";
            this.picH13.Size = new System.Drawing.Size(13, 32);
            this.picH13.TabIndex = 86;
            this.picH13.TabStop = false;
            this.picH13.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH15
            // 
            this.lbH15.AutoSize = true;
            this.lbH15.Location = new System.Drawing.Point(797, 95);
            this.lbH15.Name = "lbH15";
            this.lbH15.Size = new System.Drawing.Size(68, 17);
            this.lbH15.TabIndex = 85;
            this.lbH15.Text = "Number 4:";
            // 
            // lbH14
            // 
            this.lbH14.AutoSize = true;
            this.lbH14.Location = new System.Drawing.Point(612, 95);
            this.lbH14.Name = "lbH14";
            this.lbH14.Size = new System.Drawing.Size(68, 17);
            this.lbH14.TabIndex = 84;
            this.lbH14.Text = "Number 3:";
            // 
            // lbH13
            // 
            this.lbH13.AutoSize = true;
            this.lbH13.Location = new System.Drawing.Point(421, 95);
            this.lbH13.Name = "lbH13";
            this.lbH13.Size = new System.Drawing.Size(68, 17);
            this.lbH13.TabIndex = 83;
            this.lbH13.Text = "Number 2:";
            // 
            // picH12
            // 
            this.picH12.Image = ((System.Drawing.Image)(resources.GetObject("picH12.Image")));
            this.picH12.InitialImage = null;
            this.picH12.Location = new System.Drawing.Point(348, 87);
            this.picH12.Name = "picH12";
            this.picH12.Size = new System.Drawing.Size(13, 32);
            this.picH12.TabIndex = 82;
            this.picH12.TabStop = false;
            this.picH12.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH12
            // 
            this.lbH12.AutoSize = true;
            this.lbH12.Location = new System.Drawing.Point(224, 95);
            this.lbH12.Name = "lbH12";
            this.lbH12.Size = new System.Drawing.Size(68, 17);
            this.lbH12.TabIndex = 81;
            this.lbH12.Text = "Number 1:";
            // 
            // picH11
            // 
            this.picH11.Image = ((System.Drawing.Image)(resources.GetObject("picH11.Image")));
            this.picH11.InitialImage = null;
            this.picH11.Location = new System.Drawing.Point(157, 87);
            this.picH11.Name = "picH11";
            this.picH11.Size = new System.Drawing.Size(13, 32);
            this.picH11.TabIndex = 80;
            this.picH11.TabStop = false;
            this.picH11.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH11
            // 
            this.lbH11.AutoSize = true;
            this.lbH11.Location = new System.Drawing.Point(13, 95);
            this.lbH11.Name = "lbH11";
            this.lbH11.Size = new System.Drawing.Size(68, 17);
            this.lbH11.TabIndex = 79;
            this.lbH11.Text = "Number 0:";
            // 
            // picH10
            // 
            this.picH10.Image = ((System.Drawing.Image)(resources.GetObject("picH10.Image")));
            this.picH10.InitialImage = null;
            this.picH10.Location = new System.Drawing.Point(890, 43);
            this.picH10.Name = "picH10";
            this.picH10.Size = new System.Drawing.Size(72, 32);
            this.picH10.TabIndex = 78;
            this.picH10.TabStop = false;
            this.picH10.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH10
            // 
            this.lbH10.AutoSize = true;
            this.lbH10.Location = new System.Drawing.Point(797, 51);
            this.lbH10.Name = "lbH10";
            this.lbH10.Size = new System.Drawing.Size(70, 17);
            this.lbH10.TabIndex = 77;
            this.lbH10.Text = "ECO mode:";
            // 
            // picH9
            // 
            this.picH9.Image = ((System.Drawing.Image)(resources.GetObject("picH9.Image")));
            this.picH9.InitialImage = null;
            this.picH9.Location = new System.Drawing.Point(713, 43);
            this.picH9.Name = "picH9";
            this.picH9.Size = new System.Drawing.Size(72, 32);
            this.picH9.TabIndex = 76;
            this.picH9.TabStop = false;
            this.picH9.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH9
            // 
            this.lbH9.AutoSize = true;
            this.lbH9.Location = new System.Drawing.Point(612, 53);
            this.lbH9.Name = "lbH9";
            this.lbH9.Size = new System.Drawing.Size(78, 17);
            this.lbH9.TabIndex = 75;
            this.lbH9.Text = "Away mode:";
            // 
            // picH8
            // 
            this.picH8.Image = ((System.Drawing.Image)(resources.GetObject("picH8.Image")));
            this.picH8.InitialImage = null;
            this.picH8.Location = new System.Drawing.Point(526, 45);
            this.picH8.Name = "picH8";
            this.picH8.Size = new System.Drawing.Size(72, 32);
            this.picH8.TabIndex = 74;
            this.picH8.TabStop = false;
            this.picH8.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH8
            // 
            this.lbH8.AutoSize = true;
            this.lbH8.Location = new System.Drawing.Point(421, 53);
            this.lbH8.Name = "lbH8";
            this.lbH8.Size = new System.Drawing.Size(78, 17);
            this.lbH8.TabIndex = 73;
            this.lbH8.Text = "Night mode:";
            // 
            // picH7
            // 
            this.picH7.Image = ((System.Drawing.Image)(resources.GetObject("picH7.Image")));
            this.picH7.InitialImage = null;
            this.picH7.Location = new System.Drawing.Point(320, 45);
            this.picH7.Name = "picH7";
            this.picH7.Size = new System.Drawing.Size(72, 32);
            this.picH7.TabIndex = 72;
            this.picH7.TabStop = false;
            this.picH7.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH7
            // 
            this.lbH7.AutoSize = true;
            this.lbH7.Location = new System.Drawing.Point(224, 53);
            this.lbH7.Name = "lbH7";
            this.lbH7.Size = new System.Drawing.Size(69, 17);
            this.lbH7.TabIndex = 71;
            this.lbH7.Text = "Day mode:";
            // 
            // picH6
            // 
            this.picH6.Image = ((System.Drawing.Image)(resources.GetObject("picH6.Image")));
            this.picH6.InitialImage = null;
            this.picH6.Location = new System.Drawing.Point(131, 45);
            this.picH6.Name = "picH6";
            this.picH6.Size = new System.Drawing.Size(72, 32);
            this.picH6.TabIndex = 70;
            this.picH6.TabStop = false;
            this.picH6.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH6
            // 
            this.lbH6.AutoSize = true;
            this.lbH6.Location = new System.Drawing.Point(13, 53);
            this.lbH6.Name = "lbH6";
            this.lbH6.Size = new System.Drawing.Size(89, 17);
            this.lbH6.TabIndex = 69;
            this.lbH6.Text = "Normal mode:";
            // 
            // picH3
            // 
            this.picH3.Image = ((System.Drawing.Image)(resources.GetObject("picH3.Image")));
            this.picH3.InitialImage = null;
            this.picH3.Location = new System.Drawing.Point(526, 5);
            this.picH3.Name = "picH3";
            this.picH3.Size = new System.Drawing.Size(72, 32);
            this.picH3.TabIndex = 68;
            this.picH3.TabStop = false;
            this.picH3.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH3
            // 
            this.lbH3.AutoSize = true;
            this.lbH3.Location = new System.Drawing.Point(421, 12);
            this.lbH3.Name = "lbH3";
            this.lbH3.Size = new System.Drawing.Size(40, 17);
            this.lbH3.TabIndex = 67;
            this.lbH3.Text = "Time:";
            // 
            // picH2
            // 
            this.picH2.Image = ((System.Drawing.Image)(resources.GetObject("picH2.Image")));
            this.picH2.InitialImage = null;
            this.picH2.Location = new System.Drawing.Point(320, 5);
            this.picH2.Name = "picH2";
            this.picH2.Size = new System.Drawing.Size(72, 32);
            this.picH2.TabIndex = 66;
            this.picH2.TabStop = false;
            this.picH2.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH2
            // 
            this.lbH2.AutoSize = true;
            this.lbH2.Location = new System.Drawing.Point(224, 12);
            this.lbH2.Name = "lbH2";
            this.lbH2.Size = new System.Drawing.Size(40, 17);
            this.lbH2.TabIndex = 65;
            this.lbH2.Text = "Date:";
            // 
            // picH1
            // 
            this.picH1.Image = ((System.Drawing.Image)(resources.GetObject("picH1.Image")));
            this.picH1.InitialImage = null;
            this.picH1.Location = new System.Drawing.Point(131, 5);
            this.picH1.Name = "picH1";
            this.picH1.Size = new System.Drawing.Size(72, 32);
            this.picH1.TabIndex = 64;
            this.picH1.TabStop = false;
            this.picH1.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbH1
            // 
            this.lbH1.AutoSize = true;
            this.lbH1.Location = new System.Drawing.Point(13, 12);
            this.lbH1.Name = "lbH1";
            this.lbH1.Size = new System.Drawing.Size(65, 17);
            this.lbH1.TabIndex = 63;
            this.lbH1.Text = "Power on:";
            // 
            // pictureBox16
            // 
            this.pictureBox16.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox16.Image")));
            this.pictureBox16.InitialImage = null;
            this.pictureBox16.Location = new System.Drawing.Point(940, 140);
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.Size = new System.Drawing.Size(13, 32);
            this.pictureBox16.TabIndex = 35;
            this.pictureBox16.TabStop = false;
            // 
            // pictureBox12
            // 
            this.pictureBox12.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox12.Image")));
            this.pictureBox12.InitialImage = null;
            this.pictureBox12.Location = new System.Drawing.Point(940, 88);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(13, 32);
            this.pictureBox12.TabIndex = 25;
            this.pictureBox12.TabStop = false;
            // 
            // tabIcon
            // 
            this.tabIcon.BackColor = System.Drawing.Color.White;
            this.tabIcon.Controls.Add(this.panel11);
            this.tabIcon.Location = new System.Drawing.Point(4, 24);
            this.tabIcon.Name = "tabIcon";
            this.tabIcon.Padding = new System.Windows.Forms.Padding(3);
            this.tabIcon.Size = new System.Drawing.Size(901, 654);
            this.tabIcon.TabIndex = 2;
            this.tabIcon.Text = "Icons";
            // 
            // panel11
            // 
            this.panel11.AutoScroll = true;
            this.panel11.Controls.Add(this.pnlOLED6);
            this.panel11.Controls.Add(this.panel13);
            this.panel11.Controls.Add(this.pnlOLED5);
            this.panel11.Controls.Add(this.pnlOLED4);
            this.panel11.Controls.Add(this.pnlOLED3);
            this.panel11.Controls.Add(this.pnlOLED2);
            this.panel11.Controls.Add(this.pnlOLED1);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(3, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(895, 648);
            this.panel11.TabIndex = 183;
            // 
            // pnlOLED6
            // 
            this.pnlOLED6.Controls.Add(this.lbI92);
            this.pnlOLED6.Controls.Add(this.picO92);
            this.pnlOLED6.Controls.Add(this.lbI88);
            this.pnlOLED6.Controls.Add(this.picO88);
            this.pnlOLED6.Controls.Add(this.lbI89);
            this.pnlOLED6.Controls.Add(this.picO89);
            this.pnlOLED6.Controls.Add(this.lbI90);
            this.pnlOLED6.Controls.Add(this.picO90);
            this.pnlOLED6.Controls.Add(this.lbI91);
            this.pnlOLED6.Controls.Add(this.picO91);
            this.pnlOLED6.Controls.Add(this.picO85);
            this.pnlOLED6.Controls.Add(this.lbI87);
            this.pnlOLED6.Controls.Add(this.picO87);
            this.pnlOLED6.Controls.Add(this.lbI86);
            this.pnlOLED6.Controls.Add(this.picO86);
            this.pnlOLED6.Controls.Add(this.lbI85);
            this.pnlOLED6.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOLED6.Location = new System.Drawing.Point(0, 786);
            this.pnlOLED6.Name = "pnlOLED6";
            this.pnlOLED6.Size = new System.Drawing.Size(888, 103);
            this.pnlOLED6.TabIndex = 306;
            this.pnlOLED6.Visible = false;
            // 
            // lbI92
            // 
            this.lbI92.AutoSize = true;
            this.lbI92.Location = new System.Drawing.Point(648, 81);
            this.lbI92.Name = "lbI92";
            this.lbI92.Size = new System.Drawing.Size(96, 17);
            this.lbI92.TabIndex = 313;
            this.lbI92.Text = "FH mode timer:";
            // 
            // picO92
            // 
            this.picO92.Image = ((System.Drawing.Image)(resources.GetObject("picO92.Image")));
            this.picO92.InitialImage = null;
            this.picO92.Location = new System.Drawing.Point(750, 80);
            this.picO92.Name = "picO92";
            this.picO92.Size = new System.Drawing.Size(19, 16);
            this.picO92.TabIndex = 314;
            this.picO92.TabStop = false;
            this.picO92.Tag = "90";
            this.picO92.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI88
            // 
            this.lbI88.AutoSize = true;
            this.lbI88.Location = new System.Drawing.Point(9, 79);
            this.lbI88.Name = "lbI88";
            this.lbI88.Size = new System.Drawing.Size(106, 17);
            this.lbI88.TabIndex = 305;
            this.lbI88.Text = "FH Mode normal:";
            // 
            // picO88
            // 
            this.picO88.Image = ((System.Drawing.Image)(resources.GetObject("picO88.Image")));
            this.picO88.InitialImage = null;
            this.picO88.Location = new System.Drawing.Point(122, 79);
            this.picO88.Name = "picO88";
            this.picO88.Size = new System.Drawing.Size(19, 16);
            this.picO88.TabIndex = 306;
            this.picO88.TabStop = false;
            this.picO88.Tag = "86";
            this.picO88.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI89
            // 
            this.lbI89.AutoSize = true;
            this.lbI89.Location = new System.Drawing.Point(161, 79);
            this.lbI89.Name = "lbI89";
            this.lbI89.Size = new System.Drawing.Size(85, 17);
            this.lbI89.TabIndex = 307;
            this.lbI89.Text = "FH mode day:";
            // 
            // picO89
            // 
            this.picO89.Image = ((System.Drawing.Image)(resources.GetObject("picO89.Image")));
            this.picO89.InitialImage = null;
            this.picO89.Location = new System.Drawing.Point(257, 78);
            this.picO89.Name = "picO89";
            this.picO89.Size = new System.Drawing.Size(19, 16);
            this.picO89.TabIndex = 308;
            this.picO89.TabStop = false;
            this.picO89.Tag = "87";
            this.picO89.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI90
            // 
            this.lbI90.AutoSize = true;
            this.lbI90.Location = new System.Drawing.Point(329, 79);
            this.lbI90.Name = "lbI90";
            this.lbI90.Size = new System.Drawing.Size(94, 17);
            this.lbI90.TabIndex = 309;
            this.lbI90.Text = "FH mode night:";
            // 
            // picO90
            // 
            this.picO90.Image = ((System.Drawing.Image)(resources.GetObject("picO90.Image")));
            this.picO90.InitialImage = null;
            this.picO90.Location = new System.Drawing.Point(429, 79);
            this.picO90.Name = "picO90";
            this.picO90.Size = new System.Drawing.Size(19, 16);
            this.picO90.TabIndex = 310;
            this.picO90.TabStop = false;
            this.picO90.Tag = "88";
            this.picO90.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI91
            // 
            this.lbI91.AutoSize = true;
            this.lbI91.Location = new System.Drawing.Point(490, 80);
            this.lbI91.Name = "lbI91";
            this.lbI91.Size = new System.Drawing.Size(95, 17);
            this.lbI91.TabIndex = 311;
            this.lbI91.Text = "FH mode away:";
            // 
            // picO91
            // 
            this.picO91.Image = ((System.Drawing.Image)(resources.GetObject("picO91.Image")));
            this.picO91.InitialImage = null;
            this.picO91.Location = new System.Drawing.Point(592, 81);
            this.picO91.Name = "picO91";
            this.picO91.Size = new System.Drawing.Size(19, 16);
            this.picO91.TabIndex = 312;
            this.picO91.TabStop = false;
            this.picO91.Tag = "89";
            this.picO91.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO85
            // 
            this.picO85.Image = ((System.Drawing.Image)(resources.GetObject("picO85.Image")));
            this.picO85.InitialImage = null;
            this.picO85.Location = new System.Drawing.Point(124, 5);
            this.picO85.Name = "picO85";
            this.picO85.Size = new System.Drawing.Size(128, 64);
            this.picO85.TabIndex = 304;
            this.picO85.TabStop = false;
            this.picO85.Tag = "83";
            this.picO85.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI87
            // 
            this.lbI87.AutoSize = true;
            this.lbI87.Location = new System.Drawing.Point(11, 27);
            this.lbI87.Name = "lbI87";
            this.lbI87.Size = new System.Drawing.Size(51, 17);
            this.lbI87.TabIndex = 303;
            this.lbI87.Text = "FH OFF:";
            // 
            // picO87
            // 
            this.picO87.Image = ((System.Drawing.Image)(resources.GetObject("picO87.Image")));
            this.picO87.InitialImage = null;
            this.picO87.Location = new System.Drawing.Point(614, 6);
            this.picO87.Name = "picO87";
            this.picO87.Size = new System.Drawing.Size(128, 64);
            this.picO87.TabIndex = 302;
            this.picO87.TabStop = false;
            this.picO87.Tag = "85";
            this.picO87.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI86
            // 
            this.lbI86.AutoSize = true;
            this.lbI86.Location = new System.Drawing.Point(546, 27);
            this.lbI86.Name = "lbI86";
            this.lbI86.Size = new System.Drawing.Size(62, 17);
            this.lbI86.TabIndex = 301;
            this.lbI86.Text = "FH ON(F):";
            // 
            // picO86
            // 
            this.picO86.Image = ((System.Drawing.Image)(resources.GetObject("picO86.Image")));
            this.picO86.InitialImage = null;
            this.picO86.Location = new System.Drawing.Point(380, 6);
            this.picO86.Name = "picO86";
            this.picO86.Size = new System.Drawing.Size(128, 64);
            this.picO86.TabIndex = 300;
            this.picO86.TabStop = false;
            this.picO86.Tag = "84";
            this.picO86.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI85
            // 
            this.lbI85.AutoSize = true;
            this.lbI85.Location = new System.Drawing.Point(298, 27);
            this.lbI85.Name = "lbI85";
            this.lbI85.Size = new System.Drawing.Size(63, 17);
            this.lbI85.TabIndex = 299;
            this.lbI85.Text = "FH ON(C):";
            // 
            // panel13
            // 
            this.panel13.Location = new System.Drawing.Point(790, 895);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(98, 27);
            this.panel13.TabIndex = 300;
            // 
            // pnlOLED5
            // 
            this.pnlOLED5.Controls.Add(this.panel21);
            this.pnlOLED5.Controls.Add(this.pnlAC2);
            this.pnlOLED5.Controls.Add(this.panel19);
            this.pnlOLED5.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOLED5.Location = new System.Drawing.Point(0, 215);
            this.pnlOLED5.Name = "pnlOLED5";
            this.pnlOLED5.Size = new System.Drawing.Size(888, 571);
            this.pnlOLED5.TabIndex = 305;
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.picO57);
            this.panel21.Controls.Add(this.lbI35);
            this.panel21.Controls.Add(this.picO69);
            this.panel21.Controls.Add(this.lbI46);
            this.panel21.Controls.Add(this.lbI53);
            this.panel21.Controls.Add(this.lbI70);
            this.panel21.Controls.Add(this.picO56);
            this.panel21.Controls.Add(this.lbI65);
            this.panel21.Controls.Add(this.picO64);
            this.panel21.Controls.Add(this.lbI58);
            this.panel21.Controls.Add(this.picO46);
            this.panel21.Controls.Add(this.picO52);
            this.panel21.Controls.Add(this.picO45);
            this.panel21.Controls.Add(this.picO36);
            this.panel21.Controls.Add(this.lbI36);
            this.panel21.Controls.Add(this.lbI47);
            this.panel21.Controls.Add(this.lbI37);
            this.panel21.Controls.Add(this.picO73);
            this.panel21.Controls.Add(this.lbI57);
            this.panel21.Controls.Add(this.lbI48);
            this.panel21.Controls.Add(this.picO35);
            this.panel21.Controls.Add(this.picO37);
            this.panel21.Controls.Add(this.picO55);
            this.panel21.Controls.Add(this.lbI74);
            this.panel21.Controls.Add(this.lbI61);
            this.panel21.Controls.Add(this.picO47);
            this.panel21.Controls.Add(this.lbI38);
            this.panel21.Controls.Add(this.picO72);
            this.panel21.Controls.Add(this.picO60);
            this.panel21.Controls.Add(this.lbI49);
            this.panel21.Controls.Add(this.lbI56);
            this.panel21.Controls.Add(this.lbI73);
            this.panel21.Controls.Add(this.lbI62);
            this.panel21.Controls.Add(this.picO44);
            this.panel21.Controls.Add(this.picO38);
            this.panel21.Controls.Add(this.picO71);
            this.panel21.Controls.Add(this.picO61);
            this.panel21.Controls.Add(this.picO48);
            this.panel21.Controls.Add(this.picO54);
            this.panel21.Controls.Add(this.lbI72);
            this.panel21.Controls.Add(this.lbI63);
            this.panel21.Controls.Add(this.lbI45);
            this.panel21.Controls.Add(this.lbI39);
            this.panel21.Controls.Add(this.picO70);
            this.panel21.Controls.Add(this.lbI64);
            this.panel21.Controls.Add(this.lbI50);
            this.panel21.Controls.Add(this.lbI55);
            this.panel21.Controls.Add(this.lbI71);
            this.panel21.Controls.Add(this.picO39);
            this.panel21.Controls.Add(this.picO43);
            this.panel21.Controls.Add(this.picO62);
            this.panel21.Controls.Add(this.picO59);
            this.panel21.Controls.Add(this.picO53);
            this.panel21.Controls.Add(this.picO49);
            this.panel21.Controls.Add(this.picO63);
            this.panel21.Controls.Add(this.lbI60);
            this.panel21.Controls.Add(this.lbI40);
            this.panel21.Controls.Add(this.lbI44);
            this.panel21.Controls.Add(this.lbI66);
            this.panel21.Controls.Add(this.picO58);
            this.panel21.Controls.Add(this.lbI54);
            this.panel21.Controls.Add(this.lbI51);
            this.panel21.Controls.Add(this.picO65);
            this.panel21.Controls.Add(this.lbI59);
            this.panel21.Controls.Add(this.picO40);
            this.panel21.Controls.Add(this.picO42);
            this.panel21.Controls.Add(this.lbI67);
            this.panel21.Controls.Add(this.picO68);
            this.panel21.Controls.Add(this.picO51);
            this.panel21.Controls.Add(this.lbI52);
            this.panel21.Controls.Add(this.picO66);
            this.panel21.Controls.Add(this.lbI42);
            this.panel21.Controls.Add(this.lbI41);
            this.panel21.Controls.Add(this.lbI69);
            this.panel21.Controls.Add(this.lbI68);
            this.panel21.Controls.Add(this.picO41);
            this.panel21.Controls.Add(this.picO50);
            this.panel21.Controls.Add(this.picO67);
            this.panel21.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel21.Location = new System.Drawing.Point(0, 194);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(888, 377);
            this.panel21.TabIndex = 301;
            // 
            // picO57
            // 
            this.picO57.Image = ((System.Drawing.Image)(resources.GetObject("picO57.Image")));
            this.picO57.InitialImage = null;
            this.picO57.Location = new System.Drawing.Point(755, 154);
            this.picO57.Name = "picO57";
            this.picO57.Size = new System.Drawing.Size(16, 32);
            this.picO57.TabIndex = 267;
            this.picO57.TabStop = false;
            this.picO57.Tag = "56";
            this.picO57.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI35
            // 
            this.lbI35.AutoSize = true;
            this.lbI35.Location = new System.Drawing.Point(5, 9);
            this.lbI35.Name = "lbI35";
            this.lbI35.Size = new System.Drawing.Size(85, 17);
            this.lbI35.TabIndex = 222;
            this.lbI35.Text = "AC button off:";
            // 
            // picO69
            // 
            this.picO69.Image = ((System.Drawing.Image)(resources.GetObject("picO69.Image")));
            this.picO69.InitialImage = null;
            this.picO69.Location = new System.Drawing.Point(754, 257);
            this.picO69.Name = "picO69";
            this.picO69.Size = new System.Drawing.Size(7, 16);
            this.picO69.TabIndex = 287;
            this.picO69.TabStop = false;
            this.picO69.Tag = "69";
            this.picO69.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI46
            // 
            this.lbI46.AutoSize = true;
            this.lbI46.Location = new System.Drawing.Point(700, 70);
            this.lbI46.Name = "lbI46";
            this.lbI46.Size = new System.Drawing.Size(66, 17);
            this.lbI46.TabIndex = 242;
            this.lbI46.Text = "Mode dry:";
            // 
            // lbI53
            // 
            this.lbI53.AutoSize = true;
            this.lbI53.Location = new System.Drawing.Point(649, 124);
            this.lbI53.Name = "lbI53";
            this.lbI53.Size = new System.Drawing.Size(100, 17);
            this.lbI53.TabIndex = 254;
            this.lbI53.Text = "Number 4 large:";
            // 
            // lbI70
            // 
            this.lbI70.AutoSize = true;
            this.lbI70.Location = new System.Drawing.Point(649, 260);
            this.lbI70.Name = "lbI70";
            this.lbI70.Size = new System.Drawing.Size(100, 17);
            this.lbI70.TabIndex = 284;
            this.lbI70.Text = "Number 9 small:";
            // 
            // picO56
            // 
            this.picO56.Image = ((System.Drawing.Image)(resources.GetObject("picO56.Image")));
            this.picO56.InitialImage = null;
            this.picO56.Location = new System.Drawing.Point(604, 153);
            this.picO56.Name = "picO56";
            this.picO56.Size = new System.Drawing.Size(16, 32);
            this.picO56.TabIndex = 265;
            this.picO56.TabStop = false;
            this.picO56.Tag = "55";
            this.picO56.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI65
            // 
            this.lbI65.AutoSize = true;
            this.lbI65.Location = new System.Drawing.Point(648, 228);
            this.lbI65.Name = "lbI65";
            this.lbI65.Size = new System.Drawing.Size(100, 17);
            this.lbI65.TabIndex = 274;
            this.lbI65.Text = "Number 4 small:";
            // 
            // picO64
            // 
            this.picO64.Image = ((System.Drawing.Image)(resources.GetObject("picO64.Image")));
            this.picO64.InitialImage = null;
            this.picO64.Location = new System.Drawing.Point(754, 230);
            this.picO64.Name = "picO64";
            this.picO64.Size = new System.Drawing.Size(7, 16);
            this.picO64.TabIndex = 286;
            this.picO64.TabStop = false;
            this.picO64.Tag = "64";
            this.picO64.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI58
            // 
            this.lbI58.AutoSize = true;
            this.lbI58.Location = new System.Drawing.Point(648, 161);
            this.lbI58.Name = "lbI58";
            this.lbI58.Size = new System.Drawing.Size(100, 17);
            this.lbI58.TabIndex = 264;
            this.lbI58.Text = "Number 9 large:";
            // 
            // picO46
            // 
            this.picO46.Image = ((System.Drawing.Image)(resources.GetObject("picO46.Image")));
            this.picO46.InitialImage = null;
            this.picO46.Location = new System.Drawing.Point(164, 95);
            this.picO46.Name = "picO46";
            this.picO46.Size = new System.Drawing.Size(64, 16);
            this.picO46.TabIndex = 245;
            this.picO46.TabStop = false;
            this.picO46.Tag = "45";
            this.picO46.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO52
            // 
            this.picO52.Image = ((System.Drawing.Image)(resources.GetObject("picO52.Image")));
            this.picO52.InitialImage = null;
            this.picO52.Location = new System.Drawing.Point(755, 116);
            this.picO52.Name = "picO52";
            this.picO52.Size = new System.Drawing.Size(16, 32);
            this.picO52.TabIndex = 266;
            this.picO52.TabStop = false;
            this.picO52.Tag = "51";
            this.picO52.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO45
            // 
            this.picO45.Image = ((System.Drawing.Image)(resources.GetObject("picO45.Image")));
            this.picO45.InitialImage = null;
            this.picO45.Location = new System.Drawing.Point(772, 71);
            this.picO45.Name = "picO45";
            this.picO45.Size = new System.Drawing.Size(19, 16);
            this.picO45.TabIndex = 243;
            this.picO45.TabStop = false;
            this.picO45.Tag = "44";
            this.picO45.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO36
            // 
            this.picO36.Image = ((System.Drawing.Image)(resources.GetObject("picO36.Image")));
            this.picO36.InitialImage = null;
            this.picO36.Location = new System.Drawing.Point(383, 3);
            this.picO36.Name = "picO36";
            this.picO36.Size = new System.Drawing.Size(128, 32);
            this.picO36.TabIndex = 225;
            this.picO36.TabStop = false;
            this.picO36.Tag = "35";
            this.picO36.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI36
            // 
            this.lbI36.AutoSize = true;
            this.lbI36.Location = new System.Drawing.Point(270, 9);
            this.lbI36.Name = "lbI36";
            this.lbI36.Size = new System.Drawing.Size(84, 17);
            this.lbI36.TabIndex = 224;
            this.lbI36.Text = "AC button on:";
            // 
            // lbI47
            // 
            this.lbI47.AutoSize = true;
            this.lbI47.Location = new System.Drawing.Point(5, 90);
            this.lbI47.Name = "lbI47";
            this.lbI47.Size = new System.Drawing.Size(124, 17);
            this.lbI47.TabIndex = 244;
            this.lbI47.Text = "Left button percent :";
            // 
            // lbI37
            // 
            this.lbI37.AutoSize = true;
            this.lbI37.Location = new System.Drawing.Point(5, 39);
            this.lbI37.Name = "lbI37";
            this.lbI37.Size = new System.Drawing.Size(106, 17);
            this.lbI37.TabIndex = 226;
            this.lbI37.Text = "Wind speed auto:";
            // 
            // picO73
            // 
            this.picO73.Image = ((System.Drawing.Image)(resources.GetObject("picO73.Image")));
            this.picO73.InitialImage = null;
            this.picO73.Location = new System.Drawing.Point(380, 303);
            this.picO73.Name = "picO73";
            this.picO73.Size = new System.Drawing.Size(128, 64);
            this.picO73.TabIndex = 299;
            this.picO73.TabStop = false;
            this.picO73.Tag = "72";
            this.picO73.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI57
            // 
            this.lbI57.AutoSize = true;
            this.lbI57.Location = new System.Drawing.Point(490, 161);
            this.lbI57.Name = "lbI57";
            this.lbI57.Size = new System.Drawing.Size(100, 17);
            this.lbI57.TabIndex = 263;
            this.lbI57.Text = "Number 8 large:";
            // 
            // lbI48
            // 
            this.lbI48.AutoSize = true;
            this.lbI48.Location = new System.Drawing.Point(270, 96);
            this.lbI48.Name = "lbI48";
            this.lbI48.Size = new System.Drawing.Size(132, 17);
            this.lbI48.TabIndex = 246;
            this.lbI48.Text = "Right button percent :";
            // 
            // picO35
            // 
            this.picO35.Image = ((System.Drawing.Image)(resources.GetObject("picO35.Image")));
            this.picO35.InitialImage = null;
            this.picO35.Location = new System.Drawing.Point(124, 3);
            this.picO35.Name = "picO35";
            this.picO35.Size = new System.Drawing.Size(128, 32);
            this.picO35.TabIndex = 223;
            this.picO35.TabStop = false;
            this.picO35.Tag = "34";
            this.picO35.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO37
            // 
            this.picO37.Image = ((System.Drawing.Image)(resources.GetObject("picO37.Image")));
            this.picO37.InitialImage = null;
            this.picO37.Location = new System.Drawing.Point(124, 42);
            this.picO37.Name = "picO37";
            this.picO37.Size = new System.Drawing.Size(19, 16);
            this.picO37.TabIndex = 227;
            this.picO37.TabStop = false;
            this.picO37.Tag = "36";
            this.picO37.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO55
            // 
            this.picO55.Image = ((System.Drawing.Image)(resources.GetObject("picO55.Image")));
            this.picO55.InitialImage = null;
            this.picO55.Location = new System.Drawing.Point(442, 154);
            this.picO55.Name = "picO55";
            this.picO55.Size = new System.Drawing.Size(16, 32);
            this.picO55.TabIndex = 262;
            this.picO55.TabStop = false;
            this.picO55.Tag = "54";
            this.picO55.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI74
            // 
            this.lbI74.AutoSize = true;
            this.lbI74.Location = new System.Drawing.Point(275, 326);
            this.lbI74.Name = "lbI74";
            this.lbI74.Size = new System.Drawing.Size(89, 17);
            this.lbI74.TabIndex = 298;
            this.lbI74.Text = "Monitor page:";
            // 
            // lbI61
            // 
            this.lbI61.AutoSize = true;
            this.lbI61.Location = new System.Drawing.Point(6, 229);
            this.lbI61.Name = "lbI61";
            this.lbI61.Size = new System.Drawing.Size(100, 17);
            this.lbI61.TabIndex = 268;
            this.lbI61.Text = "Number 0 small:";
            // 
            // picO47
            // 
            this.picO47.Image = ((System.Drawing.Image)(resources.GetObject("picO47.Image")));
            this.picO47.InitialImage = null;
            this.picO47.Location = new System.Drawing.Point(408, 95);
            this.picO47.Name = "picO47";
            this.picO47.Size = new System.Drawing.Size(64, 16);
            this.picO47.TabIndex = 247;
            this.picO47.TabStop = false;
            this.picO47.Tag = "46";
            this.picO47.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI38
            // 
            this.lbI38.AutoSize = true;
            this.lbI38.Location = new System.Drawing.Point(161, 39);
            this.lbI38.Name = "lbI38";
            this.lbI38.Size = new System.Drawing.Size(104, 17);
            this.lbI38.TabIndex = 228;
            this.lbI38.Text = "Wind speed high:";
            // 
            // picO72
            // 
            this.picO72.Image = ((System.Drawing.Image)(resources.GetObject("picO72.Image")));
            this.picO72.InitialImage = null;
            this.picO72.Location = new System.Drawing.Point(122, 303);
            this.picO72.Name = "picO72";
            this.picO72.Size = new System.Drawing.Size(128, 64);
            this.picO72.TabIndex = 297;
            this.picO72.TabStop = false;
            this.picO72.Tag = "59";
            this.picO72.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO60
            // 
            this.picO60.Image = ((System.Drawing.Image)(resources.GetObject("picO60.Image")));
            this.picO60.InitialImage = null;
            this.picO60.Location = new System.Drawing.Point(125, 232);
            this.picO60.Name = "picO60";
            this.picO60.Size = new System.Drawing.Size(7, 16);
            this.picO60.TabIndex = 269;
            this.picO60.TabStop = false;
            this.picO60.Tag = "60";
            this.picO60.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI49
            // 
            this.lbI49.AutoSize = true;
            this.lbI49.Location = new System.Drawing.Point(6, 124);
            this.lbI49.Name = "lbI49";
            this.lbI49.Size = new System.Drawing.Size(100, 17);
            this.lbI49.TabIndex = 248;
            this.lbI49.Text = "Number 0 large:";
            // 
            // lbI56
            // 
            this.lbI56.AutoSize = true;
            this.lbI56.Location = new System.Drawing.Point(329, 161);
            this.lbI56.Name = "lbI56";
            this.lbI56.Size = new System.Drawing.Size(100, 17);
            this.lbI56.TabIndex = 261;
            this.lbI56.Text = "Number 7 large:";
            // 
            // lbI73
            // 
            this.lbI73.AutoSize = true;
            this.lbI73.Location = new System.Drawing.Point(6, 326);
            this.lbI73.Name = "lbI73";
            this.lbI73.Size = new System.Drawing.Size(88, 17);
            this.lbI73.TabIndex = 296;
            this.lbI73.Text = "Standby page:";
            // 
            // lbI62
            // 
            this.lbI62.AutoSize = true;
            this.lbI62.Location = new System.Drawing.Point(161, 228);
            this.lbI62.Name = "lbI62";
            this.lbI62.Size = new System.Drawing.Size(100, 17);
            this.lbI62.TabIndex = 270;
            this.lbI62.Text = "Number 1 small:";
            // 
            // picO44
            // 
            this.picO44.Image = ((System.Drawing.Image)(resources.GetObject("picO44.Image")));
            this.picO44.InitialImage = null;
            this.picO44.Location = new System.Drawing.Point(652, 71);
            this.picO44.Name = "picO44";
            this.picO44.Size = new System.Drawing.Size(19, 16);
            this.picO44.TabIndex = 241;
            this.picO44.TabStop = false;
            this.picO44.Tag = "43";
            this.picO44.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO38
            // 
            this.picO38.Image = ((System.Drawing.Image)(resources.GetObject("picO38.Image")));
            this.picO38.InitialImage = null;
            this.picO38.Location = new System.Drawing.Point(275, 42);
            this.picO38.Name = "picO38";
            this.picO38.Size = new System.Drawing.Size(19, 16);
            this.picO38.TabIndex = 229;
            this.picO38.TabStop = false;
            this.picO38.Tag = "37";
            this.picO38.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO71
            // 
            this.picO71.Image = ((System.Drawing.Image)(resources.GetObject("picO71.Image")));
            this.picO71.InitialImage = null;
            this.picO71.Location = new System.Drawing.Point(273, 281);
            this.picO71.Name = "picO71";
            this.picO71.Size = new System.Drawing.Size(7, 16);
            this.picO71.TabIndex = 295;
            this.picO71.TabStop = false;
            this.picO71.Tag = "71";
            this.picO71.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO61
            // 
            this.picO61.Image = ((System.Drawing.Image)(resources.GetObject("picO61.Image")));
            this.picO61.InitialImage = null;
            this.picO61.Location = new System.Drawing.Point(273, 232);
            this.picO61.Name = "picO61";
            this.picO61.Size = new System.Drawing.Size(7, 16);
            this.picO61.TabIndex = 271;
            this.picO61.TabStop = false;
            this.picO61.Tag = "61";
            this.picO61.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO48
            // 
            this.picO48.Image = ((System.Drawing.Image)(resources.GetObject("picO48.Image")));
            this.picO48.InitialImage = null;
            this.picO48.Location = new System.Drawing.Point(124, 116);
            this.picO48.Name = "picO48";
            this.picO48.Size = new System.Drawing.Size(16, 32);
            this.picO48.TabIndex = 249;
            this.picO48.TabStop = false;
            this.picO48.Tag = "47";
            this.picO48.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO54
            // 
            this.picO54.Image = ((System.Drawing.Image)(resources.GetObject("picO54.Image")));
            this.picO54.InitialImage = null;
            this.picO54.Location = new System.Drawing.Point(274, 153);
            this.picO54.Name = "picO54";
            this.picO54.Size = new System.Drawing.Size(16, 32);
            this.picO54.TabIndex = 260;
            this.picO54.TabStop = false;
            this.picO54.Tag = "53";
            this.picO54.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI72
            // 
            this.lbI72.AutoSize = true;
            this.lbI72.Location = new System.Drawing.Point(161, 281);
            this.lbI72.Name = "lbI72";
            this.lbI72.Size = new System.Drawing.Size(75, 17);
            this.lbI72.TabIndex = 294;
            this.lbI72.Text = "Blank small:";
            // 
            // lbI63
            // 
            this.lbI63.AutoSize = true;
            this.lbI63.Location = new System.Drawing.Point(329, 228);
            this.lbI63.Name = "lbI63";
            this.lbI63.Size = new System.Drawing.Size(100, 17);
            this.lbI63.TabIndex = 272;
            this.lbI63.Text = "Number 2 small:";
            // 
            // lbI45
            // 
            this.lbI45.AutoSize = true;
            this.lbI45.Location = new System.Drawing.Point(549, 70);
            this.lbI45.Name = "lbI45";
            this.lbI45.Size = new System.Drawing.Size(74, 17);
            this.lbI45.TabIndex = 240;
            this.lbI45.Text = "Mode auto:";
            // 
            // lbI39
            // 
            this.lbI39.AutoSize = true;
            this.lbI39.Location = new System.Drawing.Point(329, 42);
            this.lbI39.Name = "lbI39";
            this.lbI39.Size = new System.Drawing.Size(129, 17);
            this.lbI39.TabIndex = 230;
            this.lbI39.Text = "Wind speed medium :";
            // 
            // picO70
            // 
            this.picO70.Image = ((System.Drawing.Image)(resources.GetObject("picO70.Image")));
            this.picO70.InitialImage = null;
            this.picO70.Location = new System.Drawing.Point(124, 281);
            this.picO70.Name = "picO70";
            this.picO70.Size = new System.Drawing.Size(7, 16);
            this.picO70.TabIndex = 293;
            this.picO70.TabStop = false;
            this.picO70.Tag = "70";
            this.picO70.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI64
            // 
            this.lbI64.AutoSize = true;
            this.lbI64.Location = new System.Drawing.Point(489, 229);
            this.lbI64.Name = "lbI64";
            this.lbI64.Size = new System.Drawing.Size(100, 17);
            this.lbI64.TabIndex = 273;
            this.lbI64.Text = "Number 3 small:";
            // 
            // lbI50
            // 
            this.lbI50.AutoSize = true;
            this.lbI50.Location = new System.Drawing.Point(161, 131);
            this.lbI50.Name = "lbI50";
            this.lbI50.Size = new System.Drawing.Size(100, 17);
            this.lbI50.TabIndex = 250;
            this.lbI50.Text = "Number 1 large:";
            // 
            // lbI55
            // 
            this.lbI55.AutoSize = true;
            this.lbI55.Location = new System.Drawing.Point(161, 161);
            this.lbI55.Name = "lbI55";
            this.lbI55.Size = new System.Drawing.Size(100, 17);
            this.lbI55.TabIndex = 259;
            this.lbI55.Text = "Number 6 large:";
            // 
            // lbI71
            // 
            this.lbI71.AutoSize = true;
            this.lbI71.Location = new System.Drawing.Point(7, 285);
            this.lbI71.Name = "lbI71";
            this.lbI71.Size = new System.Drawing.Size(78, 17);
            this.lbI71.TabIndex = 292;
            this.lbI71.Text = "Minus small:";
            // 
            // picO39
            // 
            this.picO39.Image = ((System.Drawing.Image)(resources.GetObject("picO39.Image")));
            this.picO39.InitialImage = null;
            this.picO39.Location = new System.Drawing.Point(493, 43);
            this.picO39.Name = "picO39";
            this.picO39.Size = new System.Drawing.Size(19, 16);
            this.picO39.TabIndex = 231;
            this.picO39.TabStop = false;
            this.picO39.Tag = "38";
            this.picO39.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO43
            // 
            this.picO43.Image = ((System.Drawing.Image)(resources.GetObject("picO43.Image")));
            this.picO43.InitialImage = null;
            this.picO43.Location = new System.Drawing.Point(492, 71);
            this.picO43.Name = "picO43";
            this.picO43.Size = new System.Drawing.Size(19, 16);
            this.picO43.TabIndex = 239;
            this.picO43.TabStop = false;
            this.picO43.Tag = "42";
            this.picO43.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO62
            // 
            this.picO62.Image = ((System.Drawing.Image)(resources.GetObject("picO62.Image")));
            this.picO62.InitialImage = null;
            this.picO62.Location = new System.Drawing.Point(442, 232);
            this.picO62.Name = "picO62";
            this.picO62.Size = new System.Drawing.Size(7, 16);
            this.picO62.TabIndex = 275;
            this.picO62.TabStop = false;
            this.picO62.Tag = "62";
            this.picO62.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO59
            // 
            this.picO59.Image = ((System.Drawing.Image)(resources.GetObject("picO59.Image")));
            this.picO59.InitialImage = null;
            this.picO59.Location = new System.Drawing.Point(273, 191);
            this.picO59.Name = "picO59";
            this.picO59.Size = new System.Drawing.Size(16, 32);
            this.picO59.TabIndex = 291;
            this.picO59.TabStop = false;
            this.picO59.Tag = "58";
            this.picO59.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO53
            // 
            this.picO53.Image = ((System.Drawing.Image)(resources.GetObject("picO53.Image")));
            this.picO53.InitialImage = null;
            this.picO53.Location = new System.Drawing.Point(125, 153);
            this.picO53.Name = "picO53";
            this.picO53.Size = new System.Drawing.Size(16, 32);
            this.picO53.TabIndex = 258;
            this.picO53.TabStop = false;
            this.picO53.Tag = "52";
            this.picO53.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO49
            // 
            this.picO49.Image = ((System.Drawing.Image)(resources.GetObject("picO49.Image")));
            this.picO49.InitialImage = null;
            this.picO49.Location = new System.Drawing.Point(274, 116);
            this.picO49.Name = "picO49";
            this.picO49.Size = new System.Drawing.Size(16, 32);
            this.picO49.TabIndex = 251;
            this.picO49.TabStop = false;
            this.picO49.Tag = "48";
            this.picO49.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO63
            // 
            this.picO63.Image = ((System.Drawing.Image)(resources.GetObject("picO63.Image")));
            this.picO63.InitialImage = null;
            this.picO63.Location = new System.Drawing.Point(604, 232);
            this.picO63.Name = "picO63";
            this.picO63.Size = new System.Drawing.Size(7, 16);
            this.picO63.TabIndex = 276;
            this.picO63.TabStop = false;
            this.picO63.Tag = "63";
            this.picO63.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI60
            // 
            this.lbI60.AutoSize = true;
            this.lbI60.Location = new System.Drawing.Point(161, 195);
            this.lbI60.Name = "lbI60";
            this.lbI60.Size = new System.Drawing.Size(75, 17);
            this.lbI60.TabIndex = 290;
            this.lbI60.Text = "Blank large:";
            // 
            // lbI40
            // 
            this.lbI40.AutoSize = true;
            this.lbI40.Location = new System.Drawing.Point(546, 42);
            this.lbI40.Name = "lbI40";
            this.lbI40.Size = new System.Drawing.Size(100, 17);
            this.lbI40.TabIndex = 232;
            this.lbI40.Text = "Wind speed low:";
            // 
            // lbI44
            // 
            this.lbI44.AutoSize = true;
            this.lbI44.Location = new System.Drawing.Point(329, 70);
            this.lbI44.Name = "lbI44";
            this.lbI44.Size = new System.Drawing.Size(75, 17);
            this.lbI44.TabIndex = 238;
            this.lbI44.Text = "Mode wind:";
            // 
            // lbI66
            // 
            this.lbI66.AutoSize = true;
            this.lbI66.Location = new System.Drawing.Point(6, 258);
            this.lbI66.Name = "lbI66";
            this.lbI66.Size = new System.Drawing.Size(100, 17);
            this.lbI66.TabIndex = 277;
            this.lbI66.Text = "Number 5 small:";
            // 
            // picO58
            // 
            this.picO58.Image = ((System.Drawing.Image)(resources.GetObject("picO58.Image")));
            this.picO58.InitialImage = null;
            this.picO58.Location = new System.Drawing.Point(125, 191);
            this.picO58.Name = "picO58";
            this.picO58.Size = new System.Drawing.Size(16, 32);
            this.picO58.TabIndex = 289;
            this.picO58.TabStop = false;
            this.picO58.Tag = "57";
            this.picO58.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI54
            // 
            this.lbI54.AutoSize = true;
            this.lbI54.Location = new System.Drawing.Point(6, 161);
            this.lbI54.Name = "lbI54";
            this.lbI54.Size = new System.Drawing.Size(100, 17);
            this.lbI54.TabIndex = 257;
            this.lbI54.Text = "Number 5 large:";
            // 
            // lbI51
            // 
            this.lbI51.AutoSize = true;
            this.lbI51.Location = new System.Drawing.Point(329, 124);
            this.lbI51.Name = "lbI51";
            this.lbI51.Size = new System.Drawing.Size(100, 17);
            this.lbI51.TabIndex = 252;
            this.lbI51.Text = "Number 2 large:";
            // 
            // picO65
            // 
            this.picO65.Image = ((System.Drawing.Image)(resources.GetObject("picO65.Image")));
            this.picO65.InitialImage = null;
            this.picO65.Location = new System.Drawing.Point(124, 259);
            this.picO65.Name = "picO65";
            this.picO65.Size = new System.Drawing.Size(7, 16);
            this.picO65.TabIndex = 278;
            this.picO65.TabStop = false;
            this.picO65.Tag = "65";
            this.picO65.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI59
            // 
            this.lbI59.AutoSize = true;
            this.lbI59.Location = new System.Drawing.Point(6, 195);
            this.lbI59.Name = "lbI59";
            this.lbI59.Size = new System.Drawing.Size(78, 17);
            this.lbI59.TabIndex = 288;
            this.lbI59.Text = "Minus large:";
            // 
            // picO40
            // 
            this.picO40.Image = ((System.Drawing.Image)(resources.GetObject("picO40.Image")));
            this.picO40.InitialImage = null;
            this.picO40.Location = new System.Drawing.Point(652, 43);
            this.picO40.Name = "picO40";
            this.picO40.Size = new System.Drawing.Size(19, 16);
            this.picO40.TabIndex = 233;
            this.picO40.TabStop = false;
            this.picO40.Tag = "39";
            this.picO40.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO42
            // 
            this.picO42.Image = ((System.Drawing.Image)(resources.GetObject("picO42.Image")));
            this.picO42.InitialImage = null;
            this.picO42.Location = new System.Drawing.Point(278, 71);
            this.picO42.Name = "picO42";
            this.picO42.Size = new System.Drawing.Size(19, 16);
            this.picO42.TabIndex = 237;
            this.picO42.TabStop = false;
            this.picO42.Tag = "41";
            this.picO42.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI67
            // 
            this.lbI67.AutoSize = true;
            this.lbI67.Location = new System.Drawing.Point(161, 258);
            this.lbI67.Name = "lbI67";
            this.lbI67.Size = new System.Drawing.Size(100, 17);
            this.lbI67.TabIndex = 279;
            this.lbI67.Text = "Number 6 small:";
            // 
            // picO68
            // 
            this.picO68.Image = ((System.Drawing.Image)(resources.GetObject("picO68.Image")));
            this.picO68.InitialImage = null;
            this.picO68.Location = new System.Drawing.Point(604, 258);
            this.picO68.Name = "picO68";
            this.picO68.Size = new System.Drawing.Size(7, 16);
            this.picO68.TabIndex = 285;
            this.picO68.TabStop = false;
            this.picO68.Tag = "68";
            this.picO68.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO51
            // 
            this.picO51.Image = ((System.Drawing.Image)(resources.GetObject("picO51.Image")));
            this.picO51.InitialImage = null;
            this.picO51.Location = new System.Drawing.Point(604, 116);
            this.picO51.Name = "picO51";
            this.picO51.Size = new System.Drawing.Size(16, 32);
            this.picO51.TabIndex = 256;
            this.picO51.TabStop = false;
            this.picO51.Tag = "50";
            this.picO51.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI52
            // 
            this.lbI52.AutoSize = true;
            this.lbI52.Location = new System.Drawing.Point(489, 124);
            this.lbI52.Name = "lbI52";
            this.lbI52.Size = new System.Drawing.Size(100, 17);
            this.lbI52.TabIndex = 253;
            this.lbI52.Text = "Number 3 large:";
            // 
            // picO66
            // 
            this.picO66.Image = ((System.Drawing.Image)(resources.GetObject("picO66.Image")));
            this.picO66.InitialImage = null;
            this.picO66.Location = new System.Drawing.Point(273, 258);
            this.picO66.Name = "picO66";
            this.picO66.Size = new System.Drawing.Size(7, 16);
            this.picO66.TabIndex = 280;
            this.picO66.TabStop = false;
            this.picO66.Tag = "66";
            this.picO66.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI42
            // 
            this.lbI42.AutoSize = true;
            this.lbI42.Location = new System.Drawing.Point(161, 70);
            this.lbI42.Name = "lbI42";
            this.lbI42.Size = new System.Drawing.Size(74, 17);
            this.lbI42.TabIndex = 236;
            this.lbI42.Text = "Mode heat:";
            // 
            // lbI41
            // 
            this.lbI41.AutoSize = true;
            this.lbI41.Location = new System.Drawing.Point(6, 70);
            this.lbI41.Name = "lbI41";
            this.lbI41.Size = new System.Drawing.Size(71, 17);
            this.lbI41.TabIndex = 234;
            this.lbI41.Text = "Mode cool:";
            // 
            // lbI69
            // 
            this.lbI69.AutoSize = true;
            this.lbI69.Location = new System.Drawing.Point(490, 258);
            this.lbI69.Name = "lbI69";
            this.lbI69.Size = new System.Drawing.Size(100, 17);
            this.lbI69.TabIndex = 283;
            this.lbI69.Text = "Number 8 small:";
            // 
            // lbI68
            // 
            this.lbI68.AutoSize = true;
            this.lbI68.Location = new System.Drawing.Point(329, 257);
            this.lbI68.Name = "lbI68";
            this.lbI68.Size = new System.Drawing.Size(100, 17);
            this.lbI68.TabIndex = 281;
            this.lbI68.Text = "Number 7 small:";
            // 
            // picO41
            // 
            this.picO41.Image = ((System.Drawing.Image)(resources.GetObject("picO41.Image")));
            this.picO41.InitialImage = null;
            this.picO41.Location = new System.Drawing.Point(124, 71);
            this.picO41.Name = "picO41";
            this.picO41.Size = new System.Drawing.Size(19, 16);
            this.picO41.TabIndex = 235;
            this.picO41.TabStop = false;
            this.picO41.Tag = "40";
            this.picO41.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO50
            // 
            this.picO50.Image = ((System.Drawing.Image)(resources.GetObject("picO50.Image")));
            this.picO50.InitialImage = null;
            this.picO50.Location = new System.Drawing.Point(442, 116);
            this.picO50.Name = "picO50";
            this.picO50.Size = new System.Drawing.Size(16, 32);
            this.picO50.TabIndex = 255;
            this.picO50.TabStop = false;
            this.picO50.Tag = "49";
            this.picO50.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO67
            // 
            this.picO67.Image = ((System.Drawing.Image)(resources.GetObject("picO67.Image")));
            this.picO67.InitialImage = null;
            this.picO67.Location = new System.Drawing.Point(442, 258);
            this.picO67.Name = "picO67";
            this.picO67.Size = new System.Drawing.Size(7, 16);
            this.picO67.TabIndex = 282;
            this.picO67.TabStop = false;
            this.picO67.Tag = "67";
            this.picO67.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // pnlAC2
            // 
            this.pnlAC2.AutoScroll = true;
            this.pnlAC2.Controls.Add(this.picO95);
            this.pnlAC2.Controls.Add(this.lbl83);
            this.pnlAC2.Controls.Add(this.picO94);
            this.pnlAC2.Controls.Add(this.picO93);
            this.pnlAC2.Controls.Add(this.lbl82);
            this.pnlAC2.Controls.Add(this.lbl81);
            this.pnlAC2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAC2.Location = new System.Drawing.Point(0, 156);
            this.pnlAC2.Name = "pnlAC2";
            this.pnlAC2.Size = new System.Drawing.Size(888, 38);
            this.pnlAC2.TabIndex = 12;
            this.pnlAC2.Visible = false;
            // 
            // picO95
            // 
            this.picO95.Image = ((System.Drawing.Image)(resources.GetObject("picO95.Image")));
            this.picO95.InitialImage = null;
            this.picO95.Location = new System.Drawing.Point(683, 3);
            this.picO95.Name = "picO95";
            this.picO95.Size = new System.Drawing.Size(128, 32);
            this.picO95.TabIndex = 227;
            this.picO95.TabStop = false;
            this.picO95.Tag = "93";
            this.picO95.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbl83
            // 
            this.lbl83.AutoSize = true;
            this.lbl83.Location = new System.Drawing.Point(548, 9);
            this.lbl83.Name = "lbl83";
            this.lbl83.Size = new System.Drawing.Size(113, 17);
            this.lbl83.TabIndex = 226;
            this.lbl83.Text = "AC2 on fahrenheit:";
            // 
            // picO94
            // 
            this.picO94.Image = ((System.Drawing.Image)(resources.GetObject("picO94.Image")));
            this.picO94.InitialImage = null;
            this.picO94.Location = new System.Drawing.Point(384, 3);
            this.picO94.Name = "picO94";
            this.picO94.Size = new System.Drawing.Size(128, 32);
            this.picO94.TabIndex = 225;
            this.picO94.TabStop = false;
            this.picO94.Tag = "92";
            this.picO94.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO93
            // 
            this.picO93.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picO93.Image = ((System.Drawing.Image)(resources.GetObject("picO93.Image")));
            this.picO93.InitialImage = null;
            this.picO93.Location = new System.Drawing.Point(125, 3);
            this.picO93.Name = "picO93";
            this.picO93.Size = new System.Drawing.Size(128, 32);
            this.picO93.TabIndex = 224;
            this.picO93.TabStop = false;
            this.picO93.Tag = "91";
            this.picO93.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbl82
            // 
            this.lbl82.AutoSize = true;
            this.lbl82.Location = new System.Drawing.Point(271, 9);
            this.lbl82.Name = "lbl82";
            this.lbl82.Size = new System.Drawing.Size(90, 17);
            this.lbl82.TabIndex = 223;
            this.lbl82.Text = "AC2 on celsius:";
            // 
            // lbl81
            // 
            this.lbl81.AutoSize = true;
            this.lbl81.Location = new System.Drawing.Point(6, 9);
            this.lbl81.Name = "lbl81";
            this.lbl81.Size = new System.Drawing.Size(96, 17);
            this.lbl81.TabIndex = 222;
            this.lbl81.Text = "AC2 off remark:";
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.lbI16);
            this.panel19.Controls.Add(this.picO27);
            this.panel19.Controls.Add(this.picO34);
            this.panel19.Controls.Add(this.lbI34);
            this.panel19.Controls.Add(this.picO16);
            this.panel19.Controls.Add(this.picO33);
            this.panel19.Controls.Add(this.picO32);
            this.panel19.Controls.Add(this.lbI17);
            this.panel19.Controls.Add(this.lbI33);
            this.panel19.Controls.Add(this.picO17);
            this.panel19.Controls.Add(this.lbI32);
            this.panel19.Controls.Add(this.lbI18);
            this.panel19.Controls.Add(this.lbI31);
            this.panel19.Controls.Add(this.picO31);
            this.panel19.Controls.Add(this.picO30);
            this.panel19.Controls.Add(this.lbI30);
            this.panel19.Controls.Add(this.picO29);
            this.panel19.Controls.Add(this.lbI29);
            this.panel19.Controls.Add(this.picO18);
            this.panel19.Controls.Add(this.picO28);
            this.panel19.Controls.Add(this.lbI28);
            this.panel19.Controls.Add(this.lbI19);
            this.panel19.Controls.Add(this.lbI27);
            this.panel19.Controls.Add(this.picO26);
            this.panel19.Controls.Add(this.picO19);
            this.panel19.Controls.Add(this.lbI26);
            this.panel19.Controls.Add(this.picO25);
            this.panel19.Controls.Add(this.lbI20);
            this.panel19.Controls.Add(this.lbI25);
            this.panel19.Controls.Add(this.picO24);
            this.panel19.Controls.Add(this.picO20);
            this.panel19.Controls.Add(this.lbI24);
            this.panel19.Controls.Add(this.picO23);
            this.panel19.Controls.Add(this.lbI21);
            this.panel19.Controls.Add(this.lbI23);
            this.panel19.Controls.Add(this.picO22);
            this.panel19.Controls.Add(this.picO21);
            this.panel19.Controls.Add(this.lbI22);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel19.Location = new System.Drawing.Point(0, 0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(888, 156);
            this.panel19.TabIndex = 300;
            // 
            // lbI16
            // 
            this.lbI16.AutoSize = true;
            this.lbI16.Location = new System.Drawing.Point(5, 8);
            this.lbI16.Name = "lbI16";
            this.lbI16.Size = new System.Drawing.Size(119, 17);
            this.lbI16.TabIndex = 167;
            this.lbI16.Text = "Dimming up level 0:";
        }
    }
}
