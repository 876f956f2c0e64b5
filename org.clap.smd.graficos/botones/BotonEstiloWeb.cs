/*
 * A clickable, link-like button made of a label that fills the whole control, with a background
 * that follows three color states. When the mouse enters the label, the hover color is applied.
 * When the mouse leaves, or the control loads, the base color comes back. While Activo is true,
 * both paths apply the active color instead, so an active button never shows the hover color.
 * Clicks on the label are raised again as this control's own Click.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace org.clap.smd.graficos.botones
{
	/// <summary>
	/// Summary description for BotonEstiloWeb.
	/// </summary>
	public class BotonEstiloWeb : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The three state colors hold Color.Empty, the struct's default, until their properties
		/// are set.
		/// </summary>
		private System.Drawing.Color varColorFondo;
		private System.Drawing.Color varColorSobre;
		private System.Drawing.Color varColorActivo;
		private System.Windows.Forms.Label Lbl_descripcion;
		private bool Bl_EstaActivo;

		private System.ComponentModel.Container components = null;


		public BotonEstiloWeb()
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
			this.Lbl_descripcion = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Lbl_descripcion
			// 
			this.Lbl_descripcion.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Lbl_descripcion.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Lbl_descripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Lbl_descripcion.Name = "Lbl_descripcion";
			this.Lbl_descripcion.Size = new System.Drawing.Size(120, 48);
			this.Lbl_descripcion.TabIndex = 0;
			this.Lbl_descripcion.Text = "Etiqueta";
			this.Lbl_descripcion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Lbl_descripcion.Click += new System.EventHandler(this.etiqueta_Click);
			this.Lbl_descripcion.MouseEnter += new System.EventHandler(this.etiqueta_MouseEnter);
			this.Lbl_descripcion.MouseLeave += new System.EventHandler(this.etiqueta_MouseLeave);
			// 
			// BotonEstiloWeb
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                         this.Lbl_descripcion});
			this.DockPadding.Right = 8;
			this.Name = "BotonEstiloWeb";
			this.Size = new System.Drawing.Size(128, 48);
			this.Load += new System.EventHandler(this.UserControl1_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The label covers the whole control, so without this forwarding, code subscribed to this
		/// control's Click would never see a click.
		/// </summary>
		private void etiqueta_Click(object sender, System.EventArgs e)
		{
			OnClick(e);
		}

		private void cambiarColorFondo()
		{
			if (Bl_EstaActivo)
				this.BackColor = varColorActivo;
			else
				this.BackColor = varColorSobre;
		}

		private void restaurarColorFondo()
		{
			if (Bl_EstaActivo)
				this.BackColor = varColorActivo;
			else
				this.BackColor = varColorFondo;
		}

		/// <summary>
		/// Applies the base or active color when the control loads, so the first paint already
		/// reflects Activo and ColorFondo.
		/// </summary>
		private void UserControl1_Load(object sender, System.EventArgs e)
		{
			restaurarColorFondo();
		}

		private void etiqueta_MouseEnter(object sender, System.EventArgs e)
		{
			cambiarColorFondo();
		}
		
		private void etiqueta_MouseLeave(object sender, System.EventArgs e)
		{
			restaurarColorFondo();
		}

		public System.Drawing.Color ColorFondo
		{
			get
			{
				return varColorFondo;
			}
			set
			{
				varColorFondo = value;
				// Repaints right away, so a new base color shows without waiting for the mouse to
				// leave.
				restaurarColorFondo();
			}
		}

		public System.Drawing.Color ColorSobre
		{
			get
			{
				return varColorSobre;
			}
			set
			{
				// Only stored; the new hover color appears on the next mouse enter.
				varColorSobre = value;
			}
		}


		public string Texto
		{
			get
			{
				return Lbl_descripcion.Text;
			}
			set
			{
				Lbl_descripcion.Text = value;
			}
		}

		public System.Drawing.Font Fuente
		{
			get
			{
				return Lbl_descripcion.Font;
			}
			set
			{
				Lbl_descripcion.Font = value;
			}
		}

		public bool Activo
		{
			get
			{
				return Bl_EstaActivo;
			}
			set
			{
				Bl_EstaActivo = value;
				// Repaints at once, so setting false brings back the base color even while the
				// mouse is over the label, until the next enter.
				restaurarColorFondo();
			}
		}

		public System.Drawing.Color ColorActivo
		{
			get
			{
				return varColorActivo;
			}
			set
			{
				// Only stored; it shows the next time either color method runs, for example when
				// Activo is set.
				varColorActivo = value;
			}
		}


	}
}
