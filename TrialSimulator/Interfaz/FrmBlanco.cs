using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TrialSimulator.Interfaz
{
	/// <summary>
	/// Blank white placeholder form.
	/// </summary>
	public class FrmBlanco : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// No controls are added; the form is a borderless white surface at a fixed position, shown
		/// when a screen needs no content.
		/// </summary>
		public FrmBlanco()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is released only on an explicit dispose, not from the finalizer path.
			if( disposing )
			{
				if(components != null)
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
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(430, 280);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(88, 208);
            this.Name = "FrmBlanco";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Frm_blanco";
            this.Load += new System.EventHandler(this.Frm_blanco_Load);

		}
		#endregion

		/// <summary>
		/// Wired to Load but empty; loading the form does nothing extra.
		/// </summary>
		private void Frm_blanco_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
