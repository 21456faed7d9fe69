using System;
using System.Windows.Forms;

namespace PhotoResizer
{
    /// <summary>
    /// Shows one photo before it goes to Facebook and asks for its caption.
    /// </summary>
    public partial class FormFacebookPhoto : Form
    {
        public FormFacebookPhoto()
        {
            InitializeComponent();
        }
    }
}
