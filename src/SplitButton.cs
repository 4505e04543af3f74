using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calculator
{
    /// <summary>
    /// A button with a menu part: its right MenuButtonWidth pixels show a down arrow and open
    /// Menu below the button, a click on the rest is the button's ordinary Click
    /// </summary>
    public class SplitButton : Button
    {
        /// <summary>
        /// Set by a press on the menu part, so the click that follows it is not raised
        /// </summary>
        private bool m_bMenuPressed;

        /// <summary>
        /// Menu opened by the menu part
        /// </summary>
        public ContextMenuStrip Menu { get; set; }

        /// <summary>
        /// Width of the down arrow
        /// </summary>
        public int MenuArrowSize { get; set; }

        /// <summary>
        /// Width of the menu part on the right
        /// </summary>
        public int MenuButtonWidth { get; set; }

        /// <summary>
        /// A press on the menu part opens the menu
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_bMenuPressed = (Menu != null) && (e.Button == MouseButtons.Left) && (e.X >= Width - MenuButtonWidth);
            if (m_bMenuPressed)
            {
                Menu.Show(this, new Point(0, Height));
                return;
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// The press is over
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_bMenuPressed = false;
        }

        /// <summary>
        /// Click, unless the menu part was pressed
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (!m_bMenuPressed)
            {
                base.OnClick(e);
            }
        }

        /// <summary>
        /// Draw the button, then the separator and the down arrow of the menu part
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            if (Menu != null)
            {
                int iLeft = Width - MenuButtonWidth;
                int iMiddle = iLeft + MenuButtonWidth / 2;
                int iTop = (Height - MenuArrowSize / 4) / 2;
                Color tColor = Enabled ? ForeColor : SystemColors.GrayText;

                using (Pen tPen = new Pen(tColor))
                using (Brush tBrush = new SolidBrush(tColor))
                {
                    pevent.Graphics.DrawLine(tPen, iLeft, 4, iLeft, Height - 5);
                    pevent.Graphics.FillPolygon(tBrush, new Point[] { new Point(iMiddle - MenuArrowSize / 4, iTop), new Point(iMiddle + MenuArrowSize / 4, iTop), new Point(iMiddle, iTop + MenuArrowSize / 4) });
                }
            }
        }
    }
}
