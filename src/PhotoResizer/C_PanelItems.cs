/*
 * Shows a scrolling, one-per-row list of C_ResizePanel items and keeps every item's width matched
 * to the list's width. The resize and control-added handlers all apply the same width rule.
 * LoadItems rebuilds the list from the settings files it finds, and any exception there is
 * swallowed.
 */
using System;
using System.Windows.Forms;
using C_UsLibPublic;

namespace PhotoResizer
{
    public partial class C_PanelItems : UserControl
    {
        /// <summary>
        /// Ширину тумба необходимо уменьшить на 24
        /// </summary>
        private int widthCorrection = -24;
        public C_PanelItems()
        {
            InitializeComponent();
            this.ControlAdded += new ControlEventHandler(C_PanelItems_ControlAdded);
        }
        /// <summary>
        /// The new item's width and flow break are also set by flowLayoutPanelItems_ControlAdded,
        /// which fires during Controls.Add.
        /// </summary>
        public void Add(string name)
        {
            var z = new C_ResizePanel();
            flowLayoutPanelItems.Controls.Add(z);
            flowLayoutPanelItems.SetFlowBreak(z, true);
        }

        void C_PanelItems_ControlAdded(object sender, ControlEventArgs e)
        {
        }
        
        public C_PanelItems(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        private void flowLayoutPanelItems_Resize(object sender, EventArgs e)
        {
            ItemsSizeCorrect();
        }

        /// <summary>
        /// Example: a list 367 pixels wide gives each item a width of 343. Controls that are not
        /// C_ResizePanel keep their width.
        /// </summary>
        private void ItemsSizeCorrect()
        {
            C_ResizePanel x;
            foreach (Control z in flowLayoutPanelItems.Controls)
            {
                x = z as C_ResizePanel;
                if (x != null)
                {
                    x.Width = flowLayoutPanelItems.Width + widthCorrection;
                }
            }
        }

        private void flowLayoutPanelItems_SizeChanged(object sender, EventArgs e)
        {
            ItemsSizeCorrect();
        }

        /// <summary>
        /// Sizing on arrival keeps a new item matching the others before any later resize.
        /// </summary>
        private void flowLayoutPanelItems_ControlAdded(object sender, ControlEventArgs e)
        {
            C_ResizePanel x = e.Control as C_ResizePanel;
            if (x != null)
            {
                x.Width = flowLayoutPanelItems.Width + widthCorrection;
                flowLayoutPanelItems.SetFlowBreak(x, true);
            }
        }

        public void LoadItems()
        {
            try
            {
                // The search uses the data path of the designer-created first item, so that item
                // must still exist when this runs.
                var files = System.IO.Directory.GetFiles(c_ResizePanel1.ProcessSettings.DataPath,
                    "ResizeSettings_*.XML");
                // With no matching files the list is left empty. The panels taken out are disposed.
                Control[] removed = new Control[flowLayoutPanelItems.Controls.Count];
                // Copying first lets the removed items be disposed after Clear without changing
                // the collection being enumerated.
                flowLayoutPanelItems.Controls.CopyTo(removed, 0);
                flowLayoutPanelItems.Controls.Clear();
                foreach (Control control in removed)
                {
                    control.Dispose();
                }
                C_ResizePanel p;
                foreach (var z in files)
                {
                    p = new C_ResizePanel();
                    flowLayoutPanelItems.Controls.Add(p);
                    // The item is added before LoadSettings, so it is already sized when its
                    // settings load.
                    p.LoadSettings();
                }
            }
            catch (Exception)
            {


            }
        }
    }
}
