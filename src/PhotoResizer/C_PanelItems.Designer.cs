namespace PhotoResizer
{
    partial class C_PanelItems
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(C_PanelItems));
            this.flowLayoutPanelItems = new System.Windows.Forms.FlowLayoutPanel();
            this.c_ResizePanel1 = new PhotoResizer.C_ResizePanel();
            this.flowLayoutPanelItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelItems
            // 
            this.flowLayoutPanelItems.AutoScroll = true;
            this.flowLayoutPanelItems.Controls.Add(this.c_ResizePanel1);
            this.flowLayoutPanelItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelItems.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelItems.Name = "flowLayoutPanelItems";
            this.flowLayoutPanelItems.Size = new System.Drawing.Size(367, 201);
            this.flowLayoutPanelItems.TabIndex = 0;
            this.flowLayoutPanelItems.SizeChanged += new System.EventHandler(this.flowLayoutPanelItems_SizeChanged);
            this.flowLayoutPanelItems.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.flowLayoutPanelItems_ControlAdded);
            this.flowLayoutPanelItems.Resize += new System.EventHandler(this.flowLayoutPanelItems_Resize);
            // 
            // c_ResizePanel1
            // 
            this.c_ResizePanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.c_ResizePanel1.BackColor = System.Drawing.Color.White;
            this.c_ResizePanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.c_ResizePanel1.Cancel = false;
            this.c_ResizePanel1.Count = 0;
            this.c_ResizePanel1.CountError = 0;
            this.flowLayoutPanelItems.SetFlowBreak(this.c_ResizePanel1, true);
            this.c_ResizePanel1.Location = new System.Drawing.Point(3, 3);
            this.c_ResizePanel1.MinimumSize = new System.Drawing.Size(94, 146);
            this.c_ResizePanel1.Name = "c_ResizePanel1";
            this.c_ResizePanel1.Size = new System.Drawing.Size(326, 146);
            this.c_ResizePanel1.TabIndex = 0;
            // 
            // C_PanelItems
            // 
            this.Controls.Add(this.flowLayoutPanelItems);
            this.Name = "C_PanelItems";
            this.Size = new System.Drawing.Size(367, 201);
            this.flowLayoutPanelItems.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.FlowLayoutPanel flowLayoutPanelItems;
        private C_ResizePanel c_ResizePanel1;
    }
}
