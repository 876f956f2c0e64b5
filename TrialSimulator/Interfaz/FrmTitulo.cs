using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TrialSimulator.Interfaz
{
	/// <summary>
	/// Franja bajo el cabezal con el titulo de la pantalla que se esta mostrando
	/// </summary>
	public class FrmTitulo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label Lbl_titulo;
		private System.ComponentModel.Container components = null;

		public FrmTitulo()
		{
			InitializeComponent();
		}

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.Lbl_titulo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Lbl_titulo
			// 
			this.Lbl_titulo.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Lbl_titulo.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.Lbl_titulo.Location = new System.Drawing.Point(24, 146);
			this.Lbl_titulo.Name = "Lbl_titulo";
			this.Lbl_titulo.Size = new System.Drawing.Size(680, 40);
			this.Lbl_titulo.TabIndex = 0;
			this.Lbl_titulo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FrmTitulo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(704, 186);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.Lbl_titulo});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Location = new System.Drawing.Point(88, 22);
			this.Name = "FrmTitulo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Screens set this as they come to the front, as mostrarResultados and volverAtras do, so
		/// the strip names the screen in view. It writes the label directly.
		/// </summary>
		public string Titulo
		{
			get
			{
				return Lbl_titulo.Text;
			}
			set
			{
				Lbl_titulo.Text = value;
			}
		}
	}
}
