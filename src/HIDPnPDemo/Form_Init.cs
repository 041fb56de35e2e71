using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using HIDPnPDemo;

namespace HIDPnPDemo
{
	/// <summary>
	/// Descrição resumida de Form_Init.
	/// </summary>
	public class Form_Init : System.Windows.Forms.Form
	{
		/// <summary>
		/// Variável de designer necessária.
		/// </summary>
		private System.ComponentModel.Container components;

		public Form_Init()
		{
			//
			// Necessário para suporte ao Windows Forms Designer
			//
			InitializeComponent();
		}
		/// <summary>
		/// free other managed objects that implement
		/// IDisposable only
		/// </summary>
		private void ReleaseComponents() {
			// The designer creates components in InitializeComponent, but the null check keeps
			// disposal working if it never ran.
			if (this.components != null) {
				this.components.Dispose();
			}
		}

		#region Designer generated code
		/// <summary>
		/// Método necessário para suporte ao Designer - não edite
		/// o conteúdo deste método com o editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "Form_Init";
			this.Padding = new System.Windows.Forms.Padding(0);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only when disposing explicitly, and the finally
			// makes sure the base form is always disposed even if that release throws.
			if( disposing ) {
				try {
					this.ReleaseComponents();
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				// When called from the finalizer, only the base class cleans up, because other
				// managed objects may already have been collected.
				base.Dispose(false);
			}
		}
	} 
}
