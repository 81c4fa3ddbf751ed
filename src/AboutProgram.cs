/*
 * Shows a fixed-size dialog with a Russian description of the renamer and one OK button. That
 * button is both the accept and the cancel button and returns DialogResult.OK, so Enter, Escape or
 * a click ends a modal showing. Dispose frees the designer container before the base form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace fb2Renamer
{
	public class AboutProgram : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lDescription;
		private System.Windows.Forms.Button bOK;
		public AboutProgram()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lDescription = new System.Windows.Forms.Label();
			this.bOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lDescription
			// 
			this.lDescription.Location = new System.Drawing.Point(12, 12);
			this.lDescription.Name = "lDescription";
			this.lDescription.Size = new System.Drawing.Size(348, 91);
			this.lDescription.TabIndex = 0;
			this.lDescription.Text = "Программа переименовывает электронные книги в формате fb2.\r\n\r\n" +
				"Выберите папку кнопкой «Открыть папку...» и нажмите «Обработать»: каждая книга .fb2 " +
				"в этой папке (но не во вложенных папках) получит имя «Фамилия Имя. Название.fb2» " +
				"по имени и фамилии автора и названию книги, записанным в ней.";
			// 
			// bOK
			// 
			this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bOK.Location = new System.Drawing.Point(285, 110);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(75, 23);
			this.bOK.TabIndex = 1;
			this.bOK.Text = "OK";
			this.bOK.UseVisualStyleBackColor = true;
			// 
			// AboutProgram
			// 
			this.AcceptButton = this.bOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bOK;
			this.ClientSize = new System.Drawing.Size(372, 145);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.lDescription);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutProgram";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "О программе";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
