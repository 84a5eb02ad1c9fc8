using System.Windows.Forms;

namespace DalroTix
{
	public class DebugMessageBox : Form
	{
		private System.ComponentModel.IContainer components;
		private RichTextBox richTextBox;
		private Button button1;

		public DebugMessageBox()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Opens a new modal dialog each time showing title and content. The Close button returns
		/// OK, which ends ShowDialog.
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
			this.button1 = new System.Windows.Forms.Button();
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
			// button1
			// 
			this.button1.DialogResult = DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(117, 152);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "Close";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// DebugMessageBox
			// 
			this.ClientSize = new System.Drawing.Size(301, 181);
			this.Controls.Add(this.button1);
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
