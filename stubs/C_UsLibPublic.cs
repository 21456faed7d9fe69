// Stand-in for the maker's public UI library (C_UsLibPublic): error box, About, expiry and
// activation dialogs, ads and the updater. Their licence, ad and update servers can't be had here:
// activation is always refused, no ad is shown and every update check fails.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C_UsLib;

namespace C_UsLibPublic
{
    public static class C_Exception
    {
        public static void ShowException(Exception ex, bool showDialog)
        {
            string text = ex.Message;
            if (ex.InnerException != null)
            {
                text += Environment.NewLine + ex.InnerException.Message;
            }
            MessageBox.Show(text, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    public static class FormAbout
    {
        public static string ApplicationInfoUrl;
    }

    /// <summary>
    /// A plain dialog saying the trial has expired.
    /// </summary>
    public static class FormExpire
    {
        public static DialogResult ShowModal(C_AppInfo.TStatValue statValue, int days)
        {
            string name = statValue == null ? Application.ProductName : statValue.ApplicationName;
            return MessageBox.Show(string.Format("{0}: the {1}-day trial has expired.", name, days), name, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// Asks for a licence number; the licence server stand-in refuses every number.
    /// </summary>
    public static class FormActivation
    {
        public static DialogResult ShowDialog(C_AppInfo.TStatValue statValue, bool modal)
        {
            using (Form form = new Form())
            {
                TextBox textBox = new TextBox();
                Button button = new Button();
                form.Text = "Activation";
                form.ClientSize = new Size(300, 70);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                textBox.SetBounds(10, 10, 280, 20);
                button.SetBounds(210, 40, 80, 24);
                button.Text = "Activate";
                button.DialogResult = DialogResult.OK;
                form.Controls.Add(textBox);
                form.Controls.Add(button);
                form.AcceptButton = button;
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    MessageBox.Show(string.Format("The licence number \"{0}\" was refused by the licence server.", textBox.Text), form.Text);
                }
                return result;
            }
        }
    }

    public class C_Adwords
    {
        public bool Enabled;
    }

    /// <summary>
    /// The updater; its update server can't be had here, so every check ends in UpdateFaild.
    /// </summary>
    public class C_UpdateProgram : Component
    {
        public enum UpdateStatEnum
        {
            None,
            UpdateFaild,
            UpdateFinished,
            NotFoundNewVersion
        }

        public C_UpdateProgram(IContainer container)
        {
            container.Add(this);
        }

        public Version CurrentVersion { get; set; }
        public bool DownloadFileIsOk { get; set; }
        public List<Exception> Exceptions { get; set; }
        public int Interval { get; set; }
        public Form Owner { get; set; }
        public string ProductCode { get; set; }
        public UpdateStatEnum UpdateStatus { get; private set; }

        public event EventHandler OnUpdateRequired;
        public event EventHandler OnExitApplication;

        public void AutoUpdate(bool silent)
        {
            UpdateStatus = UpdateStatEnum.UpdateFaild;
        }
    }
}
