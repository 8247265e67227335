/*
 * Builds a strip of clickable labels from a list of strings and tracks which one the user picked.
 * Setting myItemList rebuilds the labels in pnlView, laid out left to right or, in vertical mode,
 * top to bottom. In image mode each label shows an image from the supplied ImageList, its text
 * moves to Tag and appears as a tooltip on hover. Hover handlers tint labels, and a click records
 * the chosen name and position, marks that label as selected through its TabIndex, and raises
 * UserControlTextChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserTitle : UserControl
    {

        /// <summary>
        /// Holds the last list given to the setter; the getter replaces it with a fresh list read
        /// back from the labels.
        /// </summary>
        List<string> listTmp;

        public string CurSelectProjectName { get; set; }


        /// <summary>
        /// 1-based position of the clicked label in text mode, taken from its Tag; clicking the
        /// second item sets 2. It is not updated in image mode.
        /// </summary>
        public int CurSelectedTag { get; set; }


        bool isVertical = false;
        bool isImage = false;
        ImageList myImageList = null;

        public UserTitle()
        {
            InitializeComponent();

        }

        public UserTitle(bool isvertical)
        {
            InitializeComponent();

            isVertical = isvertical;
        }


        /// <summary>
        /// Image mode: the ImageList needs at least as many images as the items set later, since
        /// item i takes Images[i].
        /// </summary>
        public UserTitle(bool isvertical, ImageList imglist)
        {
            InitializeComponent();

            isVertical = isvertical;

            isImage = true;

            myImageList = imglist;

        }


        [Localizable(true)]
        public List<string> myItemList
        {
            set
            {
                pnlView.Controls.Clear();

                listTmp = value;

                for (int i=0;i<listTmp.Count;i++)
                {
                    Label lbItem = new Label();

                    lbItem.BackColor = Color.White;
                    lbItem.Text = listTmp[i];
                    lbItem.FlatStyle = FlatStyle.Flat;
                  


                    lbItem.AutoSize = false;
                    lbItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    lbItem.Font = new System.Drawing.Font("Calibri", 12F);


                   
                    // Width is the measured text width plus 10 pixels; a text measuring 52 wide
                    // gives a 62-pixel label. In image mode this width stays even though the text
                    // is then cleared.
                    SizeF sf = TextRenderer.MeasureText(lbItem.Text, lbItem.Font);

                    lbItem.Width = Convert.ToInt32(sf.Width)+10;
                    
                    // TabIndex doubles as the selection flag: 0 means unselected, 1 selected (set
                    // in temp_Click); the hover handlers only recolour labels at 0 in text mode.
                    lbItem.TabIndex = 0;

                    // Tag holds the 1-based position, so items A, B, C get 1, 2, 3.
                    lbItem.Tag = Convert.ToInt32(i + 1);

                    lbItem.Dock = DockStyle.Left;

                    if (isVertical)
                    {
                        lbItem.Height = 40;
                        lbItem.Dock = DockStyle.Top;
                    }



                    // Image mode overrides the height and replaces the position in Tag with the
                    // item text, which the tooltip, the click handler and the getter then read.
                    if(isImage)
                    {
                        lbItem.Height = 60;
                        lbItem.Tag = lbItem.Text;
                        lbItem.Text = "";

                        lbItem.Image = myImageList.Images[i];

                    }



                    lbItem.MouseLeave += new EventHandler(temp_MouseLeave);
                    lbItem.MouseMove += new MouseEventHandler(temp_MouseMove);

                    lbItem.MouseEnter += new EventHandler(temp_MouseEnter);
                    lbItem.MouseHover += new EventHandler(temp_MouseEnter);

                    lbItem.Click += new EventHandler(temp_Click);


                    pnlView.Controls.Add(lbItem);

                    // Moving each new label to index 0 leaves the first item last in the
                    // collection; docked controls are laid out from the end, so items appear in
                    // list order.
                    pnlView.Controls.SetChildIndex(lbItem, 0);

                }


            }
            // The getter reads back from the labels, which sit in reverse of the order they were
            // set, so they are read from the back. In image mode the entry is read from Tag.
            get
            {
                listTmp = new List<string>();


                for (int i = pnlView.Controls.Count - 1; i >= 0; i--)
                {
                    if(pnlView.Controls[i] is Label)
                    {
                        listTmp.Add(isImage ? (string)(pnlView.Controls[i] as Label).Tag : (pnlView.Controls[i] as Label).Text);
                    }

                }


                return listTmp;

            }
        }


        void temp_MouseEnter(object sender, EventArgs e)
        {
            if(isImage)
            {
                // Shows the item name just below the label, at a y offset equal to its height.
                toolTip1.Show((sender as Label).Tag.ToString(), sender as Label, 0, (sender as Label).Height);

                toolTip1.Active = true;
            }
        }

        void temp_MouseMove(object sender, MouseEventArgs e)
        {
           

            // In text mode only unselected labels light up, so the yellow of the selected label
            // stays while hovered; in image mode every label does.
            if (Convert.ToInt32((sender as Label).TabIndex) == 0 || isImage )
            {
                (sender as Label).BackColor = Color.LightBlue;
            }
        }

        void temp_MouseLeave(object sender, EventArgs e)
        {
            if (isImage)
            {
                // Showing an empty text before deactivating hides the tooltip opened on enter.
                toolTip1.Show("", sender as Label, 0, (sender as Label).Height);

                toolTip1.Active = false;
            }

            if (Convert.ToInt32((sender as Label).TabIndex) == 0 || isImage)
            {
                (sender as Label).BackColor = Color.White;
            }
        }


        public delegate void TextChangedEventHandler(Object sender, EventArgs e);
        public event TextChangedEventHandler UserControlTextChanged;

        void temp_Click(object sender, EventArgs e)
        {
            try
            {

                CurSelectProjectName = (sender as Label).Text;

                if (isImage)
                {
                    CurSelectProjectName = (sender as Label).Tag.ToString();

                }



                // Every label's selection is cleared before the sender is marked, so at most one
                // label is selected. The cast expects pnlView to hold only labels.
                for (int i = 0; i < pnlView.Controls.Count; i++)
                {

                    (pnlView.Controls[i] as Label).TabIndex = 0;
                    (pnlView.Controls[i] as Label).BackColor = Color.White;
       
                }

                if (isImage == false)
                {
                    CurSelectedTag = Convert.ToInt32((sender as Label).Tag);


                    (sender as Label).BackColor = Color.Yellow;
                }
                (sender as Label).TabIndex = 1;

                // Raised after the name, tag and colours are updated, so handlers can read
                // CurSelectProjectName and CurSelectedTag.
                if (UserControlTextChanged != null) UserControlTextChanged(this, new EventArgs());


            }
            catch (Exception ex)
            {
                // An exception before the event is only written to debug output, and the event is
                // then not raised.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }


    }
}
