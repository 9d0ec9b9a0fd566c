/*
 * A modal dialog that edits one object's instance filter as lines of text. The caller sets
 * ObjectName and any current filter first, and reads the result back from the public
 * instanceFilter field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RALMEDEX.Common.PerformanceData;

namespace RALMEDEX.Common.DataAccess.Services.Example
{
    /// <summary>
    /// Edits the instance filter of the selected object: the names of the instances to keep, one per line.
    /// </summary>
    public class FilterDialog : Form
    {
        private Label lbInstances;
        private TextBox tbInstances;
        private Button btnOK;
        private Button btnCancel;

        public PerformanceObjectInstanceFilter instanceFilter = null;
        public string ObjectName = "";
        public string CounterName = "";

        public FilterDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbInstances = new System.Windows.Forms.Label();
            this.tbInstances = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbInstances
            // 
            this.lbInstances.Location = new System.Drawing.Point(12, 9);
            this.lbInstances.Name = "lbInstances";
            this.lbInstances.Size = new System.Drawing.Size(300, 34);
            // 
            // tbInstances
            // 
            this.tbInstances.AcceptsReturn = true;
            this.tbInstances.Location = new System.Drawing.Point(12, 46);
            this.tbInstances.Multiline = true;
            this.tbInstances.Name = "tbInstances";
            this.tbInstances.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbInstances.Size = new System.Drawing.Size(300, 150);
            this.tbInstances.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(156, 205);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 205);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // FilterDialog
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 240);
            this.Controls.Add(this.lbInstances);
            this.Controls.Add(this.tbInstances);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Instance Filter";
            this.Load += new System.EventHandler(this.FilterDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FilterDialog_Load(object sender, EventArgs e)
        {
            lbInstances.Text = "Instances of " + ObjectName + " to show, one per line:";
            // An existing filter is shown only when it was made for this same object; otherwise
            // the box starts empty.
            if (instanceFilter != null && instanceFilter.ObjectName == ObjectName && instanceFilter.InstanceNames != null)
            {
                tbInstances.Lines = instanceFilter.InstanceNames;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> names = new List<string>();
            foreach (string line in tbInstances.Lines)
            {
                // Lines are trimmed and blank ones are dropped; an empty box still yields a new
                // filter with no names.
                if (line.Trim().Length > 0)
                    names.Add(line.Trim());
            }
            instanceFilter = new PerformanceObjectInstanceFilter(ObjectName, names.ToArray());
            // btnOK has no DialogResult of its own, so setting it here closes the modal dialog
            // with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
