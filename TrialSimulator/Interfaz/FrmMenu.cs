/*
 * Left-hand menu with four buttons, each bringing one screen of the FrmPrincipal parent to the
 * front. mostrar also sets the shared title and marks the clicked button as active while clearing
 * the other three. The new-trial and saved-trials buttons first hide or show the Back control of
 * the trial designer screen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using org.clap.smd.graficos.botones;

namespace TrialSimulator.Interfaz
{
	/// <summary>
	/// Menu de la izquierda: cada boton trae al frente su pantalla y queda marcado como activo
	/// </summary>
	public class FrmMenu : System.Windows.Forms.Form
	{
		/// <summary>
		/// These two buttons are public, while the other two are private.
		/// </summary>
		public org.clap.smd.graficos.botones.BotonEstiloWeb Btn_newTrial;
		public org.clap.smd.graficos.botones.BotonEstiloWeb Btn_load;
		private org.clap.smd.graficos.botones.BotonEstiloWeb Btn_ebModel;
		private org.clap.smd.graficos.botones.BotonEstiloWeb Btn_about;
		private System.ComponentModel.Container components = null;

		public FrmMenu()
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
			this.Btn_newTrial = new org.clap.smd.graficos.botones.BotonEstiloWeb();
			this.Btn_load = new org.clap.smd.graficos.botones.BotonEstiloWeb();
			this.Btn_ebModel = new org.clap.smd.graficos.botones.BotonEstiloWeb();
			this.Btn_about = new org.clap.smd.graficos.botones.BotonEstiloWeb();
			this.SuspendLayout();
			// 
			// Btn_newTrial
			// 
			this.Btn_newTrial.ColorActivo = System.Drawing.Color.Gold;
			this.Btn_newTrial.ColorFondo = System.Drawing.Color.LemonChiffon;
			this.Btn_newTrial.ColorSobre = System.Drawing.Color.Khaki;
			this.Btn_newTrial.Fuente = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Btn_newTrial.Location = new System.Drawing.Point(0, 186);
			this.Btn_newTrial.Name = "Btn_newTrial";
			this.Btn_newTrial.Size = new System.Drawing.Size(88, 40);
			this.Btn_newTrial.TabIndex = 0;
			this.Btn_newTrial.Texto = "New Trial";
			this.Btn_newTrial.Click += new System.EventHandler(this.Btn_newTrial_Click);
			// 
			// Btn_load
			// 
			this.Btn_load.ColorActivo = System.Drawing.Color.Gold;
			this.Btn_load.ColorFondo = System.Drawing.Color.LemonChiffon;
			this.Btn_load.ColorSobre = System.Drawing.Color.Khaki;
			this.Btn_load.Fuente = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Btn_load.Location = new System.Drawing.Point(0, 228);
			this.Btn_load.Name = "Btn_load";
			this.Btn_load.Size = new System.Drawing.Size(88, 40);
			this.Btn_load.TabIndex = 1;
			this.Btn_load.Texto = "Saved Trials";
			this.Btn_load.Click += new System.EventHandler(this.Btn_load_Click);
			// 
			// Btn_ebModel
			// 
			this.Btn_ebModel.ColorActivo = System.Drawing.Color.Gold;
			this.Btn_ebModel.ColorFondo = System.Drawing.Color.LemonChiffon;
			this.Btn_ebModel.ColorSobre = System.Drawing.Color.Khaki;
			this.Btn_ebModel.Fuente = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Btn_ebModel.Location = new System.Drawing.Point(0, 270);
			this.Btn_ebModel.Name = "Btn_ebModel";
			this.Btn_ebModel.Size = new System.Drawing.Size(88, 40);
			this.Btn_ebModel.TabIndex = 2;
			this.Btn_ebModel.Texto = "Prognostic Factors";
			this.Btn_ebModel.Click += new System.EventHandler(this.Btn_ebModel_Click);
			// 
			// Btn_about
			// 
			this.Btn_about.ColorActivo = System.Drawing.Color.Gold;
			this.Btn_about.ColorFondo = System.Drawing.Color.LemonChiffon;
			this.Btn_about.ColorSobre = System.Drawing.Color.Khaki;
			this.Btn_about.Fuente = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Btn_about.Location = new System.Drawing.Point(0, 312);
			this.Btn_about.Name = "Btn_about";
			this.Btn_about.Size = new System.Drawing.Size(88, 40);
			this.Btn_about.TabIndex = 3;
			this.Btn_about.Texto = "About";
			this.Btn_about.Click += new System.EventHandler(this.Btn_about_Click);
			// 
			// FrmMenu
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LemonChiffon;
			this.ClientSize = new System.Drawing.Size(88, 626);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.Btn_newTrial,
																		  this.Btn_load,
																		  this.Btn_ebModel,
																		  this.Btn_about});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Location = new System.Drawing.Point(0, 22);
			this.Name = "FrmMenu";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Trae al frente la pantalla, pone su titulo y marca solo el boton que la muestra
		/// </summary>
		private void mostrar(Form pantalla, string titulo, BotonEstiloWeb boton)
		{
			// Requires the menu to be an MDI child of FrmPrincipal; the cast fails otherwise.
			FrmPrincipal principal = (FrmPrincipal)MdiParent;
			pantalla.BringToFront();
			principal.FormTitulo.Titulo = titulo;
			// Reference comparisons leave exactly one of the four buttons active when boton is one
			// of them.
			Btn_newTrial.Activo = (boton == Btn_newTrial);
			Btn_load.Activo = (boton == Btn_load);
			Btn_ebModel.Activo = (boton == Btn_ebModel);
			Btn_about.Activo = (boton == Btn_about);
		}

		/// <summary>
		/// Hides the designer's Back control, which Btn_load shows, before bringing that screen
		/// forward.
		/// </summary>
		private void Btn_newTrial_Click(object sender, System.EventArgs e)
		{
			((FrmPrincipal)MdiParent).FormWTModelo.ocultarMostrarBack("ocultar");
			mostrar(((FrmPrincipal)MdiParent).FormWTModelo, "Risk Subgroups", Btn_newTrial);
		}

		private void Btn_load_Click(object sender, System.EventArgs e)
		{
			// Back en el diseñador vuelve a la lista de la que se cargo el ensayo
			((FrmPrincipal)MdiParent).FormWTModelo.ocultarMostrarBack("mostrar");
			mostrar(((FrmPrincipal)MdiParent).FormLoad, "Saved Trials", Btn_load);
		}

		/// <summary>
		/// Leaves the designer's Back control as it was.
		/// </summary>
		private void Btn_ebModel_Click(object sender, System.EventArgs e)
		{
			mostrar(((FrmPrincipal)MdiParent).FormEBModelo, "Prognostic Factors (beta 1)", Btn_ebModel);
		}

		private void Btn_about_Click(object sender, System.EventArgs e)
		{
			mostrar(((FrmPrincipal)MdiParent).FormAboutUs, "About", Btn_about);
		}
	}
}
