/*
 * A small modal dialog that asks for a computer name, preset to the local machine's name. OK and
 * Cancel double as the Enter and Escape buttons.
 */
using System;
using System.Windows.Forms;

namespace RALMEDEX.Common.DataAccess.Services.Example
{
    /// <summary>
    /// Asks the user for the name of a computer.
    /// </summary>
    public class BrowseFolderDlg : Form
    {
        private Label lbComputer;
        private TextBox tbComputer;
        private Button btnOK;
        private Button btnCancel;

        public BrowseFolderDlg()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbComputer = new System.Windows.Forms.Label();
            this.tbComputer = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbComputer
            // 
            this.lbComputer.AutoSize = true;
            this.lbComputer.Location = new System.Drawing.Point(12, 15);
            this.lbComputer.Name = "lbComputer";
            this.lbComputer.Text = "Computer name:";
            // 
            // tbComputer
            // 
            this.tbComputer.Location = new System.Drawing.Point(12, 35);
            this.tbComputer.Name = "tbComputer";
            this.tbComputer.Size = new System.Drawing.Size(300, 20);
            this.tbComputer.TabIndex = 0;
            this.tbComputer.Text = Environment.MachineName;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(156, 66);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 66);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // BrowseFolderDlg
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 100);
            this.Controls.Add(this.lbComputer);
            this.Controls.Add(this.tbComputer);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowseFolderDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Shows the dialog titled by title; returns the computer name the user gave, or null when cancelled.
        /// </summary>
        public static string GetBrowseNetworkWorkstation(IntPtr owner, bool browseForComputer, bool showEditBox, string title)
        {
            using (BrowseFolderDlg dialog = new BrowseFolderDlg())
            {
                dialog.Text = title;
                // Any result other than OK, including closing the window, returns null. The name
                // is read before the using block disposes the dialog.
                if (dialog.ShowDialog() != DialogResult.OK)
                    return null;
                return dialog.tbComputer.Text;
            }
        }
    }
}
