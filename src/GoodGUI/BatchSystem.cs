/*
 * Lets the user check systems from a given list. OK copies the checked entries into multiSys in
 * list order. Cancel, also bound to Escape, leaves multiSys empty, and setting DialogResult in
 * either handler closes the modal dialog.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace GoodGUI
{
	/// <summary>
	/// Picks the systems that a "multi sys" run goes through. OK leaves the checked entries in
	/// multiSys; Cancel leaves it empty.
	/// </summary>
	public class BatchSystem : System.Windows.Forms.Form
	{
		/// <summary>
		/// Starts empty, so a caller reading it after the box is closed any other way gets no
		/// systems.
		/// </summary>
		public string[] multiSys = new string[0];
		private System.Windows.Forms.CheckedListBox checkedListBox1;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public BatchSystem()
		{
			InitializeComponent();
		}

		public BatchSystem(ArrayList items) : this()
		{
			this.checkedListBox1.Items.AddRange(items.ToArray());
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// checkedListBox1
			// 
			this.checkedListBox1.CheckOnClick = true;
			this.checkedListBox1.Location = new System.Drawing.Point(8, 8);
			this.checkedListBox1.Name = "checkedListBox1";
			this.checkedListBox1.Size = new System.Drawing.Size(272, 214);
			this.checkedListBox1.TabIndex = 0;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(124, 232);
			this.okButton.Name = "okButton";
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(205, 232);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// BatchSystem
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(288, 264);
			this.Controls.Add(this.checkedListBox1);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Name = "BatchSystem";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Systems";
			this.ResumeLayout(false);
		}
		#endregion

		private void okButton_Click(object sender, System.EventArgs e)
		{
			multiSys = new string[checkedListBox1.CheckedItems.Count];
			// Copying into a string array requires every checked item to be a string, so the
			// ArrayList passed in must hold strings.
			checkedListBox1.CheckedItems.CopyTo(multiSys, 0);
			this.DialogResult = DialogResult.OK;
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			multiSys = new string[0];
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
