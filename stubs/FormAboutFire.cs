// Stand-in for the maker's About dialog (FireClassLibrary.FormAboutFire): a plain dialog with the
// title and the licence answer's name and details.
using System.Drawing;
using System.Windows.Forms;
using C_UsLib;

namespace FireClassLibrary
{
    public static class FormAboutFire
    {
        public static DialogResult ShowDialog(C_AppInfo.TStatValue statValue, bool modal, int closeAfterMs, string title)
        {
            using (Form form = new Form())
            {
                Label label = new Label();
                Button button = new Button();
                form.Text = title;
                form.ClientSize = new Size(360, 120);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                label.Dock = DockStyle.Fill;
                label.Text = title + "\r\n\r\n" + (statValue == null ? "" : statValue.ApplicationName + "\r\n" + statValue.ApplicationDetails);
                button.Text = "OK";
                button.Dock = DockStyle.Bottom;
                button.DialogResult = DialogResult.OK;
                form.Controls.Add(label);
                form.Controls.Add(button);
                form.AcceptButton = button;
                form.CancelButton = button;
                if (closeAfterMs > 0)
                {
                    Timer timer = new Timer();
                    timer.Interval = closeAfterMs;
                    timer.Tick += delegate { timer.Stop(); form.Close(); };
                    timer.Start();
                }
                return form.ShowDialog();
            }
        }
    }
}
