using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace HIDPnPDemo
{
	/// <summary>
	/// Descrição resumida de aviso.
	/// </summary>
	public class aviso : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Variável de designer necessária.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// The layout and the button's Click wiring come entirely from InitializeComponent, so
		/// nothing should be set before it runs.
		/// </summary>
		public aviso()
		{
			//
			// Necessário para suporte ao Windows Forms Designer
			//
			this.InitializeComponent();
		}
		/// <summary>
		/// free other managed objects that implement
		/// IDisposable only
		/// </summary>
		private void ReleaseComponents() {
			if (this.components != null) {
				this.components.Dispose();
			}
		}


		#region Código gerado pelo Windows Form Designer
		/// <summary>
		/// Método necessário para suporte ao Designer - não modifique 
		/// o conteúdo deste método com o editor de códigos.
		/// </summary>
		private void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(33, 104);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 0;
			this.button1.Text = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// aviso
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Desktop;
			this.Controls.Add(this.button1);
			this.Name = "aviso";
			this.ResumeLayout(false);

		}
		#endregion

		private void button1_Click(object sender, System.EventArgs e)
		{
		
		}

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only a disposing call may touch other managed objects; the finally makes sure the
			// base control is disposed even if releasing components throws.
			if( disposing ) {
				try {
					this.ReleaseComponents();
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				// On the finalizer path other managed objects may already be gone, so only the
				// base class cleans up.
				base.Dispose(false);
			}
		}


	}
}
