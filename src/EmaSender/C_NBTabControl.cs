/*
 * Extends TabControl so it can hide its tab headers and stretch the page area over its border by
 * rewriting the TCM_ADJUSTRECT message in WndProc. Each time that message arrives, the rectangle
 * is grown by BorderSize on all four sides. When captions are hidden outside the designer, the
 * message is answered without the default handling that fits the rectangle to the tab headers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace EmaSender
{
    /// <summary>
    /// Элемент TabControl без заголовков
    /// </summary>
    public class C_NBTabControl : System.Windows.Forms.TabControl
    {
        #region structure
         /// <summary>
         /// Matches the Win32 RECT layout of four ints, so it can be read from the message's lParam
         /// and written back to it.
         /// </summary>
         private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
         #endregion
         public C_NBTabControl()
             :base()
        {
            InitializeComponent();
        }
        public C_NBTabControl(IContainer container)
            :base()
        {
            // Adding the control to the container means it is disposed together with that
            // container.
            container.Add(this);
            InitializeComponent();
        }
        #region const
        private const int TCM_FIRST  = 0x1300; 
        /// <summary>
        /// The tab control message that converts between the window and display rectangles.
        /// </summary>
        private const int TCM_ADJUSTRECT = (TCM_FIRST + 40);
        #endregion
        #region Поля и свойства

        /// <summary>
        /// Read only in WndProc, so a change takes effect the next time the control handles
        /// TCM_ADJUSTRECT.
        /// </summary>
        private bool _showTabCaptions; //Показывать заголовки TabPages 
        /// <summary>
        /// Pixels added on each side: 4 turns a 0,0,100,100 rectangle into -4,-4,104,104.
        /// </summary>
        private int _borderSize = 4; //Размер рамки в пикселях
        [Browsable(true)]
        [DefaultValue(false)]
        /// <summary>
        /// Показать заголовки закладок ?
        /// </summary>
        public bool ShowTabCaptions
        {
            get { return _showTabCaptions; }
            set { _showTabCaptions = value; }
        }
        [Browsable(true)]
        [DefaultValue(4)]
        /// <summary>
        /// Размеры рамки в пикселях
        /// </summary>
        public int BorderSize
        {
            get { return _borderSize; }
            set { _borderSize = value; this.Update(); }
        }
        #endregion

        protected override void WndProc(ref Message m)
        {
            try
            {
                // The rectangle is grown and written back before any other handling, so base
                // processing, when it runs, starts from the larger rectangle.
                if ((m.Msg == TCM_ADJUSTRECT))
                {
                    RECT rect = (RECT)m.GetLParam(typeof(RECT));
                    rect.Left = (rect.Left - _borderSize);
                    rect.Right = (rect.Right + _borderSize);
                    rect.Top = (rect.Top - _borderSize);
                    rect.Bottom = (rect.Bottom + _borderSize);
                    Marshal.StructureToPtr(rect, m.LParam, true);
                }

                if (!_showTabCaptions)
                {
                    if (((m.Msg == TCM_ADJUSTRECT)
                                && !DesignMode))
                    {
                        // Returning 1 without calling base keeps the grown rectangle as the page
                        // area; in the designer the base handling still runs, so the headers are
                        // shown while designing.
                        m.Result = new IntPtr(1);
                    }
                    else
                    {
                        base.WndProc(ref m);
                    }
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
            catch { }
        }
        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
         }

        #endregion

    }//

}
