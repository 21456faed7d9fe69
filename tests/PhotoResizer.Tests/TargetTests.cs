/*
 * Sends processed photos to the FTP, clipboard and Facebook targets and checks where they end up.
 * The FTP test starts a local pyftpdlib server through python3, waits for its port and kills it in
 * finally. With wrong credentials, the panel must show a message with the 530 reply and be left
 * idle. The Facebook test answers dialogs by type, first cancelling the sign-in and then naming a
 * new album, and reads the album folders under the client's service folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PhotoResizer.Tests
{
    /// <summary>
    /// The FTP, clipboard and Facebook targets, each through the panel's own path.
    /// </summary>
    [Collection("ui")]
    public class TargetTests
    {
        /// <summary>
        /// Starts python3 with the given arguments and polls the port with TcpClient up to 100
        /// times, 100 ms apart, so it waits about ten seconds at most. The process is returned even
        /// if the port never opens, and the caller must kill it.
        /// </summary>
        private static Process StartServer(string arguments, int port)
        {
            Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3", arguments) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                    {
                        // A successful connection means the server is listening; the using block
                        // closes the probe connection.
                        return server;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            return server;
        }

        /// <summary>
        /// Creates a fresh panel with the given target type and source root and leaves the other
        /// settings at their defaults.
        /// </summary>
        private static C_ResizePanel Panel(C_TargetSettings.TargetTypeEnum targetType, string source)
        {
            C_ResizePanel panel = Ui.NewPanel();
            panel.ProcessSettings.TargetSettings.TargetType = targetType;
            panel.ProcessSettings.SourceSettings.RootUri = source;
            return panel;
        }

        [Fact]
        public void FtpUploadsIntoTheSubfolderAndARefusedLoginIsShown()
        {
            string folder = Ui.TempFolder();
            string server = Ui.TempFolder();
            Directory.CreateDirectory(Path.Combine(folder, "trip"));
            // Ftp folders staged by earlier runs under the PhotoResizer temp folders are removed,
            // so the empty check after the upload sees only this run's files.
            foreach (string staged in Directory.GetDirectories(Path.GetTempPath(), "PhotoResizer*").SelectMany(d => Directory.GetDirectories(d, "Ftp", SearchOption.AllDirectories)))
            {
                Directory.Delete(staged, true);
            }
            // Serves the temp server folder as root on port 2127, with write access and one user
            // account.
            Process ftp = StartServer("-m pyftpdlib -p 2127 -w -d " + server + " -u user -P pass", 2127);
            try
            {
                C_ResizePanel panel = Panel(C_TargetSettings.TargetTypeEnum.Ftp, folder);
                panel.ProcessSettings.SourceSettings.IncludeSubdirectories = true;
                panel.ProcessSettings.TargetSettings.FtpSettings.FtpUrl = "ftp://127.0.0.1:2127/";
                panel.ProcessSettings.TargetSettings.FtpSettings.UserName = "user";
                panel.ProcessSettings.TargetSettings.FtpSettings.Password = "pass";
                Ui.Drop(panel, ImageStepTests.Photo(Path.Combine(folder, "trip", "a.jpg"), 40, 30, ImageFormat.Jpeg), ImageStepTests.Photo(Path.Combine(folder, "b.jpg"), 40, 30, ImageFormat.Jpeg));
                // With subfolders on, a.jpg keeps its trip folder on the server, while b.jpg goes
                // to the root.
                Assert.True(File.Exists(Path.Combine(server, "trip", "a.jpg")));
                Assert.True(File.Exists(Path.Combine(server, "b.jpg")));
                // No staged jpg copy may remain in an Ftp folder after the upload.
                Assert.Empty(Directory.GetDirectories(Path.GetTempPath(), "PhotoResizer*").SelectMany(d => Directory.GetFiles(d, "*.jpg", SearchOption.AllDirectories)).Where(f => f.Contains("Ftp")));

                panel.ProcessSettings.TargetSettings.FtpSettings.Password = "wrong";
                List<string> shown = Ui.Answer(DialogResult.OK, () => Ui.Drop(panel, ImageStepTests.Photo(Path.Combine(folder, "c.jpg"), 40, 30, ImageFormat.Jpeg)));
                // 530 is the FTP reply for a refused login. The file must not arrive, and the busy
                // flag must be clear again.
                Assert.Contains(shown, s => s.Contains("530"));
                Assert.False(File.Exists(Path.Combine(server, "c.jpg")));
                Assert.False((bool)Ui.Field(panel, "_isBusy"));
            }
            finally
            {
                ftp.Kill();
            }
        }

        [Fact]
        public void ClipboardTargetPutsTheProcessedImageOnTheClipboard()
        {
            string folder = Ui.TempFolder();
            C_ResizePanel panel = Panel(C_TargetSettings.TargetTypeEnum.Clipboard, folder);
            panel.ProcessSettings.ImageSettings.ImageResizeSettings.NewSize = new System.Drawing.Size(20, 20);
            // Clearing first means ContainsImage can only be true because of this drop.
            Clipboard.Clear();
            List<string> shown = Ui.Answer(DialogResult.OK, () => Ui.Drop(panel, ImageStepTests.Photo(Path.Combine(folder, "a.png"), 40, 30, ImageFormat.Png)));
            Assert.Contains(shown, s => s.Contains(Properties.Resources.ClipboardNotify));
            Assert.True(Clipboard.ContainsImage());
        }

        [Fact]
        public void FacebookUploadsIntoANewAlbumAndACancelledSignInUploadsNothing()
        {
            string folder = Ui.TempFolder();
            C_ResizePanel panel = Panel(C_TargetSettings.TargetTypeEnum.Facebook, folder);
            panel.ProcessSettings.TargetSettings.FacebookMode = C_TargetSettings.FacebookModeEnum.AskForAlbum;
            string[] photos = { ImageStepTests.Photo(Path.Combine(folder, "a.jpg"), 40, 30, ImageFormat.Jpeg), ImageStepTests.Photo(Path.Combine(folder, "b.jpg"), 40, 30, ImageFormat.Jpeg) };
            string service = Facebook.FacebookClient.ServiceFolder;
            int albums = Directory.GetDirectories(service).Length;

            // The sign-in dialog is cancelled and the other dialogs get OK; the album folder count
            // must not grow.
            List<string> cancelled = Ui.Answer(DialogResult.Cancel, () => Ui.Drop(panel, photos), form => form is fb_csharp_sdk_winforms.FacebookLoginDialog ? DialogResult.Cancel : DialogResult.OK);
            Assert.Contains(cancelled, s => s.Contains(Properties.Resources.FbTransferCanceled));
            Assert.Equal(albums, Directory.GetDirectories(service).Length);

            Ui.Answer(DialogResult.OK, () => Ui.Drop(panel, photos), form =>
            {
                FormFacebookAlbum albumForm = form as FormFacebookAlbum;
                if (albumForm != null)
                {
                    // The album dialog gets a name, and every dialog is answered OK.
                    albumForm.textBoxAlbumName.Text = "Trip";
                }
                return DialogResult.OK;
            });
            // Single requires exactly one album folder whose album.txt starts with that name, and
            // that folder must hold both photos.
            string album = Directory.GetDirectories(service).Single(d => File.Exists(Path.Combine(d, "album.txt")) && File.ReadAllLines(Path.Combine(d, "album.txt"))[0] == "Trip");
            Assert.Equal(new[] { "a.jpg", "b.jpg" }, Directory.GetFiles(album, "*.jpg").Select(Path.GetFileName).OrderBy(n => n).ToArray());
        }
    }
}
