namespace CommonUserControl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Represents a winform control that is similar to a checkbox, although it can display
    /// a dropdown menu when clicked.
    /// </summary>
    [DefaultEvent("Click")]
    public class DropDownButton : CheckBox
    {
        /// <summary>
        /// Gradient defaults for the three looks (normal, hot, pressed). Each look has a top pair
        /// (1A/1B) and a bottom pair (2A/2B).
        /// </summary>
        private Color _BorderColor = Color.FromArgb(64, 64, 64);
        private bool _showArrow = true;
        private Color _NormalColor1A = Color.Gray;
        private Color _NormalColor1B = Color.FromArgb(32, 32, 32);
        private Color _NormalColor2A = Color.Black;
        private Color _NormalColor2B = Color.FromArgb(48, 48, 48);
        private Color _HotColor1A = Color.FromArgb(148, 148, 148);
        private Color _HotColor1B = Color.FromArgb(32, 32, 32);
        private Color _HotColor2A = Color.Black;
        private Color _HotColor2B = Color.FromArgb(60, 60, 60);
        private Color _PressedColor1A = Color.FromArgb(180, 180, 180);
        private Color _PressedColor1B = Color.FromArgb(40, 40, 40);
        private Color _PressedColor2A = Color.Black;
        private Color _PressedColor2B = Color.FromArgb(72, 72, 72);
        private const int ARROW_MARGIN = 11;
        private ContextMenuStrip _theMenu;
        private bool _hasMenu;
        private Brush _enabledColor, _disabledColor;
        private bool _menuInitialized;
        private Point[] _arrowPoints;
        private LinearGradientBrush _normalBrush1, _normalBrush2;
        private LinearGradientBrush _hotBrush1, _hotBrush2;
        private LinearGradientBrush _pressedBrush1, _pressedBrush2;
        private Rectangle _borderRect, _buttonRect1, _buttonRect2, _textRect;
        private Pen _borderPen;
        private bool _hotButton, _pressedButton, _disposed;

        /// <summary>
        /// Hide the event on the designer; it has no meaning for this control.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new static event EventHandler CheckedChanged
        {
            // Subscribing always throws NotSupportedException and unsubscribing does nothing.
            // Being static and new, this hides the inherited instance event in the designer.
            add { throw new NotSupportedException(); }
            remove { }
        }
        /// <summary>
        /// Hide the event on the designer; it has no meaning for this control.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new static event EventHandler CheckStateChanged
        {
            add { throw new NotSupportedException(); }
            remove { }
        }
        /// <summary>
        /// Hide the AutoSize property on the designer; it has no meaning for this control.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool AutoSize
        {
            // The setter ignores writes, so the control never auto-sizes; the constructor fixes
            // base.AutoSize to false instead.
            get { return false; }
            set { }
        }
        /// <summary>
        /// Hide the Appearence property on the designer; this control's appearance is fixed.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Appearance Appearance
        {
            get { return base.Appearance; }
            set { }
        }
        /// <summary>
        /// Hide the Checked property on the designer; it has no meaning for this control.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new bool Checked
        {
            // External writes are ignored. Only base.Checked changes the state, through clicks and
            // TheMenu_Closed.
            get { return base.Checked; }
            set { }
        }
        /// <summary>
        /// Hide the CheckAlign property on the designer; it has no meaning for this control.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new ContentAlignment CheckAlign
        {
            get { return base.CheckAlign; }
            set { }
        }
        /// <summary>
        /// Hide the CheckState property on the designer; it has no meaning for this control.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new CheckState CheckState
        {
            get { return base.CheckState; }
            set { }
        }
        /// <summary>
        /// Hide the AutoCheck property on the designer; it has no meaning for this control.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new bool AutoCheck
        {
            get { return base.AutoCheck; }
            set { }
        }
        /// <summary>
        /// Hide the ThreeState property on the designer; it has no meaning for this control.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new bool ThreeState
        {
            get { return base.ThreeState; }
            set { }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="DropDownButton"/> class.
        /// </summary>
        public DropDownButton()
        {
            // With Opaque and AllPaintingInWmPaint the background is never erased, so OnPaint must
            // cover every pixel. The two button rectangles fill the client area for that reason.
            SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque |
                     ControlStyles.AllPaintingInWmPaint, true);

            _textRect = ClientRectangle;
            _borderPen = new Pen(BorderColor);
            // arrow points for the DropDown arrow-thingy
            _arrowPoints = new Point[3];

            // This must run after _arrowPoints is allocated because it writes into the array.
            // Setting Size below raises OnSizeChanged, which rebuilds the brushes for 123x23.
            SetButtonRectangle();

            base.AutoSize = false;
            Size = new Size(123, 23);
            // Button appearance makes a click toggle Checked like a push button, and that toggle
            // is what opens the menu.
            base.Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleLeft;
            _enabledColor = new SolidBrush(Color.FromArgb(169, 163, 136));
            _disabledColor = new SolidBrush(Color.FromArgb(175, 175, 175));
        }
        #region Override methods
        /// <summary>
        /// When checked, the associated ContextMenuStrip pops up beneath the text button.
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnCheckedChanged(EventArgs e)
        {
            // we got checked and we have a menu, so pop id up at a coordinate below the text field
            if (_hasMenu && Checked)
            {
                // first-time initialization of the menu
                if (!_menuInitialized)
                {
                    // On the first open only, the menu is shown at zero height at the screen
                    // origin and closed straight away. AutoSize is then restored, so the menu has
                    // run once before its first visible Show.
                    _theMenu.AutoSize = false;
                    _theMenu.Height = 0;
                    _theMenu.Show(0, 0);
                    _theMenu.Close();
                    _theMenu.AutoSize = true;
                    _menuInitialized = true;
                    // The Closed handler is attached once per menu. _menuInitialized records this
                    // so SetMenu detaches only what was attached.
                    _theMenu.Closed += new ToolStripDropDownClosedEventHandler(TheMenu_Closed);
                }
                // The menu opens at the control's bottom-left corner, directly under the button.
                _theMenu.Show(this, 0, this.Height);


            }
        }
        /// <summary>
        /// Recalculates the text area and the button rectangles when the size changes.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            _textRect = this.ClientRectangle;
            if (_showArrow)
            {
                // The text area starts 11 px in and is 22 px narrower, ending 11 px before the
                // right edge. At 123 px wide the text spans x 11 to 112.
                _textRect.X = ARROW_MARGIN;
                _textRect.Width -= 22;
            }
            SetButtonRectangle();
            base.OnSizeChanged(e);
        }
        /// <summary>
        /// Specifies the color of the border. Defaults to a dark gray.
        /// </summary>
        [Category("Appearance"),
        Description("The control's border color.")]
        public Color BorderColor
        {
            get { return _BorderColor; }
            set
            {
                _BorderColor = value;
                if (_borderPen != null)
                    _borderPen.Dispose();
                _borderPen = new Pen(_BorderColor);
                Invalidate();
            }
        }
        /// <summary>
        /// Indicates whether the DropDown arrow should be shown.
        /// </summary>
        [Category("Appearance"),
        Description("Indicates whether an arrow should be shown on the DropDownButton."),
        DefaultValue(true)]
        public bool ShowDropDownArrow
        {
            get { return _showArrow; }
            set
            {
                _showArrow = value;
                _textRect = this.ClientRectangle;
                if (_showArrow)
                {
                    _textRect.X = ARROW_MARGIN;
                    _textRect.Width -= 22;
                }
            } // setter
        } // ShowDropDownArrow property

        [Category("LinearGradientBrush"), Description("Normal top")]
        public Color NormalColor1A
        {
            get { return _NormalColor1A; }
            set { _NormalColor1A = value; SetButtonRectangle(); Invalidate(); }
        }

        [Category("LinearGradientBrush"), Description("Normal top")]
        public Color NormalColor1B
        {
            get { return _NormalColor1B; }
            set { _NormalColor1B = value; SetButtonRectangle(); Invalidate(); }
        }

        [Category("LinearGradientBrush"), Description("Normal bottom")]
        public Color NormalColor2A
        {
            get { return _NormalColor2A; }
            set { _NormalColor2A = value; SetButtonRectangle(); Invalidate(); }
        }

        [Category("LinearGradientBrush"), Description("Normal bottom")]
        public Color NormalColor2B
        {
            get { return _NormalColor2B; }
            set { _NormalColor2B = value; SetButtonRectangle(); Invalidate(); }
        }


        [Category("LinearGradientBrush"), Description("Hover top")]
        public Color HotColor1A
        {
            get { return _HotColor1A; }
            set { _HotColor1A = value; SetButtonRectangle(); Invalidate(); }
        }

        [Category("LinearGradientBrush"), Description("Hover top")]
        public Color HotColor1B
        {
            get { return _HotColor1B; }
            set { _HotColor1B = value; SetButtonRectangle(); Invalidate(); }
        }

        [Category("LinearGradientBrush"), Description("Hover bottom")]
        public Color HotColor2A
        {
            get { return _HotColor2A; }
            set { _HotColor2A = value; SetButtonRectangle(); Invalidate(); }
        }

        [Category("LinearGradientBrush"), Description("Hover bottom")]
        public Color HotColor2B
        {
            get { return _HotColor2B; }
            set { _HotColor2B = value; SetButtonRectangle(); Invalidate(); }
        }

        [Category("LinearGradientBrush"), Description("Presss top")]
        public Color PressedColor1A
        {
            get { return _PressedColor1A; }
            set { _PressedColor1A = value; SetButtonRectangle(); Invalidate(); }
        }

        [Category("LinearGradientBrush"), Description("Presss top")]
        public Color PressedColor1B
        {
            get { return _PressedColor1B; }
            set { _PressedColor1B = value; SetButtonRectangle(); Invalidate(); }
        }

        [Category("LinearGradientBrush"), Description("Presss bottom")]
        public Color PressedColor2A
        {
            get { return _PressedColor2A; }
            set { _PressedColor2A = value; SetButtonRectangle(); Invalidate(); }
        }

        [Category("LinearGradientBrush"), Description("Presss bottom")]
        public Color PressedColor2B
        {
            get { return _PressedColor2B; }
            set { _PressedColor2B = value; SetButtonRectangle(); Invalidate(); }
        }


        /// <summary>
        /// Cleans up unmanaged GDI resources.
        /// </summary>
        /// <param name="disposing">Indicates whether the control should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // The _disposed flag makes repeated Dispose calls no-ops, so the GDI objects are
            // released exactly once.
            if (!_disposed)
            {
                _disposed = true;
                if (disposing)
                {
                    _enabledColor.Dispose();
                    _enabledColor = null;
                    _disabledColor.Dispose();
                    _disabledColor = null;
                    _borderPen.Dispose();
                    _borderPen = null;
                    _normalBrush1.Dispose();
                    _normalBrush1 = null;
                    _normalBrush2.Dispose();
                    _normalBrush2 = null;
                    _hotBrush1.Dispose();
                    _hotBrush1 = null;
                    _hotBrush2.Dispose();
                    _hotBrush2 = null;
                    _pressedBrush1.Dispose();
                    _pressedBrush1 = null;
                    _pressedBrush2.Dispose();
                    _pressedBrush2 = null;
                } // if
                base.Dispose(disposing);
            } // if (!_disposed)
        } // Dispose
        #endregion
        #region public ContextMenuStrip methods

        /// <summary>
        /// The context menu associated with this winform control.
        /// </summary>
        [Category("Data"),
        Description("Specifies a ContextMenuStrip to display when the control is clicked."),
        DefaultValue(null)]
        public ContextMenuStrip DropDown
        {
            get { return _theMenu; }
            set { SetMenu(value); }
        }

        private void SetMenu(ContextMenuStrip menu)
        {
            // The previous menu is closed if it is open and unhooked from Closed before it is
            // replaced. Passing null simply detaches the current menu.
            if (_hasMenu)
            {
                if (Checked)
                    _theMenu.Close();
                if (_menuInitialized)
                    _theMenu.Closed -= new ToolStripDropDownClosedEventHandler(TheMenu_Closed);
                _theMenu = null;
                _hasMenu = false;
                _menuInitialized = false;
            }
            if (menu != null)
            {
                _theMenu = menu;
                _hasMenu = true;
                for (int i = 0; i < menu.Items.Count; ++i)
                {
                    // The match is on the exact type, so subclasses of ToolStripSeparator are not
                    // disabled.
                    if (menu.Items[i].GetType() == typeof(ToolStripSeparator))
                    {
                        menu.Items[i].Enabled = false;
                    } // if
                } // for i
            } // if (menu != null)
        }
        #endregion
        #region Private event handlers/dialog helpers
        /// <summary>
        /// Uncheck the button when the menu closes.
        /// </summary>
        private void TheMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // base.Checked is written because this class's Checked setter ignores writes. The
            // OnCheckedChanged that follows sees Checked false and shows nothing.
            if (Checked)
                base.Checked = false;
        }

        #region Events overrides
        /// <summary>
        /// Indicates that the mouse is hovering over the button.
        /// </summary>
        protected override void OnMouseEnter(EventArgs eventargs)
        {
            _hotButton = true;
            base.OnMouseEnter(eventargs);
        }
        /// <summary>
        /// Indicates that the mouse is no longer hovering over the button.
        /// </summary>
        protected override void OnMouseLeave(EventArgs eventargs)
        {
            _hotButton = false;
            base.OnMouseLeave(eventargs);
        }
        /// <summary>
        /// Indicates that the mouse is pressing the button.
        /// </summary>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs mevent)
        {
            _pressedButton = true;
            base.OnMouseDown(mevent);
        }
        /// <summary>
        /// Indicates that the mouse is no longer pressing the button.
        /// </summary>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs mevent)
        {
            _pressedButton = false;
            // Repainting here drops the pressed look as soon as the button is released.
            Invalidate();
            base.OnMouseUp(mevent);
        }
        /// <summary>
        /// Paints the gradient button, its border, the text and the drop-down arrow.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // the button is raised. Fill it with a raised color
            if (_hotButton || Checked)
            {
                // While Checked, meaning the menu is open, the pressed look wins over the hot
                // look.
                if (_pressedButton || Checked)
                {
                    pevent.Graphics.FillRectangle(_pressedBrush1, _buttonRect1);
                    pevent.Graphics.FillRectangle(_pressedBrush2, _buttonRect2);
                }
                else
                {
                    pevent.Graphics.FillRectangle(_hotBrush1, _buttonRect1);
                    pevent.Graphics.FillRectangle(_hotBrush2, _buttonRect2);
                }
            } // if
            else // not a hot button, draw it normally
            {
                pevent.Graphics.FillRectangle(_normalBrush1, _buttonRect1);
                pevent.Graphics.FillRectangle(_normalBrush2, _buttonRect2);
            } // else

            pevent.Graphics.DrawRectangle(_borderPen, _borderRect);
            TextRenderer.DrawText(pevent.Graphics, Text, Font, _textRect, ForeColor, Color.Transparent,
                TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            // if we should draw our arrow
            if (_showArrow)
            {
                // grab our little picture to draw as an arrow with a small menu icon in it
                Image arrow = CommonUserControl.Properties.Resources.Drop1;
                // and draw it on the right side with a smll border, if we have a custom menu
                if (this.Enabled && _hasMenu)
                    pevent.Graphics.DrawImage(arrow, this.Width - arrow.Width - 12,
                        (this.Height - arrow.Height) / 2);
            } // if
        } // OnPaint
        #endregion
        #endregion
        #region Button Rectangle Sizing
        /// <summary>
        /// Set up our rectangle to draw.
        /// </summary>
        private void SetButtonRectangle()
        {
            // The brushes are null only on the first call from the constructor. All six are always
            // created together, so checking one is enough.
            if (_normalBrush1 != null)
            {
                _normalBrush1.Dispose();
                _normalBrush2.Dispose();
                _hotBrush1.Dispose();
                _hotBrush2.Dispose();
                _pressedBrush1.Dispose();
                _pressedBrush2.Dispose();
            }

            // DrawRectangle covers width+1 by height+1 pixels, so subtracting 1 keeps the border
            // inside the client area.
            _borderRect.Width = ClientRectangle.Width - 1;
            _borderRect.Height = ClientRectangle.Height - 1;

            //generate brushes
            _buttonRect1 = new Rectangle(0, 0, ClientRectangle.Width, ClientRectangle.Height / 2);
            // For a height of 23, the top half is 11 px tall, which is odd. The bottom half then
            // starts at y 11 and is 13 px tall, so it reaches past the last row.
            if (_buttonRect1.Height % 2 == 0)
                _buttonRect2 = new Rectangle(0, ClientRectangle.Height / 2,
                                    ClientRectangle.Width, ClientRectangle.Height / 2);
            else
                _buttonRect2 = new Rectangle(0, ClientRectangle.Height / 2,
                                    ClientRectangle.Width, ClientRectangle.Height / 2 + 2);

            // The brushes copy the colour properties at this moment; each colour setter runs this
            // method again.
            _normalBrush1 = new LinearGradientBrush(_buttonRect1, NormalColor1A, NormalColor1B, LinearGradientMode.Vertical);
            _normalBrush2 = new LinearGradientBrush(_buttonRect2, NormalColor2A, NormalColor2B, LinearGradientMode.Vertical);
            _hotBrush1 = new LinearGradientBrush(_buttonRect1, HotColor1A, HotColor1B, LinearGradientMode.Vertical);
            _hotBrush2 = new LinearGradientBrush(_buttonRect2, HotColor2A, HotColor2B, LinearGradientMode.Vertical);
            _pressedBrush1 = new LinearGradientBrush(_buttonRect1, PressedColor1A, PressedColor1B, LinearGradientMode.Vertical);
            _pressedBrush2 = new LinearGradientBrush(_buttonRect2, PressedColor2A, PressedColor2B, LinearGradientMode.Vertical);

            _arrowPoints[0].X = this.Width - 13;
            _arrowPoints[0].Y = this.Height / 2 - 1;
            _arrowPoints[1].X = _arrowPoints[0].X + 7;
            _arrowPoints[1].Y = _arrowPoints[0].Y;
            _arrowPoints[2].X = _arrowPoints[0].X + 3;
            _arrowPoints[2].Y = _arrowPoints[0].Y + 4;
        } // SetButtonRectangle
        #endregion
    }
}
