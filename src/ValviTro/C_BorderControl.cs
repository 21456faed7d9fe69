/*
 * Edits one C_Border through a WinForms user control and raises OnPreview whenever a value
 * changes, so the host can redraw. Reading BorderDraw copies the widget values into the single
 * C_Border the control holds and returns that same instance. Assigning BorderDraw replaces that
 * instance and loads its values into the widgets. The _previewEnabled flag suppresses OnPreview
 * while the constructor and the BorderDraw setter change widgets, so a load fires one preview at
 * the end. BorderType only chooses which panels are visible for the kind of border.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Xml.Serialization;

namespace ValviTro
{
    public class C_BorderControl : UserControl
    {
        public C_BorderControl()
        {
            InitializeComponent();
            // This is turned on only after InitializeComponent, so the ValueChanged events raised
            // while the designer code sets initial values, such as the width of 20, do not reach
            // OnPreview.
            _previewEnabled = true;
        }

        /// <summary>
        /// Обновление
        /// </summary>
        public event EventHandler OnPreview;


        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelFill;
        public System.Windows.Forms.Button buttonFillColor;
        public System.Windows.Forms.Button buttonFillColorPreview;
        public System.Windows.Forms.Label labelFill;
        private System.Windows.Forms.Panel panelDistance;
        public System.Windows.Forms.NumericUpDown numericUpDownDistance;
        public System.Windows.Forms.Label labelDistance;
        private System.Windows.Forms.Panel panelOpacity;
        public System.Windows.Forms.NumericUpDown numericUpDownOpacity;
        public System.Windows.Forms.Label labelOpacity;
        public System.Windows.Forms.Button buttonColor;
        public System.Windows.Forms.Button buttonColorPreview;
        private System.Windows.Forms.Panel panelWidth;
        public System.Windows.Forms.NumericUpDown numericUpDownWidth;
        public System.Windows.Forms.Label labelWidth;
        public System.Windows.Forms.Label labelFrameName;
        public System.Windows.Forms.CheckBox checkBoxFrameName;

        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public C_Border BorderDraw
        {
            // Each read overwrites the held C_Border and returns it, so references returned
            // earlier also see the new values.
            get
            {
                _borderDraw.BorderType = BorderType;
                _borderDraw.Enabled = checkBoxFrameName.Checked;
                _borderDraw.Width = (int)numericUpDownWidth.Value;
                _borderDraw.ForeColor = buttonColorPreview.BackColor;
                _borderDraw.Opacity = (int)numericUpDownOpacity.Value;
                _borderDraw.Distance = (int)numericUpDownDistance.Value;
                _borderDraw.BackColor = buttonFillColorPreview.BackColor;
                _borderDraw.Brush = new SolidBrush(_borderDraw.ForeColor);
                switch (_borderDraw.BorderType)
                {
                    case C_Border.BorderTypeEnum.Shadow:
                        // For Shadow borders the distance spinner acts as the shadow offset, so
                        // Distance and Round both get its value; a spinner value of 8 makes both
                        // 8.
                        _borderDraw.Round = (int)numericUpDownDistance.Value;
                        break;
                    case C_Border.BorderTypeEnum.Outer:
                        break;
                    case C_Border.BorderTypeEnum.Inner:
                        break;
                }
                return _borderDraw;
            }
            set
            {
                // Setting spinner values fires their ValueChanged handlers; clearing the flag
                // stops each field from raising its own OnPreview.
                _previewEnabled = false;
                _borderDraw = value;
                checkBoxFrameName.Checked = _borderDraw.Enabled;
                // NumericUpDown.Value throws ArgumentOutOfRangeException outside its Minimum and
                // Maximum, so the incoming width must be 1 to 1000 and the opacity 0 to 255.
                numericUpDownWidth.Value = _borderDraw.Width;
                buttonColorPreview.BackColor = _borderDraw.ForeColor;
                buttonColorPreview.Update();
                numericUpDownOpacity.Value = (decimal)_borderDraw.Opacity;
                numericUpDownDistance.Value = _borderDraw.Distance;
                buttonFillColorPreview.BackColor = _borderDraw.BackColor;
                buttonFillColorPreview.Update();
                switch (_borderDraw.BorderType)
                {
                    case C_Border.BorderTypeEnum.Shadow:
                        // This overwrites the Distance just loaded, so a Shadow border shows Round
                        // in the spinner; panel visibility is not changed here, only through
                        // BorderType.
                        numericUpDownDistance.Value = _borderDraw.Round;
                        break;
                    case C_Border.BorderTypeEnum.Outer:
                        break;
                    case C_Border.BorderTypeEnum.Inner:
                        break;
                }
                _previewEnabled = true;

                // One preview for the whole load, raised after the flag is back on.
                Preview(this, new EventArgs());
            }
        }

        [Browsable(true)]
        public string Caption
        {
            set { labelFrameName.Text = value; }
            get { return labelFrameName.Text; }
        }
        [Browsable(true)]
        public C_Border.BorderTypeEnum BorderType
        {
            set
            {
                // The distance, opacity and fill panels are hidden first and the distance label is
                // reset, so switching type never leaves another type's panels or label showing.
                // Outer keeps only width and color, Inner adds fill, distance and opacity, and
                // Shadow adds fill and distance with the label changed to offset.
                _borderDraw.BorderType = value;
                //Default
                panelOpacity.Visible = false;
                panelDistance.Visible = false;
                panelFill.Visible = false;

                labelDistance.Text = Properties.Resources.BorderDistance;
                switch (_borderDraw.BorderType)
                {
                    case C_Border.BorderTypeEnum.Outer:
                        break;
                    case C_Border.BorderTypeEnum.Inner:
                        panelFill.Visible = true;
                        panelDistance.Visible = true;
                        panelOpacity.Visible = true;
                        break;
                    case C_Border.BorderTypeEnum.Shadow:
                        labelDistance.Text = Properties.Resources.BorderOffset;
                        panelFill.Visible = true;
                        panelDistance.Visible = true;
                        break;

                    default:
                        break;
                }
            }
            get
            {
                return _borderDraw.BorderType;
            }
        }

        private void buttonColor_Click(object sender, EventArgs e)
        {
            // The color button and its swatch both run this handler; the swatch's BackColor holds
            // the color, and the BorderDraw getter reads it back from there.
            colorDialog.Color = buttonColorPreview.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                buttonColorPreview.BackColor = colorDialog.Color;
                Preview(sender, e);
            }
        }

        private void buttonFillColor_Click(object sender, EventArgs e)
        {
            // Same pattern for the fill color, which becomes the border's BackColor.
            colorDialog.Color = buttonFillColorPreview.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                buttonFillColorPreview.BackColor = colorDialog.Color;
                Preview(sender, e);
            }
        }

        private void numericUpDownDistance_ValueChanged(object sender, EventArgs e)
        {
            Preview(sender, e);
        }

        private void Preview(object sender, EventArgs e)
        {
            // Every widget handler goes through here, so the _previewEnabled check applies to all
            // of them.
            if (_previewEnabled)
            {
                if (OnPreview != null)
                {
                    OnPreview(sender, e);
                }
            }
        }

        private void numericUpDownOpacity_ValueChanged(object sender, EventArgs e)
        {
            Preview(sender, e);
        }

        private void numericUpDownWidth_ValueChanged(object sender, EventArgs e)
        {
            Preview(sender, e);
        }
        private void checkBoxFrameName_CheckedChanged(object sender, EventArgs e)
        {
            Preview(sender, e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(C_BorderControl));
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelFill = new System.Windows.Forms.Panel();
            this.buttonFillColor = new System.Windows.Forms.Button();
            this.buttonFillColorPreview = new System.Windows.Forms.Button();
            this.labelFill = new System.Windows.Forms.Label();
            this.panelDistance = new System.Windows.Forms.Panel();
            this.numericUpDownDistance = new System.Windows.Forms.NumericUpDown();
            this.labelDistance = new System.Windows.Forms.Label();
            this.panelOpacity = new System.Windows.Forms.Panel();
            this.numericUpDownOpacity = new System.Windows.Forms.NumericUpDown();
            this.labelOpacity = new System.Windows.Forms.Label();
            this.buttonColor = new System.Windows.Forms.Button();
            this.buttonColorPreview = new System.Windows.Forms.Button();
            this.panelWidth = new System.Windows.Forms.Panel();
            this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.labelWidth = new System.Windows.Forms.Label();
            this.labelFrameName = new System.Windows.Forms.Label();
            this.checkBoxFrameName = new System.Windows.Forms.CheckBox();
            this.panelMain.SuspendLayout();
            this.panelFill.SuspendLayout();
            this.panelDistance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDistance)).BeginInit();
            this.panelOpacity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOpacity)).BeginInit();
            this.panelWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // colorDialog
            // 
            this.colorDialog.FullOpen = true;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelFill);
            this.panelMain.Controls.Add(this.panelDistance);
            this.panelMain.Controls.Add(this.panelOpacity);
            this.panelMain.Controls.Add(this.buttonColor);
            this.panelMain.Controls.Add(this.buttonColorPreview);
            this.panelMain.Controls.Add(this.panelWidth);
            this.panelMain.Controls.Add(this.labelFrameName);
            this.panelMain.Controls.Add(this.checkBoxFrameName);
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.Name = "panelMain";
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.buttonFillColor);
            this.panelFill.Controls.Add(this.buttonFillColorPreview);
            this.panelFill.Controls.Add(this.labelFill);
            resources.ApplyResources(this.panelFill, "panelFill");
            this.panelFill.Name = "panelFill";
            // 
            // buttonFillColor
            // 
            resources.ApplyResources(this.buttonFillColor, "buttonFillColor");
            this.buttonFillColor.Name = "buttonFillColor";
            this.buttonFillColor.UseVisualStyleBackColor = true;
            this.buttonFillColor.Click += new System.EventHandler(this.buttonFillColor_Click);
            // 
            // buttonFillColorPreview
            // 
            resources.ApplyResources(this.buttonFillColorPreview, "buttonFillColorPreview");
            this.buttonFillColorPreview.Name = "buttonFillColorPreview";
            this.buttonFillColorPreview.UseVisualStyleBackColor = true;
            this.buttonFillColorPreview.Click += new System.EventHandler(this.buttonFillColor_Click);
            // 
            // labelFill
            // 
            resources.ApplyResources(this.labelFill, "labelFill");
            this.labelFill.Name = "labelFill";
            // 
            // panelDistance
            // 
            this.panelDistance.Controls.Add(this.numericUpDownDistance);
            this.panelDistance.Controls.Add(this.labelDistance);
            resources.ApplyResources(this.panelDistance, "panelDistance");
            this.panelDistance.Name = "panelDistance";
            // 
            // numericUpDownDistance
            // 
            resources.ApplyResources(this.numericUpDownDistance, "numericUpDownDistance");
            this.numericUpDownDistance.Name = "numericUpDownDistance";
            this.numericUpDownDistance.ValueChanged += new System.EventHandler(this.numericUpDownDistance_ValueChanged);
            // 
            // labelDistance
            // 
            resources.ApplyResources(this.labelDistance, "labelDistance");
            this.labelDistance.Name = "labelDistance";
            // 
            // panelOpacity
            // 
            this.panelOpacity.Controls.Add(this.numericUpDownOpacity);
            this.panelOpacity.Controls.Add(this.labelOpacity);
            resources.ApplyResources(this.panelOpacity, "panelOpacity");
            this.panelOpacity.Name = "panelOpacity";
            // 
            // numericUpDownOpacity
            // 
            resources.ApplyResources(this.numericUpDownOpacity, "numericUpDownOpacity");
            this.numericUpDownOpacity.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownOpacity.Name = "numericUpDownOpacity";
            this.numericUpDownOpacity.ValueChanged += new System.EventHandler(this.numericUpDownOpacity_ValueChanged);
            // 
            // labelOpacity
            // 
            resources.ApplyResources(this.labelOpacity, "labelOpacity");
            this.labelOpacity.Name = "labelOpacity";
            // 
            // buttonColor
            // 
            resources.ApplyResources(this.buttonColor, "buttonColor");
            this.buttonColor.Name = "buttonColor";
            this.buttonColor.UseVisualStyleBackColor = true;
            this.buttonColor.Click += new System.EventHandler(this.buttonColor_Click);
            // 
            // buttonColorPreview
            // 
            resources.ApplyResources(this.buttonColorPreview, "buttonColorPreview");
            this.buttonColorPreview.Name = "buttonColorPreview";
            this.buttonColorPreview.UseVisualStyleBackColor = true;
            this.buttonColorPreview.Click += new System.EventHandler(this.buttonColor_Click);
            // 
            // panelWidth
            // 
            this.panelWidth.Controls.Add(this.numericUpDownWidth);
            this.panelWidth.Controls.Add(this.labelWidth);
            resources.ApplyResources(this.panelWidth, "panelWidth");
            this.panelWidth.Name = "panelWidth";
            // 
            // numericUpDownWidth
            // 
            resources.ApplyResources(this.numericUpDownWidth, "numericUpDownWidth");
            this.numericUpDownWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            this.numericUpDownWidth.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownWidth.ValueChanged += new System.EventHandler(this.numericUpDownWidth_ValueChanged);
            // 
            // labelWidth
            // 
            resources.ApplyResources(this.labelWidth, "labelWidth");
            this.labelWidth.Name = "labelWidth";
            // 
            // labelFrameName
            // 
            resources.ApplyResources(this.labelFrameName, "labelFrameName");
            this.labelFrameName.Name = "labelFrameName";
            // 
            // checkBoxFrameName
            // 
            resources.ApplyResources(this.checkBoxFrameName, "checkBoxFrameName");
            this.checkBoxFrameName.Name = "checkBoxFrameName";
            this.checkBoxFrameName.UseVisualStyleBackColor = true;
            this.checkBoxFrameName.CheckedChanged += new System.EventHandler(this.checkBoxFrameName_CheckedChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.MinimumSize = new System.Drawing.Size(574, 0);
            this.Name = "C_BorderControl";
            this.panelMain.ResumeLayout(false);
            this.panelFill.ResumeLayout(false);
            this.panelDistance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDistance)).EndInit();
            this.panelOpacity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOpacity)).EndInit();
            this.panelWidth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Created along with the control, so BorderType and BorderDraw can be used before any
        /// border has been assigned; the BorderDraw setter replaces it.
        /// </summary>
        C_Border _borderDraw = new C_Border();
        private bool _previewEnabled;
    }
}
