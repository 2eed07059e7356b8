/*
 * Collects one numeric calibration value for DeviceControl. The constructor reads the guide,
 * quantity and unit texts at DeviceControl.calInputIndex. The key filter keeps the box parseable
 * as a float. SET writes the parsed value to calInputValue at that same index and clears
 * calCancel, while CANCEL sets calCancel. So calInputIndex must be set before construction and
 * stay unchanged until the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PressButtonDemo.Calib
{
    /// <summary>
    /// Input form
    /// </summary>
    public class FormInput : Form
    {
        #region Main Code

        private IContainer components;
        private Label labelGuide;
        private TextBox textBoxQuantity;
        private Label labelQuantity;
        private Label labelUnit;
        private Button buttonNext;
        private Button buttonCancel;

        public FormInput()
        {
            InitializeComponent();

            // These overwrite the designer texts; calInputIndex must lie within all three arrays
            // or an IndexOutOfRangeException is thrown here.
            labelGuide.Text = DeviceControl.calInputGuideQuantity[DeviceControl.calInputIndex];
            labelQuantity.Text = DeviceControl.calInputQuantity[DeviceControl.calInputIndex];
            labelUnit.Text = DeviceControl.calInputQuantityUnit[DeviceControl.calInputIndex];
            // Removes the designer placeholder so the box starts empty.
            textBoxQuantity.Clear();
        }

        #endregion

        #region OTHERS

        /// <summary>
        /// Enter with parseable text submits; Enter with unparseable text is neither submitted nor
        /// blocked. Any other key except Backspace is checked against the text it would produce.
        /// </summary>
        private void textBoxQuantity_KeyPress(object sender, KeyPressEventArgs e)
        {
            // IF ENTER IS PRESSED WITH A VALID NUMBER...
            if (e.KeyChar == '\r')
            {
                TextBox tb = (TextBox)sender;
                string val = tb.Text;
                float d;
                if (float.TryParse(val, out d))
                {
                    buttonNext_Click(sender, e);
                    return;
                }
            }

            // IF NOT BACKSPACE...
            else if (e.KeyChar != (int)Keys.Back)
            {
                TextBox tb = (TextBox)sender;
                // The key replaces the selection at the caret, so the check runs on that result.
                string val = tb.Text.Remove(tb.SelectionStart, tb.SelectionLength);

                // IF THE TEXT IS EMPTY, ALLOW A LEADING + or - SIGN...
                if (val == string.Empty)
                {
                    // A lone sign fails float.TryParse, so it is allowed only when it would be the
                    // whole text.
                    if (e.KeyChar.ToString() == "-" || e.KeyChar.ToString() == "+")
                    {
                        return;
                    }
                }

                // FOR OTHER SITUATIONS...
                val = val.Insert(tb.SelectionStart, e.KeyChar.ToString());
                float d;
                // Example: text "1" with the caret at the end; '.' gives "1.", which parses and is
                // kept, while 'a' gives "1a", which fails and is dropped.
                if (!float.TryParse(val, out d))
                    e.Handled = true;           // NEGLECT LETTERS OTHER THAN NUMBER
            }
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            // An empty box makes SET do nothing.
            if (textBoxQuantity.Text != "")
            {
                float d;
                if (!float.TryParse(textBoxQuantity.Text, out d))
                    return;
                DeviceControl.calInputValue[DeviceControl.calInputIndex] = d;
                // Tells the caller a value was stored rather than cancelled.
                DeviceControl.calCancel = false;
                Close();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DeviceControl.calCancel = true;
            Close();
        }

        #endregion
        #region Designer Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelGuide = new Label();
            textBoxQuantity = new TextBox();
            labelQuantity = new Label();
            labelUnit = new Label();
            buttonNext = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            // 
            // labelGuide
            // 
            labelGuide.AutoSize = true;
            labelGuide.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
            labelGuide.Location = new Point(18, 36);
            labelGuide.Name = "labelGuide";
            labelGuide.Size = new Size(521, 23);
            labelGuide.TabIndex = 0;
            labelGuide.Text = "Place the probe at the reference humidity (low point)";
            // 
            // textBoxQuantity
            // 
            textBoxQuantity.Font = new Font("Tahoma", 20.25F, FontStyle.Bold);
            textBoxQuantity.Location = new Point(357, 82);
            textBoxQuantity.Name = "textBoxQuantity";
            textBoxQuantity.Size = new Size(95, 40);
            textBoxQuantity.TabIndex = 1;
            textBoxQuantity.Text = "100.5";
            textBoxQuantity.KeyPress += new KeyPressEventHandler(textBoxQuantity_KeyPress);
            // 
            // labelQuantity
            // 
            labelQuantity.AutoSize = true;
            labelQuantity.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
            labelQuantity.Location = new Point(18, 93);
            labelQuantity.Name = "labelQuantity";
            labelQuantity.Size = new Size(330, 23);
            labelQuantity.TabIndex = 2;
            labelQuantity.Text = "Input high reference temperature";
            // 
            // labelUnit
            // 
            labelUnit.AutoSize = true;
            labelUnit.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
            labelUnit.Location = new Point(456, 93);
            labelUnit.Name = "labelUnit";
            labelUnit.Size = new Size(33, 23);
            labelUnit.TabIndex = 3;
            labelUnit.Text = "%";
            // 
            // buttonNext
            // 
            buttonNext.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
            buttonNext.Location = new Point(34, 144);
            buttonNext.Name = "buttonNext";
            buttonNext.Size = new Size(260, 70);
            buttonNext.TabIndex = 4;
            buttonNext.Text = "SET";
            buttonNext.UseVisualStyleBackColor = true;
            buttonNext.Click += new EventHandler(buttonNext_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
            buttonCancel.Location = new Point(346, 144);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(260, 70);
            buttonCancel.TabIndex = 5;
            buttonCancel.Text = "CANCEL";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // 
            // FormInput
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(656, 236);
            ControlBox = false;
            Controls.Add(buttonCancel);
            Controls.Add(buttonNext);
            Controls.Add(labelUnit);
            Controls.Add(labelQuantity);
            Controls.Add(textBoxQuantity);
            Controls.Add(labelGuide);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "FormInput";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Input";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
