using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace PhotoResizer
{
    /// <summary>
    /// FTP transfers of an FTP target, with the user name and password of its settings.
    /// </summary>
    public class C_Ftp
    {
        #region Implementation
        /// <summary>
        /// The names in the folder at url; throws when the server refuses.
        /// </summary>
        public List<string> ListDir(C_FtpSettings ftpSettings, string url)
        {
            List<string> names = new List<string>();
            FtpWebRequest request = CreateRequest(ftpSettings, url, WebRequestMethods.Ftp.ListDirectory);
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Length > 0)
                    {
                        names.Add(line);
                    }
                }
            }
            return names;
        }

        /// <summary>
        /// Makes the folder at url and the folders above it below FtpUrl; one that exists stays.
        /// </summary>
        public void MakeDirectory(C_FtpSettings ftpSettings, string url)
        {
            string root = ftpSettings.FtpUrl.TrimEnd('/');
            string path = root;
            foreach (string part in url.Substring(root.Length).Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                path += "/" + part;
                try
                {
                    FtpWebRequest request = CreateRequest(ftpSettings, path, WebRequestMethods.Ftp.MakeDirectory);
                    request.GetResponse().Close();
                }
                catch (WebException ex)
                {
                    FtpWebResponse response = ex.Response as FtpWebResponse;
                    // 550: the folder exists already.
                    if (response == null || response.StatusCode != FtpStatusCode.ActionNotTakenFileUnavailable)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Uploads the local file as remoteName, relative to FtpUrl with '/' between folders.
        /// </summary>
        public void UploadFile(C_FtpSettings ftpSettings, string localPath, string remoteName)
        {
            FtpWebRequest request = CreateRequest(ftpSettings, ftpSettings.FtpUrl.TrimEnd('/') + "/" + remoteName, WebRequestMethods.Ftp.UploadFile);
            using (FileStream file = File.OpenRead(localPath))
            using (Stream stream = request.GetRequestStream())
            {
                file.CopyTo(stream);
            }
            request.GetResponse().Close();
        }

        /// <summary>
        /// Tries the settings: lists FtpUrl, throwing the server's answer when that fails.
        /// </summary>
        public void CheckConnection(C_FtpSettings ftpSettings)
        {
            ListDir(ftpSettings, ftpSettings.FtpUrl);
        }

        private static FtpWebRequest CreateRequest(C_FtpSettings ftpSettings, string url, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Credentials = new NetworkCredential(ftpSettings.UserName ?? "anonymous", ftpSettings.Password ?? "");
            request.UseBinary = true;
            request.KeepAlive = false;
            return request;
        }
        #endregion
    }
}
