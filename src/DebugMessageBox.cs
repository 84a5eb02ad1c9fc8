/*
 * Shows a fixed-size modal dialog with a given title and text in a rich text box; its Close button
 * returns OK.
 */
using System.Windows.Forms;

namespace DalroTix
{
	public class DebugMessageBox : Form
	{
		private System.ComponentModel.IContainer components;
		private RichTextBox richTextBox;
		private Button close_button;

		public DebugMessageBox()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Builds a new dialog for every call and disposes it once ShowDialog returns, so callers
		/// hold no reference.
		/// </summary>
		public static void ShowDebugMessageBox(string title, string content)
		{
			DebugMessageBox msgBox = new DebugMessageBox();
			msgBox.Text = title;
			msgBox.richTextBox.Clear();
			msgBox.richTextBox.AppendText(content);
			msgBox.ShowDialog();
			msgBox.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebugMessageBox));
			this.richTextBox = new System.Windows.Forms.RichTextBox();
			this.close_button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// richTextBox
			// 
			this.richTextBox.Location = new System.Drawing.Point(12, 12);
			this.richTextBox.Name = "richTextBox";
			this.richTextBox.Size = new System.Drawing.Size(277, 134);
			this.richTextBox.TabIndex = 0;
			this.richTextBox.Text = "";
			// 
			// close_button
			// 
			this.close_button.DialogResult = DialogResult.OK;
			this.close_button.Location = new System.Drawing.Point(117, 152);
			this.close_button.Name = "close_button";
			this.close_button.Size = new System.Drawing.Size(75, 23);
			this.close_button.TabIndex = 1;
			this.close_button.Text = "Close";
			this.close_button.UseVisualStyleBackColor = true;
			// 
			// DebugMessageBox
			// 
			this.ClientSize = new System.Drawing.Size(301, 181);
			this.Controls.Add(this.close_button);
			this.Controls.Add(this.richTextBox);
			this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DebugMessageBox";
			this.Text = "Debug Message Box";
			this.ResumeLayout(false);
		}
	}
}
