/*
 * A settings window with one tab for choosing the interface language, activating the license,
 * showing the about box, opening the purchase page and checking for updates. The constructor reads
 * the stored language and binds the language choices to the combo box before it sets
 * _enableChangeLanguage, so selection events raised during binding save nothing. The license
 * buttons call Program.FormMain.LoadModule when GetStatValue returns null, and go on only if a
 * value exists afterwards. Choosing a language writes it through C_Functions.SetUserValue and can
 * restart the application.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PhotoResizer
{
	public class FormMainSettings : Form
	{
		/// <summary>
		/// Language code read when the form opened, with "auto" used when nothing is stored; later
		/// selections are compared with it to decide whether a restart is offered.
		/// </summary>
		private string originalLanguage;

		private EmaSender.C_NBTabControl c_NBTabControl;
		private System.Windows.Forms.TabPage tabPageLicense;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button buttonPurchase;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.GroupBox groupBoxAbout;
		private System.Windows.Forms.Button buttonAbout;
		private System.Windows.Forms.Panel panelHelp;
		private System.Windows.Forms.Label labelHelp;
		private System.Windows.Forms.Panel panelLanguage;
		private System.Windows.Forms.ComboBox comboBoxLanguage;
		private System.Windows.Forms.Label labelLanguge;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button buttonCheckUpdate;
		/// <summary>
		/// Stays false until binding finishes, and also if the constructor throws, so the combo box
		/// handler ignores the events fired by setting DataSource and SelectedValue.
		/// </summary>
		private bool _enableChangeLanguage;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormMainSettings()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			try {
				//
				//	Vycitat hodnoty pre jazyk
                //
                originalLanguage = C_Functions.GetUserValueString("Language", "auto");
                if (string.IsNullOrEmpty(originalLanguage)) {
                    originalLanguage = "auto";
                }
				// Keys are the localized names shown in the list and values are the codes that get
				// stored; two equal resource names would make Add throw, which the catch below
				// reports.
				var oValueLanguageDictionary = new Dictionary<string, string>();
                oValueLanguageDictionary.Add(Properties.Resources.LanguageAuto, "auto");
				oValueLanguageDictionary.Add(Properties.Resources.LanguageEn, "en-US");
				oValueLanguageDictionary.Add(Properties.Resources.LanguageSk, "sk-SK");
				//
				comboBoxLanguage.DataSource = new BindingSource(oValueLanguageDictionary, null);
				comboBoxLanguage.DisplayMember = "Key";
				comboBoxLanguage.ValueMember = "Value";
				comboBoxLanguage.SelectedValue = originalLanguage;
				_enableChangeLanguage = true;
			} catch ( Exception eexp ) {
				C_UsLibPublic.C_Exception.ShowException(eexp, true);
			}
		}
		private void buttonAbout_Click(object sender, EventArgs e) {
			try {
				// Modules load on first use here, and the dialog opens only if that load produced
				// a value.
				if( null == Program.FormMain.GetStatValue()) {
					//
					//	Nacitat moduly
					//
					Program.FormMain.LoadModule();
				}

				if( null != Program.FormMain.GetStatValue()) {
					//
					//	Zobrazit dialogove okno, pre distribuovanie informacii o licenni 
					//
					FireClassLibrary.FormAboutFire.ShowDialog(Program.FormMain.GetStatValue(), true, 0, Program.FormMain.GetStatValue().ApplicationName + " - " + Program.FormMain.AppMode.ToString());
				}
			} catch {
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			//
			//	Zobrazit dialogove okno, pre aktivaciu programu
			//
			if( null == Program.FormMain.GetStatValue()) {
				//
				//	Nacitat moduly
				//
				Program.FormMain.LoadModule();
			}

			// If loading still gave no value, the click does nothing.
			if( null != Program.FormMain.GetStatValue()) {
				C_UsLibPublic.FormActivation.ShowDialog(Program.FormMain.GetStatValue(), true );
			}
		}

		private void buttonPurchase_Click(object sender, EventArgs e)
		{
			//
			//	Aktivacia URL
			//
			try {
				if( null != Program.FormMain.GetStatValue()) {
					// The purchase address is handed to the shell to open, and any failure is
					// shown as a message box.
					System.Diagnostics.Process.Start( Program.FormMain.GetStatValue().PurchaseUrl );
				}
			} catch( Exception eexp ) {
				MessageBox.Show(eexp.Message);
			}
		}

		private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e) {
			if (_enableChangeLanguage && null != comboBoxLanguage.SelectedItem) {
				var oKeyValuePair = (KeyValuePair<string, string>)comboBoxLanguage.SelectedItem;
				// "auto" is stored as an empty string.
				if( "auto" != oKeyValuePair.Value) {
					// Choosing the culture already running puts back the value read when the form
					// opened, so another language chosen before in this session is not kept.
					if (System.Globalization.CultureInfo.CurrentCulture.ToString() != oKeyValuePair.Value ) { 
						C_Functions.SetUserValue("Language", oKeyValuePair.Value);
					}
					else {
						C_Functions.SetUserValue("Language", "auto" == originalLanguage ? "" : originalLanguage);
					}
				}
				else {
					C_Functions.SetUserValue("Language", "");
				}

				// For example, with originalLanguage "auto", picking "en-US" stores "en-US" and
				// asks to restart; picking Auto again stores "" and asks nothing. On OK the main
				// form closes and a new instance of the executable is started.
				if (originalLanguage != oKeyValuePair.Value && MessageBox.Show(Properties.Resources.Restart, Properties.Resources.ConfirmationTitle, MessageBoxButtons.OKCancel) == DialogResult.OK) {
					Program.FormMain.Close();
					System.Diagnostics.Process.Start(Application.ExecutablePath);
				}
			}
		}

		private void buttonCheckUpdate_Click(object sender, EventArgs e) 
		{
			Program.FormMain.c_UpdateProgram.AutoUpdate(true);
			// AutoUpdate runs before UpdateStatus is read, and any status not listed below shows
			// no message.
			switch( Program.FormMain.c_UpdateProgram.UpdateStatus ) {
				case C_UsLibPublic.C_UpdateProgram.UpdateStatEnum.UpdateFaild:
					MessageBox.Show(Properties.Resources.UpdateNoConnection);
					break;
				case C_UsLibPublic.C_UpdateProgram.UpdateStatEnum.UpdateFinished:
				case C_UsLibPublic.C_UpdateProgram.UpdateStatEnum.NotFoundNewVersion:
					MessageBox.Show(Properties.Resources.UpdateIsUpdated);
					break;
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit dispose releases the designer components; finalizer calls skip
			// them.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMainSettings));
			this.c_NBTabControl = new EmaSender.C_NBTabControl(this.components);
			this.tabPageLicense = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.buttonCheckUpdate = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.buttonPurchase = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBoxAbout = new System.Windows.Forms.GroupBox();
			this.buttonAbout = new System.Windows.Forms.Button();
			this.panelLanguage = new System.Windows.Forms.Panel();
			this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
			this.labelLanguge = new System.Windows.Forms.Label();
			this.panelHelp = new System.Windows.Forms.Panel();
			this.labelHelp = new System.Windows.Forms.Label();
			this.c_NBTabControl.SuspendLayout();
			this.tabPageLicense.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBoxAbout.SuspendLayout();
			this.panelLanguage.SuspendLayout();
			this.panelHelp.SuspendLayout();
			this.SuspendLayout();
			// 
			// c_NBTabControl
			// 
			resources.ApplyResources(this.c_NBTabControl, "c_NBTabControl");
			this.c_NBTabControl.Controls.Add(this.tabPageLicense);
			this.c_NBTabControl.Name = "c_NBTabControl";
			this.c_NBTabControl.SelectedIndex = 0;
			// 
			// tabPageLicense
			// 
			resources.ApplyResources(this.tabPageLicense, "tabPageLicense");
			this.tabPageLicense.Controls.Add(this.groupBox3);
			this.tabPageLicense.Controls.Add(this.groupBox2);
			this.tabPageLicense.Controls.Add(this.groupBox1);
			this.tabPageLicense.Controls.Add(this.groupBoxAbout);
			this.tabPageLicense.Controls.Add(this.panelLanguage);
			this.tabPageLicense.Controls.Add(this.panelHelp);
			this.tabPageLicense.Name = "tabPageLicense";
			this.tabPageLicense.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.buttonCheckUpdate);
			this.groupBox3.ForeColor = System.Drawing.Color.Black;
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// buttonCheckUpdate
			// 
			resources.ApplyResources(this.buttonCheckUpdate, "buttonCheckUpdate");
			this.buttonCheckUpdate.Name = "buttonCheckUpdate";
			this.buttonCheckUpdate.UseVisualStyleBackColor = true;
			this.buttonCheckUpdate.Click += new System.EventHandler(this.buttonCheckUpdate_Click);
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.buttonPurchase);
			this.groupBox2.ForeColor = System.Drawing.Color.Black;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// buttonPurchase
			// 
			resources.ApplyResources(this.buttonPurchase, "buttonPurchase");
			this.buttonPurchase.Name = "buttonPurchase";
			this.buttonPurchase.UseVisualStyleBackColor = true;
			this.buttonPurchase.Click += new System.EventHandler(this.buttonPurchase_Click);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.ForeColor = System.Drawing.Color.Black;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.ForeColor = System.Drawing.Color.Black;
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// groupBoxAbout
			// 
			resources.ApplyResources(this.groupBoxAbout, "groupBoxAbout");
			this.groupBoxAbout.Controls.Add(this.buttonAbout);
			this.groupBoxAbout.ForeColor = System.Drawing.Color.Black;
			this.groupBoxAbout.Name = "groupBoxAbout";
			this.groupBoxAbout.TabStop = false;
			// 
			// buttonAbout
			// 
			resources.ApplyResources(this.buttonAbout, "buttonAbout");
			this.buttonAbout.Name = "buttonAbout";
			this.buttonAbout.UseVisualStyleBackColor = true;
			this.buttonAbout.Click += new System.EventHandler(this.buttonAbout_Click);
			// 
			// panelLanguage
			// 
			resources.ApplyResources(this.panelLanguage, "panelLanguage");
			this.panelLanguage.Controls.Add(this.comboBoxLanguage);
			this.panelLanguage.Controls.Add(this.labelLanguge);
			this.panelLanguage.Name = "panelLanguage";
			// 
			// comboBoxLanguage
			// 
			resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
			this.comboBoxLanguage.FormattingEnabled = true;
			this.comboBoxLanguage.Name = "comboBoxLanguage";
			this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
			// 
			// labelLanguge
			// 
			resources.ApplyResources(this.labelLanguge, "labelLanguge");
			this.labelLanguge.Name = "labelLanguge";
			// 
			// panelHelp
			// 
			resources.ApplyResources(this.panelHelp, "panelHelp");
			this.panelHelp.Controls.Add(this.labelHelp);
			this.panelHelp.Name = "panelHelp";
			// 
			// labelHelp
			// 
			resources.ApplyResources(this.labelHelp, "labelHelp");
			this.labelHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(120)))), ((int)(((byte)(7)))));
			this.labelHelp.Name = "labelHelp";
			// 
			// FormMainSettings
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.c_NBTabControl);
			this.Name = "FormMainSettings";
			this.c_NBTabControl.ResumeLayout(false);
			this.tabPageLicense.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBoxAbout.ResumeLayout(false);
			this.panelLanguage.ResumeLayout(false);
			this.panelLanguage.PerformLayout();
			this.panelHelp.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
