// Stand-in for the Facebook client library (namespace Facebook), which no registry here serves,
// and for the Facebook service, which can't be had. The "service" is a folder on this machine,
// set by the environment variable PHOTORESIZER_FACEBOOK_DIR (default: FacebookStandIn in the
// user's local application data): each album is a subfolder holding album.txt (its name, then its
// message) and its photos, each photo beside a .txt file with its caption. me/photos goes to the
// subfolder "photos", me/feed to "feed".
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace Facebook
{
    public class JsonObject : Dictionary<string, object>
    {
    }

    public class FacebookOAuthResult
    {
        public bool IsSuccess { get; set; }
        public string AccessToken { get; set; }
        public string ErrorDescription { get; set; }
    }

    public class FacebookMediaObject
    {
        private byte[] _value;

        public string ContentType { get; set; }
        public string FileName { get; set; }

        public void SetValue(byte[] value)
        {
            _value = value;
        }

        public byte[] GetValue()
        {
            return _value;
        }
    }

    public class FacebookUploadProgressChangedEventArgs : ProgressChangedEventArgs
    {
        public FacebookUploadProgressChangedEventArgs(int progressPercentage)
            : base(progressPercentage, null)
        {
        }
    }

    public class FacebookApiEventArgs : AsyncCompletedEventArgs
    {
        public FacebookApiEventArgs(Exception error, bool cancelled)
            : base(error, cancelled, null)
        {
        }
    }

    public class FacebookClient
    {
        private const int ChunkSize = 16384;
        private volatile bool _cancel;

        public event EventHandler<FacebookUploadProgressChangedEventArgs> UploadProgressChanged;
        public event EventHandler<FacebookApiEventArgs> PostCompleted;

        public FacebookClient()
        {
        }

        /// <summary>
        /// The token is dropped here, unlike the Facebook client library, which keeps it as
        /// AccessToken and sends it with each request.
        /// </summary>
        public FacebookClient(string accessToken)
        {
        }

        public static string ServiceFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("PHOTORESIZER_FACEBOOK_DIR");
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FacebookStandIn");
                }
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// Only /me/albums is served: {"data": [{"id", "name"}, ...]}.
        /// </summary>
        public object Get(string path)
        {
            if (path.Trim('/') != "me/albums")
            {
                // The Facebook client library sends any path to the Graph API; this stub throws
                // ArgumentException for every other path instead.
                throw new ArgumentException("Not served by the stand-in: " + path);
            }
            List<object> albums = new List<object>();
            foreach (string dir in Directory.GetDirectories(ServiceFolder))
            {
                string info = Path.Combine(dir, "album.txt");
                if (File.Exists(info))
                {
                    JsonObject album = new JsonObject();
                    album["id"] = Path.GetFileName(dir);
                    album["name"] = File.ReadAllLines(info)[0];
                    albums.Add(album);
                }
            }
            JsonObject result = new JsonObject();
            result["data"] = albums;
            return result;
        }

        /// <summary>
        /// Only /me/albums is served: makes an album from "name" and "message" and returns its id.
        /// </summary>
        public object Post(string path, IDictionary<string, object> parameters)
        {
            if (path.Trim('/') != "me/albums")
            {
                throw new ArgumentException("Not served by the stand-in: " + path);
            }
            string id = "album_" + DateTime.Now.Ticks;
            string dir = Path.Combine(ServiceFolder, id);
            Directory.CreateDirectory(dir);
            object message;
            parameters.TryGetValue("message", out message);
            File.WriteAllText(Path.Combine(dir, "album.txt"), parameters["name"] + Environment.NewLine + message);
            JsonObject result = new JsonObject();
            result["id"] = id;
            return result;
        }

        /// <summary>
        /// Writes the "source" photo (caption "name" or "message") to &lt;albumId&gt;/photos,
        /// me/photos or me/feed, raising UploadProgressChanged as the bytes go, then PostCompleted.
        /// </summary>
        public void PostAsync(string path, IDictionary<string, object> parameters)
        {
            _cancel = false;
            SynchronizationContext context = SynchronizationContext.Current;
            ThreadPool.QueueUserWorkItem(delegate
            {
                Exception error = null;
                try
                {
                    error = Upload(path, parameters, context);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                FacebookApiEventArgs args = new FacebookApiEventArgs(_cancel ? null : error, _cancel);
                Raise(context, delegate { if (PostCompleted != null) PostCompleted(this, args); });
            });
        }

        public void CancelAsync()
        {
            _cancel = true;
        }

        private Exception Upload(string path, IDictionary<string, object> parameters, SynchronizationContext context)
        {
            string[] parts = path.Trim('/').Split('/');
            string folder = parts[0] == "me" ? parts[1] : parts[0];
            string dir = Path.Combine(ServiceFolder, folder);
            if (parts[0] != "me" && !Directory.Exists(dir))
            {
                return new Exception("Unknown album: " + folder);
            }
            Directory.CreateDirectory(dir);
            FacebookMediaObject media = (FacebookMediaObject)parameters["source"];
            byte[] bytes = media.GetValue();
            string target = Path.Combine(dir, media.FileName);
            using (FileStream stream = File.Create(target))
            {
                for (int sent = 0; sent < bytes.Length; sent += ChunkSize)
                {
                    if (_cancel)
                    {
                        break;
                    }
                    stream.Write(bytes, sent, Math.Min(ChunkSize, bytes.Length - sent));
                    int percent = (int)(100L * Math.Min(sent + ChunkSize, bytes.Length) / bytes.Length);
                    Raise(context, delegate { if (UploadProgressChanged != null) UploadProgressChanged(this, new FacebookUploadProgressChangedEventArgs(percent)); });
                }
            }
            if (_cancel)
            {
                File.Delete(target);
                return null;
            }
            object caption;
            if (parameters.TryGetValue("name", out caption) || parameters.TryGetValue("message", out caption))
            {
                File.WriteAllText(target + ".txt", caption.ToString());
            }
            return null;
        }

        private static void Raise(SynchronizationContext context, SendOrPostCallback callback)
        {
            if (context != null)
            {
                context.Post(callback, null);
            }
            else
            {
                callback(null);
            }
        }
    }
}
