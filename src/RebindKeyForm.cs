/*
 * A modal dialog turns a single key press into a key code. The caller reads the result through
 * GetIntValue after an OK result.
 */
using System;
using System.Windows.Forms;

namespace TorchKit
{
    /// <summary>
    /// Asks for a new key for the setting whose LinkLabel was clicked. The first key pressed ends
    /// the dialog with OK; Escape or closing the window cancels it.
    /// </summary>
    public class RebindKeyForm : Form
    {
        private int new_key_code;

        /// <summary>
        /// The sender must be a LinkLabel, or the cast throws InvalidCastException; its text names
        /// the setting in the dialog.
        /// </summary>
        public RebindKeyForm(object sender)
        {
            InitializeComponent();
            Setting_label.Text = ((LinkLabel)sender).Text;
        }

        /// <summary>
        /// The pressed key as its Keys value (0 to 255), the same number that indexes the items
        /// of a KEY setting's ComboBox; 0 stays free for "unbound".
        /// </summary>
        public int GetIntValue()
        {
            return new_key_code;
        }

        private void RebindKeyForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so this form receives keys before any label. On Escape,
            // new_key_code stays at its last value, which is 0 if no key was taken.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            new_key_code = (int)e.KeyCode;
            // Setting DialogResult on a form shown modally closes it and returns this value to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.Prompt_label = new System.Windows.Forms.Label();
            this.Setting_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Prompt_label
            // 
            this.Prompt_label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(184)))), ((int)(((byte)(137)))));
            this.Prompt_label.Location = new System.Drawing.Point(12, 12);
            this.Prompt_label.Name = "Prompt_label";
            this.Prompt_label.Size = new System.Drawing.Size(256, 20);
            this.Prompt_label.Text = "Press the new key for (Escape cancels):";
            this.Prompt_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Setting_label
            // 
            this.Setting_label.Font = new System.Drawing.Font("Berlin Sans FB Demi", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Setting_label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(95)))), ((int)(((byte)(9)))));
            this.Setting_label.Location = new System.Drawing.Point(12, 36);
            this.Setting_label.Name = "Setting_label";
            this.Setting_label.Size = new System.Drawing.Size(256, 26);
            this.Setting_label.Text = "<setting>";
            this.Setting_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RebindKeyForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(39)))), ((int)(((byte)(28)))));
            this.ClientSize = new System.Drawing.Size(280, 74);
            this.Controls.Add(this.Prompt_label);
            this.Controls.Add(this.Setting_label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RebindKeyForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rebind key";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RebindKeyForm_KeyDown);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label Prompt_label;
        private System.Windows.Forms.Label Setting_label;
    }
}
