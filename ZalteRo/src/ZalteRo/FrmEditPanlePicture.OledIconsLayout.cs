/*
 * Lays out OLED icon pictures with their labels in four top-docked panels, then builds the
 * picture-upload tab's text and colour controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Newtonsoft.Json;

namespace ZalteRo
{
    public partial class FrmEditPanlePicture : Form
    {
        /// <summary>
        /// Every icon picture gets a numeric Tag and the same double-click handler.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditPanlePicture));
            this.picO27.Image = ((System.Drawing.Image)(resources.GetObject("picO27.Image")));
            this.picO27.InitialImage = null;
            this.picO27.Location = new System.Drawing.Point(790, 65);
            this.picO27.Name = "picO27";
            this.picO27.Size = new System.Drawing.Size(54, 16);
            this.picO27.TabIndex = 207;
            this.picO27.TabStop = false;
            this.picO27.Tag = "26";
            this.picO27.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO34
            // 
            this.picO34.Image = ((System.Drawing.Image)(resources.GetObject("picO34.Image")));
            this.picO34.InitialImage = null;
            this.picO34.Location = new System.Drawing.Point(684, 118);
            this.picO34.Name = "picO34";
            this.picO34.Size = new System.Drawing.Size(128, 32);
            this.picO34.TabIndex = 221;
            this.picO34.TabStop = false;
            this.picO34.Tag = "33";
            this.picO34.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI34
            // 
            this.lbI34.AutoSize = true;
            this.lbI34.Location = new System.Drawing.Point(549, 124);
            this.lbI34.Name = "lbI34";
            this.lbI34.Size = new System.Drawing.Size(106, 17);
            this.lbI34.TabIndex = 220;
            this.lbI34.Text = "AC on fahrenheit:";
            // 
            // picO16
            // 
            this.picO16.Image = ((System.Drawing.Image)(resources.GetObject("picO16.Image")));
            this.picO16.InitialImage = null;
            this.picO16.Location = new System.Drawing.Point(148, 11);
            this.picO16.Name = "picO16";
            this.picO16.Size = new System.Drawing.Size(54, 16);
            this.picO16.TabIndex = 168;
            this.picO16.TabStop = false;
            this.picO16.Tag = "15";
            this.picO16.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO33
            // 
            this.picO33.Image = ((System.Drawing.Image)(resources.GetObject("picO33.Image")));
            this.picO33.InitialImage = null;
            this.picO33.Location = new System.Drawing.Point(385, 118);
            this.picO33.Name = "picO33";
            this.picO33.Size = new System.Drawing.Size(128, 32);
            this.picO33.TabIndex = 219;
            this.picO33.TabStop = false;
            this.picO33.Tag = "32";
            this.picO33.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO32
            // 
            this.picO32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picO32.Image = ((System.Drawing.Image)(resources.GetObject("picO32.Image")));
            this.picO32.InitialImage = null;
            this.picO32.Location = new System.Drawing.Point(126, 118);
            this.picO32.Name = "picO32";
            this.picO32.Size = new System.Drawing.Size(128, 32);
            this.picO32.TabIndex = 218;
            this.picO32.TabStop = false;
            this.picO32.Tag = "31";
            this.picO32.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI17
            // 
            this.lbI17.AutoSize = true;
            this.lbI17.Location = new System.Drawing.Point(227, 8);
            this.lbI17.Name = "lbI17";
            this.lbI17.Size = new System.Drawing.Size(119, 17);
            this.lbI17.TabIndex = 169;
            this.lbI17.Text = "Dimming up level 1:";
            // 
            // lbI33
            // 
            this.lbI33.AutoSize = true;
            this.lbI33.Location = new System.Drawing.Point(272, 124);
            this.lbI33.Name = "lbI33";
            this.lbI33.Size = new System.Drawing.Size(83, 17);
            this.lbI33.TabIndex = 217;
            this.lbI33.Text = "AC on celsius:";
            // 
            // picO17
            // 
            this.picO17.Image = ((System.Drawing.Image)(resources.GetObject("picO17.Image")));
            this.picO17.InitialImage = null;
            this.picO17.Location = new System.Drawing.Point(369, 11);
            this.picO17.Name = "picO17";
            this.picO17.Size = new System.Drawing.Size(54, 16);
            this.picO17.TabIndex = 170;
            this.picO17.TabStop = false;
            this.picO17.Tag = "16";
            this.picO17.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI32
            // 
            this.lbI32.AutoSize = true;
            this.lbI32.Location = new System.Drawing.Point(7, 124);
            this.lbI32.Name = "lbI32";
            this.lbI32.Size = new System.Drawing.Size(89, 17);
            this.lbI32.TabIndex = 216;
            this.lbI32.Text = "AC off remark:";
            // 
            // lbI18
            // 
            this.lbI18.AutoSize = true;
            this.lbI18.Location = new System.Drawing.Point(433, 8);
            this.lbI18.Name = "lbI18";
            this.lbI18.Size = new System.Drawing.Size(119, 17);
            this.lbI18.TabIndex = 171;
            this.lbI18.Text = "Dimming up level 2:";
            // 
            // lbI31
            // 
            this.lbI31.AutoSize = true;
            this.lbI31.Location = new System.Drawing.Point(648, 92);
            this.lbI31.Name = "lbI31";
            this.lbI31.Size = new System.Drawing.Size(136, 17);
            this.lbI31.TabIndex = 214;
            this.lbI31.Text = "Dimming down level 7:";
            // 
            // picO31
            // 
            this.picO31.Image = ((System.Drawing.Image)(resources.GetObject("picO31.Image")));
            this.picO31.InitialImage = null;
            this.picO31.Location = new System.Drawing.Point(790, 91);
            this.picO31.Name = "picO31";
            this.picO31.Size = new System.Drawing.Size(54, 16);
            this.picO31.TabIndex = 215;
            this.picO31.TabStop = false;
            this.picO31.Tag = "30";
            this.picO31.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO30
            // 
            this.picO30.Image = ((System.Drawing.Image)(resources.GetObject("picO30.Image")));
            this.picO30.InitialImage = null;
            this.picO30.Location = new System.Drawing.Point(581, 92);
            this.picO30.Name = "picO30";
            this.picO30.Size = new System.Drawing.Size(54, 16);
            this.picO30.TabIndex = 213;
            this.picO30.TabStop = false;
            this.picO30.Tag = "29";
            this.picO30.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI30
            // 
            this.lbI30.AutoSize = true;
            this.lbI30.Location = new System.Drawing.Point(435, 92);
            this.lbI30.Name = "lbI30";
            this.lbI30.Size = new System.Drawing.Size(136, 17);
            this.lbI30.TabIndex = 212;
            this.lbI30.Text = "Dimming down level 6:";
            // 
            // picO29
            // 
            this.picO29.Image = ((System.Drawing.Image)(resources.GetObject("picO29.Image")));
            this.picO29.InitialImage = null;
            this.picO29.Location = new System.Drawing.Point(369, 92);
            this.picO29.Name = "picO29";
            this.picO29.Size = new System.Drawing.Size(54, 16);
            this.picO29.TabIndex = 211;
            this.picO29.TabStop = false;
            this.picO29.Tag = "28";
            this.picO29.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI29
            // 
            this.lbI29.AutoSize = true;
            this.lbI29.Location = new System.Drawing.Point(228, 92);
            this.lbI29.Name = "lbI29";
            this.lbI29.Size = new System.Drawing.Size(136, 17);
            this.lbI29.TabIndex = 210;
            this.lbI29.Text = "Dimming down level 5:";
            // 
            // picO18
            // 
            this.picO18.Image = ((System.Drawing.Image)(resources.GetObject("picO18.Image")));
            this.picO18.InitialImage = null;
            this.picO18.Location = new System.Drawing.Point(581, 11);
            this.picO18.Name = "picO18";
            this.picO18.Size = new System.Drawing.Size(54, 16);
            this.picO18.TabIndex = 172;
            this.picO18.TabStop = false;
            this.picO18.Tag = "17";
            this.picO18.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO28
            // 
            this.picO28.Image = ((System.Drawing.Image)(resources.GetObject("picO28.Image")));
            this.picO28.InitialImage = null;
            this.picO28.Location = new System.Drawing.Point(148, 92);
            this.picO28.Name = "picO28";
            this.picO28.Size = new System.Drawing.Size(54, 16);
            this.picO28.TabIndex = 209;
            this.picO28.TabStop = false;
            this.picO28.Tag = "27";
            this.picO28.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI28
            // 
            this.lbI28.AutoSize = true;
            this.lbI28.Location = new System.Drawing.Point(5, 92);
            this.lbI28.Name = "lbI28";
            this.lbI28.Size = new System.Drawing.Size(136, 17);
            this.lbI28.TabIndex = 208;
            this.lbI28.Text = "Dimming down level 4:";
            // 
            // lbI19
            // 
            this.lbI19.AutoSize = true;
            this.lbI19.Location = new System.Drawing.Point(647, 8);
            this.lbI19.Name = "lbI19";
            this.lbI19.Size = new System.Drawing.Size(119, 17);
            this.lbI19.TabIndex = 173;
            this.lbI19.Text = "Dimming up level 3:";
            // 
            // lbI27
            // 
            this.lbI27.AutoSize = true;
            this.lbI27.Location = new System.Drawing.Point(648, 66);
            this.lbI27.Name = "lbI27";
            this.lbI27.Size = new System.Drawing.Size(136, 17);
            this.lbI27.TabIndex = 206;
            this.lbI27.Text = "Dimming down level 3:";
            // 
            // picO26
            // 
            this.picO26.Image = ((System.Drawing.Image)(resources.GetObject("picO26.Image")));
            this.picO26.InitialImage = null;
            this.picO26.Location = new System.Drawing.Point(581, 66);
            this.picO26.Name = "picO26";
            this.picO26.Size = new System.Drawing.Size(54, 16);
            this.picO26.TabIndex = 205;
            this.picO26.TabStop = false;
            this.picO26.Tag = "25";
            this.picO26.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO19
            // 
            this.picO19.Image = ((System.Drawing.Image)(resources.GetObject("picO19.Image")));
            this.picO19.InitialImage = null;
            this.picO19.Location = new System.Drawing.Point(790, 10);
            this.picO19.Name = "picO19";
            this.picO19.Size = new System.Drawing.Size(54, 16);
            this.picO19.TabIndex = 174;
            this.picO19.TabStop = false;
            this.picO19.Tag = "18";
            this.picO19.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI26
            // 
            this.lbI26.AutoSize = true;
            this.lbI26.Location = new System.Drawing.Point(435, 63);
            this.lbI26.Name = "lbI26";
            this.lbI26.Size = new System.Drawing.Size(136, 17);
            this.lbI26.TabIndex = 204;
            this.lbI26.Text = "Dimming down level 2:";
            // 
            // picO25
            // 
            this.picO25.Image = ((System.Drawing.Image)(resources.GetObject("picO25.Image")));
            this.picO25.InitialImage = null;
            this.picO25.Location = new System.Drawing.Point(369, 61);
            this.picO25.Name = "picO25";
            this.picO25.Size = new System.Drawing.Size(54, 16);
            this.picO25.TabIndex = 203;
            this.picO25.TabStop = false;
            this.picO25.Tag = "24";
            this.picO25.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI20
            // 
            this.lbI20.AutoSize = true;
            this.lbI20.Location = new System.Drawing.Point(5, 34);
            this.lbI20.Name = "lbI20";
            this.lbI20.Size = new System.Drawing.Size(119, 17);
            this.lbI20.TabIndex = 175;
            this.lbI20.Text = "Dimming up level 4:";
            // 
            // lbI25
            // 
            this.lbI25.AutoSize = true;
            this.lbI25.Location = new System.Drawing.Point(227, 63);
            this.lbI25.Name = "lbI25";
            this.lbI25.Size = new System.Drawing.Size(136, 17);
            this.lbI25.TabIndex = 202;
            this.lbI25.Text = "Dimming down level 1:";
            // 
            // picO24
            // 
            this.picO24.Image = ((System.Drawing.Image)(resources.GetObject("picO24.Image")));
            this.picO24.InitialImage = null;
            this.picO24.Location = new System.Drawing.Point(148, 61);
            this.picO24.Name = "picO24";
            this.picO24.Size = new System.Drawing.Size(54, 16);
            this.picO24.TabIndex = 201;
            this.picO24.TabStop = false;
            this.picO24.Tag = "23";
            this.picO24.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO20
            // 
            this.picO20.Image = ((System.Drawing.Image)(resources.GetObject("picO20.Image")));
            this.picO20.InitialImage = null;
            this.picO20.Location = new System.Drawing.Point(148, 37);
            this.picO20.Name = "picO20";
            this.picO20.Size = new System.Drawing.Size(54, 16);
            this.picO20.TabIndex = 176;
            this.picO20.TabStop = false;
            this.picO20.Tag = "19";
            this.picO20.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI24
            // 
            this.lbI24.AutoSize = true;
            this.lbI24.Location = new System.Drawing.Point(5, 63);
            this.lbI24.Name = "lbI24";
            this.lbI24.Size = new System.Drawing.Size(136, 17);
            this.lbI24.TabIndex = 200;
            this.lbI24.Text = "Dimming down level 0:";
            // 
            // picO23
            // 
            this.picO23.Image = ((System.Drawing.Image)(resources.GetObject("picO23.Image")));
            this.picO23.InitialImage = null;
            this.picO23.Location = new System.Drawing.Point(791, 36);
            this.picO23.Name = "picO23";
            this.picO23.Size = new System.Drawing.Size(54, 16);
            this.picO23.TabIndex = 182;
            this.picO23.TabStop = false;
            this.picO23.Tag = "22";
            this.picO23.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI21
            // 
            this.lbI21.AutoSize = true;
            this.lbI21.Location = new System.Drawing.Point(227, 34);
            this.lbI21.Name = "lbI21";
            this.lbI21.Size = new System.Drawing.Size(119, 17);
            this.lbI21.TabIndex = 177;
            this.lbI21.Text = "Dimming up level 5:";
            // 
            // lbI23
            // 
            this.lbI23.AutoSize = true;
            this.lbI23.Location = new System.Drawing.Point(647, 34);
            this.lbI23.Name = "lbI23";
            this.lbI23.Size = new System.Drawing.Size(119, 17);
            this.lbI23.TabIndex = 181;
            this.lbI23.Text = "Dimming up level 7:";
            // 
            // picO22
            // 
            this.picO22.Image = ((System.Drawing.Image)(resources.GetObject("picO22.Image")));
            this.picO22.InitialImage = null;
            this.picO22.Location = new System.Drawing.Point(581, 37);
            this.picO22.Name = "picO22";
            this.picO22.Size = new System.Drawing.Size(54, 16);
            this.picO22.TabIndex = 180;
            this.picO22.TabStop = false;
            this.picO22.Tag = "21";
            this.picO22.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO21
            // 
            this.picO21.Image = ((System.Drawing.Image)(resources.GetObject("picO21.Image")));
            this.picO21.InitialImage = null;
            this.picO21.Location = new System.Drawing.Point(369, 37);
            this.picO21.Name = "picO21";
            this.picO21.Size = new System.Drawing.Size(54, 16);
            this.picO21.TabIndex = 178;
            this.picO21.TabStop = false;
            this.picO21.Tag = "20";
            this.picO21.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI22
            // 
            this.lbI22.AutoSize = true;
            this.lbI22.Location = new System.Drawing.Point(433, 34);
            this.lbI22.Name = "lbI22";
            this.lbI22.Size = new System.Drawing.Size(119, 17);
            this.lbI22.TabIndex = 179;
            this.lbI22.Text = "Dimming up level 6:";
            // 
            // pnlOLED4
            // 
            this.pnlOLED4.Controls.Add(this.picO80);
            this.pnlOLED4.Controls.Add(this.lbI80);
            this.pnlOLED4.Controls.Add(this.picO79);
            this.pnlOLED4.Controls.Add(this.lbI79);
            this.pnlOLED4.Controls.Add(this.picO78);
            this.pnlOLED4.Controls.Add(this.lbI78);
            this.pnlOLED4.Controls.Add(this.picO77);
            this.pnlOLED4.Controls.Add(this.lbI77);
            this.pnlOLED4.Controls.Add(this.lbI84);
            this.pnlOLED4.Controls.Add(this.picO84);
            this.pnlOLED4.Controls.Add(this.lbI83);
            this.pnlOLED4.Controls.Add(this.picO83);
            this.pnlOLED4.Controls.Add(this.picO82);
            this.pnlOLED4.Controls.Add(this.lbI82);
            this.pnlOLED4.Controls.Add(this.picO81);
            this.pnlOLED4.Controls.Add(this.lbI81);
            this.pnlOLED4.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOLED4.Location = new System.Drawing.Point(0, 160);
            this.pnlOLED4.Name = "pnlOLED4";
            this.pnlOLED4.Size = new System.Drawing.Size(888, 55);
            this.pnlOLED4.TabIndex = 304;
            this.pnlOLED4.Visible = false;
            // 
            // picO80
            // 
            this.picO80.Image = ((System.Drawing.Image)(resources.GetObject("picO80.Image")));
            this.picO80.InitialImage = null;
            this.picO80.Location = new System.Drawing.Point(748, 5);
            this.picO80.Name = "picO80";
            this.picO80.Size = new System.Drawing.Size(64, 16);
            this.picO80.TabIndex = 206;
            this.picO80.TabStop = false;
            this.picO80.Tag = "78";
            this.picO80.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI80
            // 
            this.lbI80.AutoSize = true;
            this.lbI80.Location = new System.Drawing.Point(635, 9);
            this.lbI80.Name = "lbI80";
            this.lbI80.Size = new System.Drawing.Size(111, 17);
            this.lbI80.TabIndex = 205;
            this.lbI80.Text = "Button 16 remark:";
            // 
            // picO79
            // 
            this.picO79.Image = ((System.Drawing.Image)(resources.GetObject("picO79.Image")));
            this.picO79.InitialImage = null;
            this.picO79.Location = new System.Drawing.Point(552, 6);
            this.picO79.Name = "picO79";
            this.picO79.Size = new System.Drawing.Size(64, 16);
            this.picO79.TabIndex = 204;
            this.picO79.TabStop = false;
            this.picO79.Tag = "77";
            this.picO79.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI79
            // 
            this.lbI79.AutoSize = true;
            this.lbI79.Location = new System.Drawing.Point(434, 6);
            this.lbI79.Name = "lbI79";
            this.lbI79.Size = new System.Drawing.Size(111, 17);
            this.lbI79.TabIndex = 203;
            this.lbI79.Text = "Button 15 remark:";
            // 
            // picO78
            // 
            this.picO78.Image = ((System.Drawing.Image)(resources.GetObject("picO78.Image")));
            this.picO78.InitialImage = null;
            this.picO78.Location = new System.Drawing.Point(346, 6);
            this.picO78.Name = "picO78";
            this.picO78.Size = new System.Drawing.Size(64, 16);
            this.picO78.TabIndex = 202;
            this.picO78.TabStop = false;
            this.picO78.Tag = "76";
            this.picO78.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI78
            // 
            this.lbI78.AutoSize = true;
            this.lbI78.Location = new System.Drawing.Point(228, 9);
            this.lbI78.Name = "lbI78";
            this.lbI78.Size = new System.Drawing.Size(111, 17);
            this.lbI78.TabIndex = 201;
            this.lbI78.Text = "Button 14 remark:";
            // 
            // picO77
            // 
            this.picO77.Image = ((System.Drawing.Image)(resources.GetObject("picO77.Image")));
            this.picO77.InitialImage = null;
            this.picO77.Location = new System.Drawing.Point(150, 6);
            this.picO77.Name = "picO77";
            this.picO77.Size = new System.Drawing.Size(64, 16);
            this.picO77.TabIndex = 200;
            this.picO77.TabStop = false;
            this.picO77.Tag = "75";
            this.picO77.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI77
            // 
            this.lbI77.AutoSize = true;
            this.lbI77.Location = new System.Drawing.Point(6, 8);
            this.lbI77.Name = "lbI77";
            this.lbI77.Size = new System.Drawing.Size(111, 17);
            this.lbI77.TabIndex = 199;
            this.lbI77.Text = "Button 13 remark:";
            // 
            // lbI84
            // 
            this.lbI84.AutoSize = true;
            this.lbI84.Location = new System.Drawing.Point(636, 34);
            this.lbI84.Name = "lbI84";
            this.lbI84.Size = new System.Drawing.Size(111, 17);
            this.lbI84.TabIndex = 213;
            this.lbI84.Text = "Button 20 remark:";
            // 
            // picO84
            // 
            this.picO84.Image = ((System.Drawing.Image)(resources.GetObject("picO84.Image")));
            this.picO84.InitialImage = null;
            this.picO84.Location = new System.Drawing.Point(748, 31);
            this.picO84.Name = "picO84";
            this.picO84.Size = new System.Drawing.Size(64, 16);
            this.picO84.TabIndex = 214;
            this.picO84.TabStop = false;
            this.picO84.Tag = "82";
            this.picO84.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI83
            // 
            this.lbI83.AutoSize = true;
            this.lbI83.Location = new System.Drawing.Point(434, 34);
            this.lbI83.Name = "lbI83";
            this.lbI83.Size = new System.Drawing.Size(111, 17);
            this.lbI83.TabIndex = 211;
            this.lbI83.Text = "Button 19 remark:";
            // 
            // picO83
            // 
            this.picO83.Image = ((System.Drawing.Image)(resources.GetObject("picO83.Image")));
            this.picO83.InitialImage = null;
            this.picO83.Location = new System.Drawing.Point(552, 32);
            this.picO83.Name = "picO83";
            this.picO83.Size = new System.Drawing.Size(64, 16);
            this.picO83.TabIndex = 212;
            this.picO83.TabStop = false;
            this.picO83.Tag = "81";
            this.picO83.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO82
            // 
            this.picO82.Image = ((System.Drawing.Image)(resources.GetObject("picO82.Image")));
            this.picO82.InitialImage = null;
            this.picO82.Location = new System.Drawing.Point(346, 33);
            this.picO82.Name = "picO82";
            this.picO82.Size = new System.Drawing.Size(64, 16);
            this.picO82.TabIndex = 210;
            this.picO82.TabStop = false;
            this.picO82.Tag = "80";
            this.picO82.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI82
            // 
            this.lbI82.AutoSize = true;
            this.lbI82.Location = new System.Drawing.Point(229, 34);
            this.lbI82.Name = "lbI82";
            this.lbI82.Size = new System.Drawing.Size(111, 17);
            this.lbI82.TabIndex = 209;
            this.lbI82.Text = "Button 18 remark:";
            // 
            // picO81
            // 
            this.picO81.Image = ((System.Drawing.Image)(resources.GetObject("picO81.Image")));
            this.picO81.InitialImage = null;
            this.picO81.Location = new System.Drawing.Point(150, 33);
            this.picO81.Name = "picO81";
            this.picO81.Size = new System.Drawing.Size(64, 16);
            this.picO81.TabIndex = 208;
            this.picO81.TabStop = false;
            this.picO81.Tag = "79";
            this.picO81.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI81
            // 
            this.lbI81.AutoSize = true;
            this.lbI81.Location = new System.Drawing.Point(6, 31);
            this.lbI81.Name = "lbI81";
            this.lbI81.Size = new System.Drawing.Size(111, 17);
            this.lbI81.TabIndex = 207;
            this.lbI81.Text = "Button 17 remark:";
            // 
            // pnlOLED3
            // 
            this.pnlOLED3.Controls.Add(this.lbI4);
            this.pnlOLED3.Controls.Add(this.picO7);
            this.pnlOLED3.Controls.Add(this.lbI7);
            this.pnlOLED3.Controls.Add(this.picO6);
            this.pnlOLED3.Controls.Add(this.lbI6);
            this.pnlOLED3.Controls.Add(this.picO5);
            this.pnlOLED3.Controls.Add(this.lbI5);
            this.pnlOLED3.Controls.Add(this.picO4);
            this.pnlOLED3.Controls.Add(this.picO11);
            this.pnlOLED3.Controls.Add(this.lbI11);
            this.pnlOLED3.Controls.Add(this.picO10);
            this.pnlOLED3.Controls.Add(this.lbI10);
            this.pnlOLED3.Controls.Add(this.picO9);
            this.pnlOLED3.Controls.Add(this.lbI9);
            this.pnlOLED3.Controls.Add(this.picO8);
            this.pnlOLED3.Controls.Add(this.lbI8);
            this.pnlOLED3.Controls.Add(this.lbI15);
            this.pnlOLED3.Controls.Add(this.picO15);
            this.pnlOLED3.Controls.Add(this.lbI14);
            this.pnlOLED3.Controls.Add(this.picO14);
            this.pnlOLED3.Controls.Add(this.picO13);
            this.pnlOLED3.Controls.Add(this.lbI13);
            this.pnlOLED3.Controls.Add(this.picO12);
            this.pnlOLED3.Controls.Add(this.lbI12);
            this.pnlOLED3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOLED3.Location = new System.Drawing.Point(0, 80);
            this.pnlOLED3.Name = "pnlOLED3";
            this.pnlOLED3.Size = new System.Drawing.Size(888, 80);
            this.pnlOLED3.TabIndex = 303;
            // 
            // lbI4
            // 
            this.lbI4.AutoSize = true;
            this.lbI4.Location = new System.Drawing.Point(7, 2);
            this.lbI4.Name = "lbI4";
            this.lbI4.Size = new System.Drawing.Size(104, 17);
            this.lbI4.TabIndex = 70;
            this.lbI4.Text = "Button 1 remark:";
            // 
            // picO7
            // 
            this.picO7.Image = ((System.Drawing.Image)(resources.GetObject("picO7.Image")));
            this.picO7.InitialImage = null;
            this.picO7.Location = new System.Drawing.Point(748, 6);
            this.picO7.Name = "picO7";
            this.picO7.Size = new System.Drawing.Size(64, 16);
            this.picO7.TabIndex = 77;
            this.picO7.TabStop = false;
            this.picO7.Tag = "6";
            this.picO7.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI7
            // 
            this.lbI7.AutoSize = true;
            this.lbI7.Location = new System.Drawing.Point(636, 6);
            this.lbI7.Name = "lbI7";
            this.lbI7.Size = new System.Drawing.Size(104, 17);
            this.lbI7.TabIndex = 76;
            this.lbI7.Text = "Button 4 remark:";
            // 
            // picO6
            // 
            this.picO6.Image = ((System.Drawing.Image)(resources.GetObject("picO6.Image")));
            this.picO6.InitialImage = null;
            this.picO6.Location = new System.Drawing.Point(552, 5);
            this.picO6.Name = "picO6";
            this.picO6.Size = new System.Drawing.Size(64, 16);
            this.picO6.TabIndex = 75;
            this.picO6.TabStop = false;
            this.picO6.Tag = "5";
            this.picO6.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI6
            // 
            this.lbI6.AutoSize = true;
            this.lbI6.Location = new System.Drawing.Point(434, 6);
            this.lbI6.Name = "lbI6";
            this.lbI6.Size = new System.Drawing.Size(104, 17);
            this.lbI6.TabIndex = 74;
            this.lbI6.Text = "Button 3 remark:";
            // 
            // picO5
            // 
            this.picO5.Image = ((System.Drawing.Image)(resources.GetObject("picO5.Image")));
            this.picO5.InitialImage = null;
            this.picO5.Location = new System.Drawing.Point(346, 4);
            this.picO5.Name = "picO5";
            this.picO5.Size = new System.Drawing.Size(64, 16);
            this.picO5.TabIndex = 73;
            this.picO5.TabStop = false;
            this.picO5.Tag = "4";
            this.picO5.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI5
            // 
            this.lbI5.AutoSize = true;
            this.lbI5.Location = new System.Drawing.Point(229, 6);
            this.lbI5.Name = "lbI5";
            this.lbI5.Size = new System.Drawing.Size(104, 17);
            this.lbI5.TabIndex = 72;
            this.lbI5.Text = "Button 2 remark:";
            // 
            // picO4
            // 
            this.picO4.Image = ((System.Drawing.Image)(resources.GetObject("picO4.Image")));
            this.picO4.InitialImage = null;
            this.picO4.Location = new System.Drawing.Point(150, 4);
            this.picO4.Name = "picO4";
            this.picO4.Size = new System.Drawing.Size(64, 16);
            this.picO4.TabIndex = 71;
            this.picO4.TabStop = false;
            this.picO4.Tag = "3";
            this.picO4.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO11
            // 
            this.picO11.Image = ((System.Drawing.Image)(resources.GetObject("picO11.Image")));
            this.picO11.InitialImage = null;
            this.picO11.Location = new System.Drawing.Point(748, 32);
            this.picO11.Name = "picO11";
            this.picO11.Size = new System.Drawing.Size(64, 16);
            this.picO11.TabIndex = 190;
            this.picO11.TabStop = false;
            this.picO11.Tag = "10";
            this.picO11.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI11
            // 
            this.lbI11.AutoSize = true;
            this.lbI11.Location = new System.Drawing.Point(635, 32);
            this.lbI11.Name = "lbI11";
            this.lbI11.Size = new System.Drawing.Size(104, 17);
            this.lbI11.TabIndex = 189;
            this.lbI11.Text = "Button 8 remark:";
            // 
            // picO10
            // 
            this.picO10.Image = ((System.Drawing.Image)(resources.GetObject("picO10.Image")));
            this.picO10.InitialImage = null;
            this.picO10.Location = new System.Drawing.Point(552, 31);
            this.picO10.Name = "picO10";
            this.picO10.Size = new System.Drawing.Size(64, 16);
            this.picO10.TabIndex = 188;
            this.picO10.TabStop = false;
            this.picO10.Tag = "9";
            this.picO10.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI10
            // 
            this.lbI10.AutoSize = true;
            this.lbI10.Location = new System.Drawing.Point(433, 32);
            this.lbI10.Name = "lbI10";
            this.lbI10.Size = new System.Drawing.Size(104, 17);
            this.lbI10.TabIndex = 187;
            this.lbI10.Text = "Button 7 remark:";
            // 
            // picO9
            // 
            this.picO9.Image = ((System.Drawing.Image)(resources.GetObject("picO9.Image")));
            this.picO9.InitialImage = null;
            this.picO9.Location = new System.Drawing.Point(346, 30);
            this.picO9.Name = "picO9";
            this.picO9.Size = new System.Drawing.Size(64, 16);
            this.picO9.TabIndex = 186;
            this.picO9.TabStop = false;
            this.picO9.Tag = "8";
            this.picO9.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI9
            // 
            this.lbI9.AutoSize = true;
            this.lbI9.Location = new System.Drawing.Point(229, 32);
            this.lbI9.Name = "lbI9";
            this.lbI9.Size = new System.Drawing.Size(104, 17);
            this.lbI9.TabIndex = 185;
            this.lbI9.Text = "Button 6 remark:";
            // 
            // picO8
            // 
            this.picO8.Image = ((System.Drawing.Image)(resources.GetObject("picO8.Image")));
            this.picO8.InitialImage = null;
            this.picO8.Location = new System.Drawing.Point(150, 30);
            this.picO8.Name = "picO8";
            this.picO8.Size = new System.Drawing.Size(64, 16);
            this.picO8.TabIndex = 184;
            this.picO8.TabStop = false;
            this.picO8.Tag = "7";
            this.picO8.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI8
            // 
            this.lbI8.AutoSize = true;
            this.lbI8.Location = new System.Drawing.Point(6, 28);
            this.lbI8.Name = "lbI8";
            this.lbI8.Size = new System.Drawing.Size(104, 17);
            this.lbI8.TabIndex = 183;
            this.lbI8.Text = "Button 5 remark:";
            // 
            // lbI15
            // 
            this.lbI15.AutoSize = true;
            this.lbI15.Location = new System.Drawing.Point(636, 57);
            this.lbI15.Name = "lbI15";
            this.lbI15.Size = new System.Drawing.Size(111, 17);
            this.lbI15.TabIndex = 197;
            this.lbI15.Text = "Button 12 remark:";
            // 
            // picO15
            // 
            this.picO15.Image = ((System.Drawing.Image)(resources.GetObject("picO15.Image")));
            this.picO15.InitialImage = null;
            this.picO15.Location = new System.Drawing.Point(748, 58);
            this.picO15.Name = "picO15";
            this.picO15.Size = new System.Drawing.Size(64, 16);
            this.picO15.TabIndex = 198;
            this.picO15.TabStop = false;
            this.picO15.Tag = "14";
            this.picO15.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI14
            // 
            this.lbI14.AutoSize = true;
            this.lbI14.Location = new System.Drawing.Point(434, 57);
            this.lbI14.Name = "lbI14";
            this.lbI14.Size = new System.Drawing.Size(111, 17);
            this.lbI14.TabIndex = 195;
            this.lbI14.Text = "Button 11 remark:";
            // 
            // picO14
            // 
            this.picO14.Image = ((System.Drawing.Image)(resources.GetObject("picO14.Image")));
            this.picO14.InitialImage = null;
            this.picO14.Location = new System.Drawing.Point(552, 57);
            this.picO14.Name = "picO14";
            this.picO14.Size = new System.Drawing.Size(64, 16);
            this.picO14.TabIndex = 196;
            this.picO14.TabStop = false;
            this.picO14.Tag = "13";
            this.picO14.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // picO13
            // 
            this.picO13.Image = ((System.Drawing.Image)(resources.GetObject("picO13.Image")));
            this.picO13.InitialImage = null;
            this.picO13.Location = new System.Drawing.Point(346, 56);
            this.picO13.Name = "picO13";
            this.picO13.Size = new System.Drawing.Size(64, 16);
            this.picO13.TabIndex = 194;
            this.picO13.TabStop = false;
            this.picO13.Tag = "12";
            this.picO13.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI13
            // 
            this.lbI13.AutoSize = true;
            this.lbI13.Location = new System.Drawing.Point(229, 57);
            this.lbI13.Name = "lbI13";
            this.lbI13.Size = new System.Drawing.Size(111, 17);
            this.lbI13.TabIndex = 193;
            this.lbI13.Text = "Button 10 remark:";
            // 
            // picO12
            // 
            this.picO12.Image = ((System.Drawing.Image)(resources.GetObject("picO12.Image")));
            this.picO12.InitialImage = null;
            this.picO12.Location = new System.Drawing.Point(150, 56);
            this.picO12.Name = "picO12";
            this.picO12.Size = new System.Drawing.Size(64, 16);
            this.picO12.TabIndex = 192;
            this.picO12.TabStop = false;
            this.picO12.Tag = "11";
            this.picO12.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI12
            // 
            this.lbI12.AutoSize = true;
            this.lbI12.Location = new System.Drawing.Point(7, 57);
            this.lbI12.Name = "lbI12";
            this.lbI12.Size = new System.Drawing.Size(104, 17);
            this.lbI12.TabIndex = 191;
            this.lbI12.Text = "Button 9 remark:";
            // 
            // pnlOLED2
            // 
            this.pnlOLED2.Controls.Add(this.lbI75);
            this.pnlOLED2.Controls.Add(this.picO76);
            this.pnlOLED2.Controls.Add(this.lbI76);
            this.pnlOLED2.Controls.Add(this.picO75);
            this.pnlOLED2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOLED2.Location = new System.Drawing.Point(0, 40);
            this.pnlOLED2.Name = "pnlOLED2";
            this.pnlOLED2.Size = new System.Drawing.Size(888, 40);
            this.pnlOLED2.TabIndex = 302;
            this.pnlOLED2.Visible = false;
            // 
            // lbI75
            // 
            this.lbI75.AutoSize = true;
            this.lbI75.Location = new System.Drawing.Point(3, 11);
            this.lbI75.Name = "lbI75";
            this.lbI75.Size = new System.Drawing.Size(135, 17);
            this.lbI75.TabIndex = 70;
            this.lbI75.Text = "Button page 4 remark:";
            // 
            // picO76
            // 
            this.picO76.Image = ((System.Drawing.Image)(resources.GetObject("picO76.Image")));
            this.picO76.InitialImage = null;
            this.picO76.Location = new System.Drawing.Point(434, 3);
            this.picO76.Name = "picO76";
            this.picO76.Size = new System.Drawing.Size(128, 32);
            this.picO76.TabIndex = 73;
            this.picO76.TabStop = false;
            this.picO76.Tag = "74";
            this.picO76.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI76
            // 
            this.lbI76.AutoSize = true;
            this.lbI76.Location = new System.Drawing.Point(290, 11);
            this.lbI76.Name = "lbI76";
            this.lbI76.Size = new System.Drawing.Size(135, 17);
            this.lbI76.TabIndex = 72;
            this.lbI76.Text = "Button page 5 remark:";
            // 
            // picO75
            // 
            this.picO75.Image = ((System.Drawing.Image)(resources.GetObject("picO75.Image")));
            this.picO75.InitialImage = null;
            this.picO75.Location = new System.Drawing.Point(148, 3);
            this.picO75.Name = "picO75";
            this.picO75.Size = new System.Drawing.Size(128, 32);
            this.picO75.TabIndex = 71;
            this.picO75.TabStop = false;
            this.picO75.Tag = "73";
            this.picO75.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // pnlOLED1
            // 
            this.pnlOLED1.Controls.Add(this.lbI1);
            this.pnlOLED1.Controls.Add(this.picO3);
            this.pnlOLED1.Controls.Add(this.lbI3);
            this.pnlOLED1.Controls.Add(this.picO2);
            this.pnlOLED1.Controls.Add(this.lbI2);
            this.pnlOLED1.Controls.Add(this.picO1);
            this.pnlOLED1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOLED1.Location = new System.Drawing.Point(0, 0);
            this.pnlOLED1.Name = "pnlOLED1";
            this.pnlOLED1.Size = new System.Drawing.Size(888, 40);
            this.pnlOLED1.TabIndex = 301;
            // 
            // lbI1
            // 
            this.lbI1.AutoSize = true;
            this.lbI1.Location = new System.Drawing.Point(3, 10);
            this.lbI1.Name = "lbI1";
            this.lbI1.Size = new System.Drawing.Size(135, 17);
            this.lbI1.TabIndex = 0;
            this.lbI1.Text = "Button page 1 remark:";
            // 
            // picO3
            // 
            this.picO3.Image = ((System.Drawing.Image)(resources.GetObject("picO3.Image")));
            this.picO3.InitialImage = null;
            this.picO3.Location = new System.Drawing.Point(711, 4);
            this.picO3.Name = "picO3";
            this.picO3.Size = new System.Drawing.Size(128, 32);
            this.picO3.TabIndex = 69;
            this.picO3.TabStop = false;
            this.picO3.Tag = "2";
            this.picO3.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI3
            // 
            this.lbI3.AutoSize = true;
            this.lbI3.Location = new System.Drawing.Point(570, 10);
            this.lbI3.Name = "lbI3";
            this.lbI3.Size = new System.Drawing.Size(135, 17);
            this.lbI3.TabIndex = 68;
            this.lbI3.Text = "Button page 3 remark:";
            // 
            // picO2
            // 
            this.picO2.Image = ((System.Drawing.Image)(resources.GetObject("picO2.Image")));
            this.picO2.InitialImage = null;
            this.picO2.Location = new System.Drawing.Point(434, 4);
            this.picO2.Name = "picO2";
            this.picO2.Size = new System.Drawing.Size(128, 32);
            this.picO2.TabIndex = 67;
            this.picO2.TabStop = false;
            this.picO2.Tag = "1";
            this.picO2.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // lbI2
            // 
            this.lbI2.AutoSize = true;
            this.lbI2.Location = new System.Drawing.Point(290, 10);
            this.lbI2.Name = "lbI2";
            this.lbI2.Size = new System.Drawing.Size(135, 17);
            this.lbI2.TabIndex = 66;
            this.lbI2.Text = "Button page 2 remark:";
            // 
            // picO1
            // 
            this.picO1.Image = ((System.Drawing.Image)(resources.GetObject("picO1.Image")));
            this.picO1.InitialImage = null;
            this.picO1.Location = new System.Drawing.Point(148, 4);
            this.picO1.Name = "picO1";
            this.picO1.Size = new System.Drawing.Size(128, 32);
            this.picO1.TabIndex = 65;
            this.picO1.TabStop = false;
            this.picO1.Tag = "0";
            this.picO1.DoubleClick += new System.EventHandler(this.picH1_DoubleClick);
            // 
            // tabColor
            // 
            this.tabColor.AllowDrop = true;
            this.tabColor.Controls.Add(this.panel12);
            this.tabColor.Controls.Add(this.pnlColor);
            this.tabColor.Location = new System.Drawing.Point(4, 24);
            this.tabColor.Name = "tabColor";
            this.tabColor.Padding = new System.Windows.Forms.Padding(3);
            this.tabColor.Size = new System.Drawing.Size(732, 654);
            this.tabColor.TabIndex = 3;
            this.tabColor.Text = "Upload picture I";
            this.tabColor.UseVisualStyleBackColor = true;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.White;
            this.panel12.Controls.Add(this.label1);
            this.panel12.Controls.Add(this.label8);
            this.panel12.Controls.Add(this.btnColor);
            this.panel12.Controls.Add(this.btnDownColor);
            this.panel12.Controls.Add(this.label2);
            this.panel12.Controls.Add(this.btnLeftColor);
            this.panel12.Controls.Add(this.btnUpColor);
            this.panel12.Controls.Add(this.btnRightColor);
            this.panel12.Controls.Add(this.myColor);
            this.panel12.Controls.Add(this.numColor);
            this.panel12.Controls.Add(this.btnClearColor);
            this.panel12.Controls.Add(this.btnFontColor);
            this.panel12.Controls.Add(this.txtColor0);
            this.panel12.Controls.Add(this.txtColor1);
            this.panel12.Controls.Add(this.lbColor11);
            this.panel12.Controls.Add(this.txtColor2);
            this.panel12.Controls.Add(this.lbColor10);
            this.panel12.Controls.Add(this.txtColor3);
            this.panel12.Controls.Add(this.lbColor9);
            this.panel12.Controls.Add(this.txtColor4);
            this.panel12.Controls.Add(this.lbColor8);
            this.panel12.Controls.Add(this.txtColor5);
            this.panel12.Controls.Add(this.lbColor7);
            this.panel12.Controls.Add(this.txtColor6);
            this.panel12.Controls.Add(this.lbColor6);
            this.panel12.Controls.Add(this.txtColor7);
            this.panel12.Controls.Add(this.lbColor5);
            this.panel12.Controls.Add(this.txtColor8);
            this.panel12.Controls.Add(this.lbColor4);
            this.panel12.Controls.Add(this.txtColor9);
            this.panel12.Controls.Add(this.lbColor3);
            this.panel12.Controls.Add(this.txtColor10);
            this.panel12.Controls.Add(this.lbColor2);
            this.panel12.Controls.Add(this.txtColor11);
            this.panel12.Controls.Add(this.lbColor1);
            this.panel12.Controls.Add(this.lbColor0);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(3, 518);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(726, 133);
            this.panel12.TabIndex = 49;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 10F);
            this.label1.Location = new System.Drawing.Point(7, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 17);
            this.label1.TabIndex = 46;
            this.label1.Text = "Choose and input text:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Calibri", 10F);
            this.label8.Location = new System.Drawing.Point(495, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(93, 17);
            this.label8.TabIndex = 93;
            this.label8.Text = "Position adjust:";
            // 
            // btnColor
            // 
            this.btnColor.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnColor.Location = new System.Drawing.Point(2, 76);
            this.btnColor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(115, 25);
            this.btnColor.TabIndex = 91;
            this.btnColor.Text = "Font color";
            this.btnColor.UseVisualStyleBackColor = true;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnDownColor
            // 
            this.btnDownColor.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnDownColor.Image = global::ZalteRo.Properties.Resources.icon10;
            this.btnDownColor.Location = new System.Drawing.Point(587, 56);
            this.btnDownColor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDownColor.Name = "btnDownColor";
            this.btnDownColor.Size = new System.Drawing.Size(60, 23);
            this.btnDownColor.TabIndex = 43;
            this.btnDownColor.Tag = "3";
            this.btnDownColor.UseVisualStyleBackColor = true;
            this.btnDownColor.Click += new System.EventHandler(this.btnDownColor_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 10F);
            this.label2.Location = new System.Drawing.Point(5, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 17);
            this.label2.TabIndex = 92;
            this.label2.Text = "Current color:";
            // 
            // btnLeftColor
            // 
            this.btnLeftColor.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnLeftColor.Image = global::ZalteRo.Properties.Resources.icon13;
            this.btnLeftColor.Location = new System.Drawing.Point(521, 33);
            this.btnLeftColor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLeftColor.Name = "btnLeftColor";
            this.btnLeftColor.Size = new System.Drawing.Size(60, 23);
            this.btnLeftColor.TabIndex = 41;
            this.btnLeftColor.Tag = "0";
            this.btnLeftColor.UseVisualStyleBackColor = true;
            this.btnLeftColor.Click += new System.EventHandler(this.btnLeftColor_Click);
            // 
            // btnUpColor
            // 
            this.btnUpColor.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnUpColor.Image = global::ZalteRo.Properties.Resources.icon9;
            this.btnUpColor.Location = new System.Drawing.Point(587, 5);
            this.btnUpColor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnUpColor.Name = "btnUpColor";
            this.btnUpColor.Size = new System.Drawing.Size(60, 23);
            this.btnUpColor.TabIndex = 42;
            this.btnUpColor.Tag = "2";
            this.btnUpColor.UseVisualStyleBackColor = true;
            this.btnUpColor.Click += new System.EventHandler(this.btnUpColor_Click);
            // 
            // btnRightColor
            // 
            this.btnRightColor.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnRightColor.Image = global::ZalteRo.Properties.Resources.icon11;
            this.btnRightColor.Location = new System.Drawing.Point(653, 33);
            this.btnRightColor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRightColor.Name = "btnRightColor";
            this.btnRightColor.Size = new System.Drawing.Size(60, 23);
            this.btnRightColor.TabIndex = 44;
            this.btnRightColor.Tag = "1";
            this.btnRightColor.UseVisualStyleBackColor = true;
            this.btnRightColor.Click += new System.EventHandler(this.btnRightColor_Click);
            // 
            // myColor
            // 
            this.myColor.BackColor = System.Drawing.Color.White;
            this.myColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myColor.Font = new System.Drawing.Font("Calibri", 10F);
            this.myColor.Location = new System.Drawing.Point(93, 25);
            this.myColor.Name = "myColor";
            this.myColor.Size = new System.Drawing.Size(40, 40);
            this.myColor.TabIndex = 85;
            this.myColor.DoubleClick += new System.EventHandler(this.btnColor_Click);
            // 
            // numColor
            // 
            this.numColor.Font = new System.Drawing.Font("Calibri", 10F);
            this.numColor.Location = new System.Drawing.Point(587, 32);
            this.numColor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.numColor.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numColor.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numColor.Name = "numColor";
            this.numColor.Size = new System.Drawing.Size(60, 24);
            this.numColor.TabIndex = 45;
            this.numColor.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numColor.ValueChanged += new System.EventHandler(this.numColor_ValueChanged);
            // 
            // btnClearColor
            // 
            this.btnClearColor.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnClearColor.Location = new System.Drawing.Point(495, 78);
            this.btnClearColor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnClearColor.Name = "btnClearColor";
            this.btnClearColor.Size = new System.Drawing.Size(100, 25);
            this.btnClearColor.TabIndex = 47;
            this.btnClearColor.Text = "Clear all text";
            this.btnClearColor.UseVisualStyleBackColor = true;
            this.btnClearColor.Click += new System.EventHandler(this.btnClearColor_Click);
            // 
            // btnFontColor
            // 
            this.btnFontColor.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnFontColor.Location = new System.Drawing.Point(616, 78);
            this.btnFontColor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFontColor.Name = "btnFontColor";
            this.btnFontColor.Size = new System.Drawing.Size(100, 25);
            this.btnFontColor.TabIndex = 48;
            this.btnFontColor.Text = "Font";
            this.btnFontColor.UseVisualStyleBackColor = true;
            this.btnFontColor.Click += new System.EventHandler(this.btnFontColor_Click);
            // 
            // txtColor0
            // 
            this.txtColor0.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtColor0.Location = new System.Drawing.Point(169, 3);
            this.txtColor0.Multiline = true;
            this.txtColor0.Name = "txtColor0";
            this.txtColor0.Size = new System.Drawing.Size(80, 24);
            this.txtColor0.TabIndex = 49;
            this.txtColor0.Tag = "0";
            this.txtColor0.Click += new System.EventHandler(this.txtColor0_Click);
            this.txtColor0.TextChanged += new System.EventHandler(this.txtColor0_TextChanged);
            // 
            // txtColor1
            // 
            this.txtColor1.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtColor1.Location = new System.Drawing.Point(289, 3);
            this.txtColor1.Multiline = true;
            this.txtColor1.Name = "txtColor1";
            this.txtColor1.Size = new System.Drawing.Size(80, 24);
            this.txtColor1.TabIndex = 50;
            this.txtColor1.Tag = "1";
            this.txtColor1.Click += new System.EventHandler(this.txtColor0_Click);
            this.txtColor1.TextChanged += new System.EventHandler(this.txtColor0_TextChanged);
            // 
            // lbColor11
            // 
            this.lbColor11.AutoSize = true;
            this.lbColor11.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbColor11.Location = new System.Drawing.Point(372, 86);
            this.lbColor11.Name = "lbColor11";
            this.lbColor11.Size = new System.Drawing.Size(30, 17);
            this.lbColor11.TabIndex = 72;
            this.lbColor11.Text = "(12)";
            // 
            // txtColor2
            // 
            this.txtColor2.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtColor2.Location = new System.Drawing.Point(409, 4);
            this.txtColor2.Multiline = true;
            this.txtColor2.Name = "txtColor2";
            this.txtColor2.Size = new System.Drawing.Size(80, 24);
            this.txtColor2.TabIndex = 51;
            this.txtColor2.Tag = "2";
            this.txtColor2.Click += new System.EventHandler(this.txtColor0_Click);
            this.txtColor2.TextChanged += new System.EventHandler(this.txtColor0_TextChanged);
            // 
            // lbColor10
            // 
            this.lbColor10.AutoSize = true;
            this.lbColor10.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbColor10.Location = new System.Drawing.Point(252, 86);
            this.lbColor10.Name = "lbColor10";
            this.lbColor10.Size = new System.Drawing.Size(30, 17);
            this.lbColor10.TabIndex = 71;
            this.lbColor10.Text = "(11)";
            // 
            // txtColor3
            // 
            this.txtColor3.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtColor3.Location = new System.Drawing.Point(169, 29);
            this.txtColor3.Multiline = true;
            this.txtColor3.Name = "txtColor3";
            this.txtColor3.Size = new System.Drawing.Size(80, 24);
            this.txtColor3.TabIndex = 52;
            this.txtColor3.Tag = "3";
            this.txtColor3.Click += new System.EventHandler(this.txtColor0_Click);
            this.txtColor3.TextChanged += new System.EventHandler(this.txtColor0_TextChanged);
            // 
            // lbColor9
            // 
            this.lbColor9.AutoSize = true;
            this.lbColor9.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbColor9.Location = new System.Drawing.Point(132, 86);
            this.lbColor9.Name = "lbColor9";
            this.lbColor9.Size = new System.Drawing.Size(30, 17);
            this.lbColor9.TabIndex = 70;
            this.lbColor9.Text = "(10)";
            // 
            // txtColor4
            // 
            this.txtColor4.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtColor4.Location = new System.Drawing.Point(289, 30);
            this.txtColor4.Multiline = true;
            this.txtColor4.Name = "txtColor4";
            this.txtColor4.Size = new System.Drawing.Size(80, 24);
            this.txtColor4.TabIndex = 53;
            this.txtColor4.Tag = "4";
            this.txtColor4.Click += new System.EventHandler(this.txtColor0_Click);
            this.txtColor4.TextChanged += new System.EventHandler(this.txtColor0_TextChanged);
            // 
            // lbColor8
            // 
            this.lbColor8.AutoSize = true;
            this.lbColor8.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbColor8.Location = new System.Drawing.Point(379, 60);
            this.lbColor8.Name = "lbColor8";
            this.lbColor8.Size = new System.Drawing.Size(23, 17);
            this.lbColor8.TabIndex = 69;
            this.lbColor8.Text = "(9)";
            // 
            // txtColor5
            // 
            this.txtColor5.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtColor5.Location = new System.Drawing.Point(409, 30);
            this.txtColor5.Multiline = true;
            this.txtColor5.Name = "txtColor5";
            this.txtColor5.Size = new System.Drawing.Size(80, 24);
            this.txtColor5.TabIndex = 54;
            this.txtColor5.Tag = "5";
            this.txtColor5.Click += new System.EventHandler(this.txtColor0_Click);
            this.txtColor5.TextChanged += new System.EventHandler(this.txtColor0_TextChanged);
            // 
            // lbColor7
            // 
            this.lbColor7.AutoSize = true;
            this.lbColor7.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbColor7.Location = new System.Drawing.Point(259, 60);
            this.lbColor7.Name = "lbColor7";
            this.lbColor7.Size = new System.Drawing.Size(23, 17);
            this.lbColor7.TabIndex = 68;
            this.lbColor7.Text = "(8)";
            // 
            // txtColor6
            // 
            this.txtColor6.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtColor6.Location = new System.Drawing.Point(169, 56);
            this.txtColor6.Multiline = true;
            this.txtColor6.Name = "txtColor6";
            this.txtColor6.Size = new System.Drawing.Size(80, 24);
            this.txtColor6.TabIndex = 55;
            this.txtColor6.Tag = "6";
            this.txtColor6.Click += new System.EventHandler(this.txtColor0_Click);
            this.txtColor6.TextChanged += new System.EventHandler(this.txtColor0_TextChanged);
            // 
            // lbColor6
            // 
            this.lbColor6.AutoSize = true;
            this.lbColor6.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbColor6.Location = new System.Drawing.Point(139, 59);
            this.lbColor6.Name = "lbColor6";
            this.lbColor6.Size = new System.Drawing.Size(23, 17);
            this.lbColor6.TabIndex = 67;
            this.lbColor6.Text = "(7)";
            // 
            // txtColor7
            // 
            this.txtColor7.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtColor7.Location = new System.Drawing.Point(289, 57);
            this.txtColor7.Multiline = true;
            this.txtColor7.Name = "txtColor7";
            this.txtColor7.Size = new System.Drawing.Size(80, 24);
            this.txtColor7.TabIndex = 56;
            this.txtColor7.Tag = "7";
            this.txtColor7.Click += new System.EventHandler(this.txtColor0_Click);
            this.txtColor7.TextChanged += new System.EventHandler(this.txtColor0_TextChanged);
            // 
            // lbColor5
            // 
            this.lbColor5.AutoSize = true;
            this.lbColor5.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbColor5.Location = new System.Drawing.Point(379, 34);
            this.lbColor5.Name = "lbColor5";
            this.lbColor5.Size = new System.Drawing.Size(23, 17);
            this.lbColor5.TabIndex = 66;
            this.lbColor5.Text = "(6)";
            // 
            // txtColor8
            // 
            this.txtColor8.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtColor8.Location = new System.Drawing.Point(409, 56);
            this.txtColor8.Multiline = true;
            this.txtColor8.Name = "txtColor8";
            this.txtColor8.Size = new System.Drawing.Size(80, 24);
            this.txtColor8.TabIndex = 57;
            this.txtColor8.Tag = "8";
            this.txtColor8.Click += new System.EventHandler(this.txtColor0_Click);
            this.txtColor8.TextChanged += new System.EventHandler(this.txtColor0_TextChanged);
            // 
            // lbColor4
            // 
            this.lbColor4.AutoSize = true;
            this.lbColor4.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbColor4.Location = new System.Drawing.Point(259, 33);
            this.lbColor4.Name = "lbColor4";
            this.lbColor4.Size = new System.Drawing.Size(23, 17);
            this.lbColor4.TabIndex = 65;
            this.lbColor4.Text = "(5)";
            // 
            // txtColor9
            // 
            this.txtColor9.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtColor9.Location = new System.Drawing.Point(169, 82);
            this.txtColor9.Multiline = true;
            this.txtColor9.Name = "txtColor9";
            this.txtColor9.Size = new System.Drawing.Size(80, 24);
            this.txtColor9.TabIndex = 58;
            this.txtColor9.Tag = "9";
            this.txtColor9.Click += new System.EventHandler(this.txtColor0_Click);
            this.txtColor9.TextChanged += new System.EventHandler(this.txtColor0_TextChanged);
            // 
            // lbColor3
            // 
            this.lbColor3.AutoSize = true;
            this.lbColor3.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbColor3.Location = new System.Drawing.Point(139, 32);
            this.lbColor3.Name = "lbColor3";
            this.lbColor3.Size = new System.Drawing.Size(23, 17);
            this.lbColor3.TabIndex = 64;
            this.lbColor3.Text = "(4)";
            // 
            // txtColor10
            // 
            this.txtColor10.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtColor10.Location = new System.Drawing.Point(289, 83);
            this.txtColor10.Multiline = true;
            this.txtColor10.Name = "txtColor10";
            this.txtColor10.Size = new System.Drawing.Size(80, 24);
            this.txtColor10.TabIndex = 59;
            this.txtColor10.Tag = "10";
            this.txtColor10.Click += new System.EventHandler(this.txtColor0_Click);
            this.txtColor10.TextChanged += new System.EventHandler(this.txtColor0_TextChanged);
            // 
            // lbColor2
            // 
            this.lbColor2.AutoSize = true;
            this.lbColor2.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbColor2.Location = new System.Drawing.Point(379, 7);
            this.lbColor2.Name = "lbColor2";
            this.lbColor2.Size = new System.Drawing.Size(23, 17);
            this.lbColor2.TabIndex = 63;
            this.lbColor2.Text = "(3)";
            // 
            // txtColor11
            // 
            this.txtColor11.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtColor11.Location = new System.Drawing.Point(409, 82);
            this.txtColor11.Multiline = true;
            this.txtColor11.Name = "txtColor11";
            this.txtColor11.Size = new System.Drawing.Size(80, 24);
            this.txtColor11.TabIndex = 60;
            this.txtColor11.Tag = "11";
            this.txtColor11.Click += new System.EventHandler(this.txtColor0_Click);
            this.txtColor11.TextChanged += new System.EventHandler(this.txtColor0_TextChanged);
            // 
            // lbColor1
            // 
            this.lbColor1.AutoSize = true;
            this.lbColor1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbColor1.Location = new System.Drawing.Point(256, 8);
            this.lbColor1.Name = "lbColor1";
            this.lbColor1.Size = new System.Drawing.Size(23, 17);
            this.lbColor1.TabIndex = 62;
            this.lbColor1.Text = "(2)";
            // 
            // lbColor0
            // 
            this.lbColor0.AutoSize = true;
            this.lbColor0.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbColor0.Location = new System.Drawing.Point(139, 5);
            this.lbColor0.Name = "lbColor0";
            this.lbColor0.Size = new System.Drawing.Size(23, 17);
            this.lbColor0.TabIndex = 61;
            this.lbColor0.Text = "(1)";
            // 
            // pnlColor
            // 
            this.pnlColor.AllowDrop = true;
            this.pnlColor.Controls.Add(this.panel5);
            this.pnlColor.Controls.Add(this.panel9);
            this.pnlColor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlColor.Location = new System.Drawing.Point(3, 3);
            this.pnlColor.Name = "pnlColor";
            this.pnlColor.Size = new System.Drawing.Size(726, 515);
            this.pnlColor.TabIndex = 48;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.PicMenu);
            this.panel5.Controls.Add(this.cboMenu);
            this.panel5.Controls.Add(this.lbPages43);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(420, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(306, 515);
            this.panel5.TabIndex = 23;
            // 
            // PicMenu
            // 
            this.PicMenu.Image = global::ZalteRo.Properties.Resources.Menu;
            this.PicMenu.Location = new System.Drawing.Point(31, 29);
            this.PicMenu.MaximumSize = new System.Drawing.Size(272, 480);
            this.PicMenu.MinimumSize = new System.Drawing.Size(272, 480);
            this.PicMenu.Name = "PicMenu";
            this.PicMenu.Size = new System.Drawing.Size(272, 480);
            this.PicMenu.TabIndex = 10;
            this.PicMenu.TabStop = false;
            this.PicMenu.Tag = "0";
            this.PicMenu.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            // 
            // cboMenu
            // 
            this.cboMenu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMenu.Font = new System.Drawing.Font("Calibri", 10F);
            this.cboMenu.FormattingEnabled = true;
            this.cboMenu.Items.AddRange(new object[] {
            "Main Menu",
            "Light Menu/Curtain Menu",
            "AC Menu/Heat Menu/Music Menu/Scenes Menu ",
            "Screensaver",
            "Light Page(1-6)",
            "AC Page(1-9)",
            "Curtain Page(1-6)",
            "Heat Page(1-9)",
            "Music Page(1-9)"});
            this.cboMenu.Location = new System.Drawing.Point(85, 3);
            this.cboMenu.Name = "cboMenu";
            this.cboMenu.Size = new System.Drawing.Size(218, 23);
            this.cboMenu.TabIndex = 16;
            this.cboMenu.SelectedIndexChanged += new System.EventHandler(this.cboMenu_SelectedIndexChanged);
            // 
            // lbPages43
            // 
            this.lbPages43.AutoSize = true;
            this.lbPages43.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbPages43.Location = new System.Drawing.Point(3, 6);
            this.lbPages43.Name = "lbPages43";
            this.lbPages43.Size = new System.Drawing.Size(79, 17);
            this.lbPages43.TabIndex = 15;
            this.lbPages43.Text = "Background:";
            // 
            // panel9
            // 
            this.panel9.AllowDrop = true;
            this.panel9.BackColor = System.Drawing.Color.White;
            this.panel9.Controls.Add(this.lbHint);
            this.panel9.Controls.Add(this.btnDelete2);
            this.panel9.Controls.Add(this.btnDelete1);
            this.panel9.Controls.Add(this.picTxtTmp11);
            this.panel9.Controls.Add(this.picTxtTmp10);
            this.panel9.Controls.Add(this.picTxt11);
            this.panel9.Controls.Add(this.picTxt10);
            this.panel9.Controls.Add(this.picTxt9);
            this.panel9.Controls.Add(this.picTxtTmp9);
            this.panel9.Controls.Add(this.picTxt8);
            this.panel9.Controls.Add(this.picTxt7);
            this.panel9.Controls.Add(this.picTxtTmp0);
            this.panel9.Controls.Add(this.picTxt6);
            this.panel9.Controls.Add(this.picTxtTmp8);
            this.panel9.Controls.Add(this.picTxt5);
            this.panel9.Controls.Add(this.picTxtTmp1);
            this.panel9.Controls.Add(this.picTxt4);
            this.panel9.Controls.Add(this.picTxtTmp2);
            this.panel9.Controls.Add(this.picTxt3);
            this.panel9.Controls.Add(this.picTxtTmp7);
            this.panel9.Controls.Add(this.picTxt2);
            this.panel9.Controls.Add(this.picTxtTmp3);
            this.panel9.Controls.Add(this.picTxt1);
            this.panel9.Controls.Add(this.picTxtTmp4);
            this.panel9.Controls.Add(this.picTxt0);
            this.panel9.Controls.Add(this.picTxtTmp6);
            this.panel9.Controls.Add(this.picICon11);
            this.panel9.Controls.Add(this.picTxtTmp5);
            this.panel9.Controls.Add(this.picICon9);
            this.panel9.Controls.Add(this.picICon8);
            this.panel9.Controls.Add(this.picICon7);
            this.panel9.Controls.Add(this.picICon10);
            this.panel9.Controls.Add(this.picICon6);
        }
    }
}
