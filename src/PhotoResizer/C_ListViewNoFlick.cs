using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PhotoResizer
{
    /// <summary>
    /// A ListView that paints double-buffered, so the thumbnails don't flicker.
    /// </summary>
    public class C_ListViewNoFlick : ListView
    {
        public C_ListViewNoFlick(IContainer container)
        {
            container.Add(this);
            this.DoubleBuffered = true;
        }
    }
}
