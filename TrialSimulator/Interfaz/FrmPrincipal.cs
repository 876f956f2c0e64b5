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
			mostrarHijo(formMenu, formMenu.Location);
			mostrarHijo(formTitulo, formTitulo.Location);
			// FrmBlanco tapa todo el lugar de las pantallas de contenido mientras no se elige ninguna
			formBlanco.ClientSize = new Size(704, 440);
			// Las pantallas de contenido van todas en el lugar que les da su diseñador
			Form[] contenidos = { formWTModelo, formLoad, formResultadoWT, formEBModelo, formResultadoEB, formAboutUs, formBlanco };
			foreach (Form contenido in contenidos)
				mostrarHijo(contenido, new Point(88, 208));
			// Mono trae un hijo al frente sin activarlo (ni Activated ni Enter); se lo activa aqui,
			// en un solo lugar, para que FrmLoad y FrmResultado refresquen lo que muestran
			foreach (Control control in Controls)
				if (control is MdiClient)
					control.Layout += new LayoutEventHandler(activarHijoDelFrente);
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
			this.AutoScale = false;
			this.ClientSize = new System.Drawing.Size(800, 656);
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
			// Los hijos se ubican por los pixeles de sus diseñadores: sin escalarlos por la fuente
			hijo.AutoScale = false;
			hijo.MdiParent = this;
			hijo.StartPosition = FormStartPosition.Manual;
			hijo.Location = lugar;
			hijo.Show();
		}

		private void activarHijoDelFrente(object sender, LayoutEventArgs e)
		{
			if (ActiveMdiChild != null)
				ActiveMdiChild.Activate();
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
