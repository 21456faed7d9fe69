/*
 * Shows the resize items, loading them when the form is built and adding one blank item if none
 * load. Lup takes the licence status, maps its product code to an AppModeEnum, shows the first-run
 * dialogs and starts the timer. GetStatValue builds a text summary of each item's options and
 * running counts. On closing, each item's settings are saved and its processed and error counts
 * are added to stored per-target-type user values. Update checks run when the form is first shown
 * and whenever the update component asks for one.
 */
using System;
using System.Windows.Forms;
using C_UsLibPublic;

namespace PhotoResizer
{
	public partial class FormMain : Form
	{
		#region Variables

		private C_UsLib.C_UsLibClientPublic _usLibPublicClient;

		public enum AppModeEnum
		{
			Trial,
			TrialExpired,
			Basic
		}

		/// <summary>
		/// Controls the one-time dialogs in Lup: the expiry dialog shows only on the first call,
		/// and the about dialog only when that dialog did not return OK.
		/// </summary>
		protected bool first = true;
		/// <summary>
		/// Stays TrialExpired until Lup sets a mode from the licence status.
		/// </summary>
		private AppModeEnum _appMode = AppModeEnum.TrialExpired;
		/// <summary>
		/// Null until Lup stores it; while null, GetStatValue returns null without building
		/// details.
		/// </summary>
		protected C_UsLib.C_AppInfo.TStatValue _statValue;
		private C_UsLibPublic.C_Adwords _adwords = new C_UsLibPublic.C_Adwords();

		#endregion

		public FormMain()
		{
			InitializeComponent();

			#region

			// A failure setting the about-page address or restoring the window position is ignored
			// so the form still opens.
			try
			{
				C_UsLibPublic.FormAbout.ApplicationInfoUrl = "http://www.evralia.com/?Command=Info&lang=" + System.Windows.Forms.Application.CurrentCulture.TwoLetterISOLanguageName;
				C_Functions.LoadControlPosition(this);
			}
			catch
			{
			}

			try
			{
				c_PanelItems.LoadItems();
			}
			catch (Exception ex)  //9.5.2012
			{
				C_Exception.ShowException(ex, true);
			}

			// Makes sure at least one item exists, for example on first run when LoadItems finds
			// nothing.
			try
			{
				if (c_PanelItems.flowLayoutPanelItems.Controls.Count <= 0)
				{
					AddNewItem();
				}
			}
			catch (Exception ex)  //9.5.2012
			{
				C_Exception.ShowException(ex, true);
			}

			#endregion
		}

		#region Properties

		public AppModeEnum AppMode
		{
			get { return this._appMode; }
			set { this._appMode = value; }
		}

		#endregion

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			AddNewItem();
		}

		private void AddNewItem()
		{
			// Add is called with null; after it, every panel's settings are saved, not just the
			// new one's, and a failure in one panel is shown while the loop carries on.
			c_PanelItems.Add(null); //19.12.2011
			c_PanelItems.Update();

			try
			{
				// The foreach casts every child control to C_ResizePanel, so any other control
				// throws and the outer catch ends the loop quietly.
				foreach (C_ResizePanel c_ResizePanel in c_PanelItems.flowLayoutPanelItems.Controls)
				{
					try
					{
						c_ResizePanel.SaveSettings();
					}
					catch (Exception ex)  //9.5.2012
					{
						C_Exception.ShowException(ex, true);
					}
				}
			}
			catch
			{
			}
		}

		private void FormMain_Load(object sender, EventArgs e)
		{
			LoadModule();
		}

		public void LoadModule()
		{
			// Passes this form, the two product codes later matched in Lup, and an order-page
			// address ending in the current culture's two-letter language code.
			_usLibPublicClient = new C_UsLib.C_UsLibClientPublic(this, "FIRA,FIRB", "http://www.evralia.com/?Command=Order&AppCode=FIR&Lang=" + System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);  //5.5.2012
		}

		protected void SetAppMode(AppModeEnum appMode)
		{
			_appMode = appMode;
		}

		public C_UsLib.C_AppInfo.TStatValue GetStatValue()
		{
			try
			{
				if (_statValue != null)
				{
					string s = null;
					foreach (C_ResizePanel c_ResizePanel in c_PanelItems.flowLayoutPanelItems.Controls)
					{
						try
						{
							// Each panel adds text such as "X=TFTFT;F;N=13,E=1;": the first letter
							// of each flag, then stored counts plus this session's counts, which
							// are not written back here.
							s = s + c_ResizePanel.ProcessSettings.TargetSettings.TargetType.ToString() + "=";
							s += c_ResizePanel.ProcessSettings.ImageSettings.ResizeEnabled.ToString().Substring(0, 1);
							s += c_ResizePanel.ProcessSettings.ImageSettings.RotateEnabled.ToString().Substring(0, 1);
							s += c_ResizePanel.ProcessSettings.ImageSettings.WatermarkEnabled.ToString().Substring(0, 1);
							s += c_ResizePanel.ProcessSettings.ImageSettings.BorderEnabled.ToString().Substring(0, 1);
							s += c_ResizePanel.ProcessSettings.ImageSettings.RenameEnabled.ToString().Substring(0, 1) + ";";
							s += c_ResizePanel.ProcessSettings.ImageSettings.ColorDepthEnabled.ToString().Substring(0, 1) + ";";
							string key = "ResizePanel" + c_ResizePanel.ProcessSettings.TargetSettings.TargetType.ToString();
							int count = C_Functions.GetUserIntegerValue(key, 0);
							count += c_ResizePanel.Count;
							string key2 = "ResizePanelError" + c_ResizePanel.ProcessSettings.TargetSettings.TargetType.ToString();
							int count2 = C_Functions.GetUserIntegerValue(key2, 0);
							count2 += c_ResizePanel.CountError;

							s += string.Format("N={0},E={1};", count, count2);
						}
						catch (Exception ex)
						{
							// An error replaces the whole string with the exception message,
							// dropping text from earlier panels.
							s = ex.Message;
						}
					}

					_statValue.ApplicationDetails = s;
				}
			}
			catch
			{
			}

			return _statValue;
		}

		public void Lup(C_UsLib.C_AppInfo.TStatValue statValue)
		{
			_statValue = statValue;
			if (first)
			{
				DialogResult dialogResult = C_UsLibPublic.FormExpire.ShowModal(statValue, 14);
				first = (dialogResult != DialogResult.OK);
			}

			if (_statValue != null)
			{
				if (_statValue.Valid)
				{
					// Upper-casing makes matching case-insensitive: FIRA gives Trial, FIRB gives
					// Basic, any other code gives TrialExpired.
					string productCode = _statValue.Code.ToUpper();
					switch (productCode)
					{
						case "FIRA":
							SetAppMode(AppModeEnum.Trial);
							break;
						case "FIRB":
							SetAppMode(AppModeEnum.Basic);
							break;
						default:
							SetAppMode(AppModeEnum.TrialExpired);
							break;
					}
				}
				else
				{
					SetAppMode(AppModeEnum.TrialExpired);
				}

				Random random = new Random();
				// Next's upper bound is exclusive, so the interval falls between 240000 and 899999
				// ms, that is 4 to just under 15 minutes.
				timerAdwords.Interval = random.Next(240000, 900000);
				timerAdwords.Enabled = true;
				_adwords.Enabled = true;
			}
			else
			{
				SetAppMode(AppModeEnum.TrialExpired);
			}

			if (first)
			{
				first = false;
				// The about dialog's title joins the application name with the mode just chosen.
				FireClassLibrary.FormAboutFire.ShowDialog(_statValue, true, 2000, GetStatValue().ApplicationName + " - " + _appMode.ToString());
			}
		}

		public void LBad()
		{
		}

		private void timerAdwords_Tick(object sender, EventArgs e)
		{
		}


		private void buttonSettings_Click(object sender, EventArgs e)
		{

		}

		private void buttonSettings_Click_1(object sender, EventArgs e)
		{
			FormMainSettings formMainSettings = new FormMainSettings();
			formMainSettings.Show();
		}

		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				foreach (C_ResizePanel c_ResizePanel in c_PanelItems.flowLayoutPanelItems.Controls)
				{
					try
					{
						try
						{
							c_ResizePanel.SaveSettings();
						}
						catch (Exception ex)  //9.5.2012
						{
							C_Exception.ShowException(ex, true);
						}

						//count
						string key = "ResizePanel" + c_ResizePanel.ProcessSettings.TargetSettings.TargetType.ToString();
						int count = C_Functions.GetUserIntegerValue(key, 0);
						count += c_ResizePanel.Count;
						C_Functions.SetUserValue(key, count);

						string key2 = "ResizePanelError" + c_ResizePanel.ProcessSettings.TargetSettings.TargetType.ToString();
						int count2 = C_Functions.GetUserIntegerValue(key2, 0);
						count2 += c_ResizePanel.CountError;
						C_Functions.SetUserValue(key2, count2);
					}
					catch
					{
					}
				}
			}
			catch
			{
			}

			try
			{
				C_Functions.SaveControlPosition(this);
			}
			catch
			{
			}
		}

		private void c_UpdateProgram_OnExitApplication(object sender, EventArgs e)
		{
			try
			{
				// Close raises FormClosing, so settings, counts and window position are saved
				// before the application exits.
				Close();
			}
			catch (Exception ex)   //18.5.2012
			{
				C_Exception.ShowException(ex, true);
			}
		}

		private void c_UpdateProgram_OnUpdateRequired(object sender, EventArgs e)
		{
			c_UpdateProgram.AutoUpdate(true);
		}

		private void FormMain_Shown(object sender, EventArgs e)
		{
			c_UpdateProgram.AutoUpdate(true);
		}
	}
}
