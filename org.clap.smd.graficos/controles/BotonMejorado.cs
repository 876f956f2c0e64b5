/*
 * A button that recolors its text and background by focus and by hover. Gaining focus applies the
 * active colors and losing focus applies the inactive ones. Mouse enter and leave apply the hover
 * or inactive colors only while the button lacks focus, so a focused button keeps its active look
 * under the mouse. The constructor fixes all six colors and starts in the inactive state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace org.clap.smd.graficos.controles
{
	/// <summary>
	/// Summary description for BotonMejorado.
	/// </summary>
	public class BotonMejorado : System.Windows.Forms.Button
	{
		private Color textoActivo;
		private Color fondoActivo;
		private Color textoSobre;
		private Color fondoSobre;
		private Color textoDesactivado;
		private Color fondoDesactivado;

		private System.ComponentModel.Container components = null;

		public BotonMejorado()
		{
			InitializeComponent();

			// Active and hover use the same cyan text on the same blue background here, so with
			// these values they differ from the inactive state only in text color, cyan against
			// white.
			textoActivo = System.Drawing.Color.Cyan;
			fondoActivo = System.Drawing.Color.FromArgb(0, 132, 201);
			textoSobre = System.Drawing.Color.Cyan;
			fondoSobre = System.Drawing.Color.FromArgb(0, 132, 201);
			textoDesactivado = System.Drawing.Color.White;
			fondoDesactivado = System.Drawing.Color.FromArgb(0, 132, 201);

			this.ForeColor = textoDesactivado;
			this.BackColor = fondoDesactivado;
		    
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
			this.Enter += new System.EventHandler(this.BotonMejorado_Enter);
			this.MouseEnter += new System.EventHandler(this.BotonMejorado_MouseEnter);
			this.Leave += new System.EventHandler(this.BotonMejorado_Leave);
			this.MouseLeave += new System.EventHandler(this.BotonMejorado_MouseLeave);
		}
		#endregion

		private void resaltarBoton()
		{
			this.ForeColor = textoSobre;
			this.BackColor = fondoSobre;
		}

		
		private void activarBoton()
		{
			this.ForeColor = textoActivo;
			this.BackColor = fondoActivo;
		}

		private void desactivarBoton()
		{
			this.ForeColor = textoDesactivado;
			this.BackColor = fondoDesactivado;
		}

		private void BotonMejorado_Enter(object sender, System.EventArgs e)
		{
			activarBoton();
		}

		private void BotonMejorado_Leave(object sender, System.EventArgs e)
		{
			desactivarBoton();
		}

		private void BotonMejorado_MouseEnter(object sender, System.EventArgs e)
		{
			// Without this check, hovering over a focused button would replace the active colors
			// set by Enter.
			if (!this.Focused)
				resaltarBoton();
		}

		private void BotonMejorado_MouseLeave(object sender, System.EventArgs e)
		{
			// The focus check keeps mouse leave from undoing the active colors set by Enter.
			if (!this.Focused)
				desactivarBoton();
		}
	
	}

}
