using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Facebook;

namespace PhotoResizer
{
    /// <summary>
    /// Picks the album the photos of a run go to: one of the user's albums, or a new one.
    /// </summary>
    public partial class FormFacebookAlbum : Form
    {
        #region Local Variables
        private List<KeyValuePair<string, string>> _albums = new List<KeyValuePair<string, string>>();
        #endregion
        #region Constructor
        public FormFacebookAlbum()
        {
            InitializeComponent();
            listBoxAlbums.Items.Add(Properties.Resources.FacebookNewAlbum);
            listBoxAlbums.SelectedIndex = 0;
        }
        #endregion
        #region Properties
        /// <summary>
        /// What the client's Get("/me/albums") returned: "data" holds one object per album.
        /// </summary>
        public JsonObject Albums
        {
            set
            {
                _albums.Clear();
                listBoxAlbums.Items.Clear();
                listBoxAlbums.Items.Add(Properties.Resources.FacebookNewAlbum);
                foreach (JsonObject album in (IEnumerable<object>)value["data"])
                {
                    _albums.Add(new KeyValuePair<string, string>(album["id"].ToString(), album["name"].ToString()));
                    listBoxAlbums.Items.Add(album["name"].ToString());
                }
                listBoxAlbums.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The chosen album's name, or the new album's name.
        /// </summary>
        public string AlbumName
        {
            get { return listBoxAlbums.SelectedIndex > 0 ? _albums[listBoxAlbums.SelectedIndex - 1].Value : textBoxAlbumName.Text; }
        }

        /// <summary>
        /// The chosen album's id; null for a new album.
        /// </summary>
        public string AlbumId
        {
            get { return listBoxAlbums.SelectedIndex > 0 ? _albums[listBoxAlbums.SelectedIndex - 1].Key : null; }
        }
        #endregion
        #region Implementation
        private void listBoxAlbums_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxAlbumName.Enabled = listBoxAlbums.SelectedIndex <= 0;
            textBoxMessage.Enabled = listBoxAlbums.SelectedIndex <= 0;
        }
        #endregion
    }
}
