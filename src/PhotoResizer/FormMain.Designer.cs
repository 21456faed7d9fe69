using System;
using System.Collections.Generic;

namespace PhotoResizer
{
	partial class FormMain
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonSettings = new System.Windows.Forms.Button();
			this.imageListButtons = new System.Windows.Forms.ImageList(this.components);
			this.timerAdwords = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.panelHelp = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.panelHelpTop = new System.Windows.Forms.Panel();
			this.c_UpdateProgram = new C_UsLibPublic.C_UpdateProgram(this.components);
			this.c_PanelItems = new C_PanelItems(this.components);
			this.flowLayoutPanelButtons.SuspendLayout();
			this.panelHelp.SuspendLayout();
			this.panelHelpTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowLayoutPanelButtons
			// 
			resources.ApplyResources(this.flowLayoutPanelButtons, "flowLayoutPanelButtons");
			this.flowLayoutPanelButtons.BackColor = System.Drawing.Color.FromArgb(218, 227, 254);
			this.flowLayoutPanelButtons.Controls.Add(this.buttonAdd);
			this.flowLayoutPanelButtons.Controls.Add(this.buttonSettings);
			this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
			// 
			// buttonAdd
			// 
			this.buttonAdd.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.buttonAdd, "buttonAdd");
			this.buttonAdd.Image = global::PhotoResizer.Properties.Resources._112_Plus_Blue_16x16_72;
			this.buttonAdd.Name = "buttonAdd";
			this.toolTip1.SetToolTip(this.buttonAdd, resources.GetString("buttonAdd.ToolTip"));
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonSettings
			// 
			this.buttonSettings.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.buttonSettings, "buttonSettings");
			this.flowLayoutPanelButtons.SetFlowBreak(this.buttonSettings, true);
			this.buttonSettings.ImageList = this.imageListButtons;
			this.buttonSettings.Name = "buttonSettings";
			this.toolTip1.SetToolTip(this.buttonSettings, resources.GetString("buttonSettings.ToolTip"));
			this.buttonSettings.UseVisualStyleBackColor = true;
			this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click_1);
			// 
			// imageListButtons
			// 
			this.imageListButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListButtons.ImageStream")));
			this.imageListButtons.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListButtons.Images.SetKeyName(0, "112_Plus_Green_32x32_72.png");
			this.imageListButtons.Images.SetKeyName(1, "023_Tip_32x32_72.png");
			// 
			// toolTip1
			// 
			this.toolTip1.IsBalloon = true;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Image = global::PhotoResizer.Properties.Resources._112_RightArrowLong_Orange_16x16_72;
			this.label5.Name = "label5";
			this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.toolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
			// 
			// panelHelp
			// 
			this.panelHelp.BackColor = System.Drawing.Color.FromArgb(218, 227, 254);
			this.panelHelp.Controls.Add(this.label1);
			this.panelHelp.Controls.Add(this.panelHelpTop);
			resources.ApplyResources(this.panelHelp, "panelHelp");
			this.panelHelp.Name = "panelHelp";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.DimGray;
			this.label1.Name = "label1";
			// 
			// panelHelpTop
			// 
			this.panelHelpTop.Controls.Add(this.label4);
			this.panelHelpTop.Controls.Add(this.label5);
			this.panelHelpTop.Controls.Add(this.label6);
			resources.ApplyResources(this.panelHelpTop, "panelHelpTop");
			this.panelHelpTop.Name = "panelHelpTop";
			// 
			// c_UpdateProgram
			// 
			this.c_UpdateProgram.CurrentVersion = ((System.Version)(resources.GetObject("c_UpdateProgram.CurrentVersion")));
			this.c_UpdateProgram.DownloadFileIsOk = false;
			this.c_UpdateProgram.Exceptions = ((List<Exception>)(resources.GetObject("c_UpdateProgram.Exceptions")));
			this.c_UpdateProgram.Interval = 240;
			this.c_UpdateProgram.Owner = this;
			this.c_UpdateProgram.ProductCode = "FIR";
			this.c_UpdateProgram.OnUpdateRequired += new System.EventHandler(this.c_UpdateProgram_OnUpdateRequired);
			this.c_UpdateProgram.OnExitApplication += new System.EventHandler(this.c_UpdateProgram_OnExitApplication);
			// 
			// c_PanelItems
			// 
			resources.ApplyResources(this.c_PanelItems, "c_PanelItems");
			this.c_PanelItems.Name = "c_PanelItems";
			// 
			// FormMain
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.Controls.Add(this.c_PanelItems);
			this.Controls.Add(this.panelHelp);
			this.Controls.Add(this.flowLayoutPanelButtons);
			this.MaximizeBox = false;
			this.Name = "FormMain";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.Shown += new System.EventHandler(this.FormMain_Shown);
			this.flowLayoutPanelButtons.ResumeLayout(false);
			this.panelHelp.ResumeLayout(false);
			this.panelHelpTop.ResumeLayout(false);
			this.panelHelpTop.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButtons;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonSettings;
		private C_PanelItems c_PanelItems;
		private System.Windows.Forms.Timer timerAdwords;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Panel panelHelp;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ImageList imageListButtons;
		public C_UsLibPublic.C_UpdateProgram c_UpdateProgram;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelHelpTop;
	}
}
