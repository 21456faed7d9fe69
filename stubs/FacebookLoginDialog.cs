// Stand-in for the Facebook sign-in dialog (fb_csharp_sdk_winforms), a sign-in service that is not
// rebuilt: OK gives a successful result with an access token, Cancel or closing leaves it null.
using System.Drawing;
using System.Windows.Forms;
using Facebook;

namespace fb_csharp_sdk_winforms
{
    public class FacebookLoginDialog : Form
    {
        /// <summary>
        /// This stub ignores appId and extendedPermissions; the real dialog opens Facebook's
        /// sign-in page built from them.
        /// </summary>
        public FacebookLoginDialog(string appId, string extendedPermissions)
        {
            Label label = new Label();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();
            this.Text = "Facebook sign-in (stand-in)";
            this.ClientSize = new Size(320, 90);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            label.SetBounds(10, 10, 300, 36);
            label.Text = "Sign in to Facebook as the stand-in user?";
            buttonOk.SetBounds(150, 55, 75, 24);
            buttonOk.Text = "OK";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.SetBounds(235, 55, 75, 24);
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(label);
            this.Controls.Add(buttonOk);
            this.Controls.Add(buttonCancel);
            this.AcceptButton = buttonOk;
            this.CancelButton = buttonCancel;
        }

        public FacebookOAuthResult FacebookOAuthResult { get; private set; }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                FacebookOAuthResult result = new FacebookOAuthResult();
                result.IsSuccess = true;
                result.AccessToken = "stand-in-token";
                FacebookOAuthResult = result;
            }
            base.OnFormClosed(e);
        }
    }
}
