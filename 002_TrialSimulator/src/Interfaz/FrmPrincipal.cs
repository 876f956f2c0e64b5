using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TrialSimulator.Interfaz
{
	/// <summary>
	/// Ventana principal MDI. Crea el cabezal, el titulo, el menu y las pantallas de contenido,
	/// que comparten un mismo lugar; al comenzar se ve FrmBlanco.
	/// </summary>
	public class FrmPrincipal : System.Windows.Forms.Form
	{
		private FrmCabezal formCabezal;
		private FrmTitulo formTitulo;
		private FrmMenu formMenu;
		private FrmWTModel formWTModelo;
		private FrmLoad formLoad;
		private FrmResultado formResultadoWT;
		private FrmEBModel formEBModelo;
		private FrmResultado formResultadoEB;
		private FrmAboutUs formAboutUs;
		private FrmBlanco formBlanco;
		private System.ComponentModel.Container components = null;

		public FrmPrincipal()
		{
			InitializeComponent();
			formCabezal = new FrmCabezal();
			formTitulo = new FrmTitulo();
			formMenu = new FrmMenu();
			formWTModelo = new FrmWTModel();
			formLoad = new FrmLoad();
			formResultadoWT = new FrmResultado();
			formEBModelo = new FrmEBModel();
			formResultadoEB = new FrmResultado();
			formAboutUs = new FrmAboutUs();
			formBlanco = new FrmBlanco();
			mostrarHijo(formCabezal, new Point(0, 0));
			mostrarHijo(formTitulo, formTitulo.Location);
			mostrarHijo(formMenu, formMenu.Location);
			// Las pantallas de contenido van todas en el lugar que les da su diseñador
			Form[] contenidos = { formWTModelo, formLoad, formResultadoWT, formEBModelo, formResultadoEB, formAboutUs, formBlanco };
			foreach (Form contenido in contenidos)
				mostrarHijo(contenido, new Point(88, 208));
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
			// 
			// FrmPrincipal
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(796, 652);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.IsMdiContainer = true;
			this.MaximizeBox = false;
			this.Name = "FrmPrincipal";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Trial Simulator";
		}
		#endregion

		private void mostrarHijo(Form hijo, Point lugar)
		{
			hijo.MdiParent = this;
			hijo.StartPosition = FormStartPosition.Manual;
			hijo.Location = lugar;
			hijo.Show();
		}

		/// <summary>
		/// Trae una pantalla de contenido al frente
		/// </summary>
		public void traerAlFrente(Form pantalla)
		{
			pantalla.BringToFront();
		}

		public FrmTitulo FormTitulo
		{
			get
			{
				return formTitulo;
			}
		}

		public FrmMenu FormMenu
		{
			get
			{
				return formMenu;
			}
		}

		public FrmWTModel FormWTModelo
		{
			get
			{
				return formWTModelo;
			}
		}

		public FrmLoad FormLoad
		{
			get
			{
				return formLoad;
			}
		}

		public FrmResultado FormResultadoWT
		{
			get
			{
				return formResultadoWT;
			}
		}

		public FrmEBModel FormEBModelo
		{
			get
			{
				return formEBModelo;
			}
		}

		public FrmResultado FormResultadoEB
		{
			get
			{
				return formResultadoEB;
			}
		}

		public FrmAboutUs FormAboutUs
		{
			get
			{
				return formAboutUs;
			}
		}
	}
}
