/*
 * A modal dialog for editing a fencing event's free-text notes. The constructor copies the event's
 * current notes into the text box. The OK handler writes the trimmed text back onto the same event
 * object and sets DialogResult to OK. Cancel only sets DialogResult.Cancel, so leaving that way
 * leaves the event's notes unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValneTix.Model.Core;

namespace ValneTix.UI.Forms
{
    internal class EventNotesForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.Button butOk;
		private System.Windows.Forms.Button butCancel;
        private ValneTix.Model.Core.FencingEvent m_event;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public EventNotesForm(FencingEvent ev)
		{
			m_event = ev;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            FontFixer.FixFonts(this);

			txtNotes.Text = ev.Notes;
			// Clears the selection so the loaded notes are not shown highlighted when the dialog
			// opens.
			txtNotes.DeselectAll();
		}

		private void butOk_Click(object sender, System.EventArgs e)
		{
			// The caller's event instance is changed in place, so the caller sees the new notes
			// without copying anything back.
			m_event.Notes = txtNotes.Text.Trim();
			this.DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventNotesForm));
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtNotes
            // 
            resources.ApplyResources(this.txtNotes, "txtNotes");
            this.txtNotes.Name = "txtNotes";
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.Name = "butOk";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // EventNotesForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.txtNotes);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EventNotesForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
	}
}
