/*
 * Asks for a name in a small fixed dialog; OK, or Enter through the accept button, closes it with
 * the OK result, and getName then reads the typed text.
 */
using System;
using System.Windows.Forms;

namespace _SemOpgave
{
	/// <summary>
	/// Modal dialog that asks a player for the name to put on the score board at game over.
	/// </summary>
	public class PlayerName : Form
	{
		private Label label1;
		private TextBox textBox1;
		private Button okButton;

		/// <summary>
		/// The name that was typed
		/// </summary>
		public string getName
		{
			get { return textBox1.Text; }
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Text = "Game over! Enter your name:";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(12, 32);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(200, 20);
			this.textBox1.TabIndex = 0;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(137, 62);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			// 
			// PlayerName
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(224, 97);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PlayerName";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MEGA SNAKE";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public PlayerName()
		{
			InitializeComponent();
		}
	}
}
