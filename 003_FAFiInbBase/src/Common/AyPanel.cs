using System;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// A panel that lays its controls out in <see cref="ColumnsCount"/> columns, in the order they were added.
    /// </summary>
    public class AyPanel : AyUserControl
    {
        /// <summary>Number of columns of the grid.</summary>
        public int ColumnsCount { get; set; } = 1;

        /// <summary>Share of its view row's width that the panel takes.</summary>
        public float Ratio { get; set; } = 1f;

        public void Add(AyUserControl control)
        {
            Controls.Add(control);
        }

        /// <summary>Puts each control in the next free cell, spanning AyLayout.DefaultBounds.Width columns; the panel takes the height of its rows.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Integer column width, e.g. 301 px over 3 columns gives 100 px per column; a
            // ColumnsCount of zero throws here.
            int w = ClientSize.Width / ColumnsCount, col = 0, y = 0, h = 0;
            foreach (AyUserControl c in Controls)
            {
                int span = c.AyLayout.DefaultBounds.Width;
                // A control that does not fit in the rest of the row starts a new row, 4 px below
                // the tallest control of the row before.
                if (col + span > ColumnsCount)
                {
                    col = 0;
                    y += h + 4;
                    h = 0;
                }
                c.SetBounds(col * w, y, span * w, c.Height);
                col += span;
                h = Math.Max(h, c.Height);
            }
            Height = y + h;
        }
    }
}
