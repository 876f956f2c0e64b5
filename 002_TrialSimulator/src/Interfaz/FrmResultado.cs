using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TrialSimulator.Dominio;
using System.Data;
using System.Runtime.InteropServices;

namespace TrialSimulator.Interfaz
{
	/// <summary>
	/// Descripción breve de FrmResultado.
	/// </summary>
	public class FrmResultado : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dataGrid2;
		private System.Windows.Forms.DataGrid dataGrid3;
		private System.Data.DataTable rr;
		private TrialSimulator.Dominio.Simulador sim;
		private System.Windows.Forms.LinkLabel linkLabel1;
		
		private System.Data.DataSet datosFinales;
		private System.Data.DataView vista2;
		private System.Data.DataView vista3;

		private System.Windows.Forms.Label lbl_failTrials;
		private int simExistosas;
		private string tipoModelo;
		private System.Windows.Forms.PictureBox pic_atras;
		private System.Windows.Forms.LinkLabel lnk_atras;
		private System.Windows.Forms.ComboBox cmb_graficos;
		private System.Drawing.Bitmap bp;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Random aleat;
	private System.ComponentModel.Container components = null;

		public FrmResultado()
		{
			InitializeComponent();
			sim=Simulador.obtenerInstancia();
		}

		public FrmResultado(DataSet ds)
		{
			try
			{
				InitializeComponent();
				rr=ds.Tables["Datos1"];
				// This local view shadows the vista2 field, so the field stays null and a later
				// Enter event rebinds dataGrid2 to null unless DatosResultado was set.
				DataView vista2 = new DataView(ds.Tables["Datos2"]);
				// Rows whose NombreValor is 'NN' are hidden from the baseline grid; the same
				// filter is repeated in DatosResultado and both must stay in step.
				vista2.RowFilter = "NombreValor <> 'NN'";
				dataGrid2.DataSource=vista2;
				dataGrid3.DataSource=ds.Tables["Datos3"];
				sim=Simulador.obtenerInstancia();

			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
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

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmResultado));
			this.dataGrid2 = new System.Windows.Forms.DataGrid();
			this.dataGrid3 = new System.Windows.Forms.DataGrid();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.lbl_failTrials = new System.Windows.Forms.Label();
			this.pic_atras = new System.Windows.Forms.PictureBox();
			this.lnk_atras = new System.Windows.Forms.LinkLabel();
			this.cmb_graficos = new System.Windows.Forms.ComboBox();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid3)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGrid2
			// 
			this.dataGrid2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataGrid2.CaptionBackColor = System.Drawing.Color.LemonChiffon;
			this.dataGrid2.CaptionForeColor = System.Drawing.Color.Black;
			this.dataGrid2.CaptionText = "Baseline Characteristics";
			this.dataGrid2.DataMember = "";
			this.dataGrid2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid2.Location = new System.Drawing.Point(8, 80);
			this.dataGrid2.Name = "dataGrid2";
			this.dataGrid2.RowHeadersVisible = false;
			this.dataGrid2.Size = new System.Drawing.Size(448, 112);
			this.dataGrid2.TabIndex = 3;
			// 
			// dataGrid3
			// 
			this.dataGrid3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataGrid3.CaptionBackColor = System.Drawing.Color.LemonChiffon;
			this.dataGrid3.CaptionForeColor = System.Drawing.Color.Black;
			this.dataGrid3.CaptionText = "Main Outcame";
			this.dataGrid3.DataMember = "";
			this.dataGrid3.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid3.Location = new System.Drawing.Point(8, 200);
			this.dataGrid3.Name = "dataGrid3";
			this.dataGrid3.RowHeadersVisible = false;
			this.dataGrid3.Size = new System.Drawing.Size(656, 88);
			this.dataGrid3.TabIndex = 5;
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(272, 16);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(100, 16);
			this.linkLabel1.TabIndex = 12;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Make Graph";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// lbl_failTrials
			// 
			this.lbl_failTrials.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbl_failTrials.Location = new System.Drawing.Point(8, 16);
			this.lbl_failTrials.Name = "lbl_failTrials";
			this.lbl_failTrials.Size = new System.Drawing.Size(144, 16);
			this.lbl_failTrials.TabIndex = 14;
			this.lbl_failTrials.Text = "Fail Trials";
			// 
			// pic_atras
			// 
			this.pic_atras.Image = ((System.Drawing.Bitmap)(resources.GetObject("pic_atras.Image")));
			this.pic_atras.Location = new System.Drawing.Point(608, 388);
			this.pic_atras.Name = "pic_atras";
			this.pic_atras.Size = new System.Drawing.Size(25, 20);
			this.pic_atras.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pic_atras.TabIndex = 18;
			this.pic_atras.TabStop = false;
			this.pic_atras.Click += new System.EventHandler(this.pic_atras_Click);
			// 
			// lnk_atras
			// 
			this.lnk_atras.Location = new System.Drawing.Point(640, 392);
			this.lnk_atras.Name = "lnk_atras";
			this.lnk_atras.Size = new System.Drawing.Size(68, 16);
			this.lnk_atras.TabIndex = 17;
			this.lnk_atras.TabStop = true;
			this.lnk_atras.Text = "Back";
			this.lnk_atras.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_atras_LinkClicked);
			// 
			// cmb_graficos
			// 
			this.cmb_graficos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_graficos.Items.AddRange(new object[] {
															  "RR Hist",
															  "RRR Hist",
															  "RR Dot Plot",
															  "RRR Dot Plot",
															  "RR Fisher 1",
															  "RRR Fisher 1",
															  "RR Fisher 2",
															  "RRR Fisher 2"});
			this.cmb_graficos.Location = new System.Drawing.Point(176, 11);
			this.cmb_graficos.Name = "cmb_graficos";
			this.cmb_graficos.Size = new System.Drawing.Size(96, 21);
			this.cmb_graficos.TabIndex = 19;
			// 
			// linkLabel2
			// 
			this.linkLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkLabel2.Location = new System.Drawing.Point(488, 112);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(64, 64);
			this.linkLabel2.TabIndex = 20;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "Show Consort Figure";
			this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
			// 
			// FrmResultado
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(688, 424);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.linkLabel2,
																		  this.cmb_graficos,
																		  this.pic_atras,
																		  this.lnk_atras,
																		  this.lbl_failTrials,
																		  this.linkLabel1,
																		  this.dataGrid2,
																		  this.dataGrid3});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FrmResultado";
			this.Text = "Simulation Result";
			this.Enter += new System.EventHandler(this.FrmResultado_Enter);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid3)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Propiedades
		public System.Data.DataSet DatosResultado
		{
			set
			{
				datosFinales=value;
				// Back vuelve al formulario del modelo que corrio estos resultados
				tipoModelo=sim.obtenerEstudioActual().Modelo.TipoModelo;
				// Datos1, Datos2 and Datos3 must all exist; a missing Datos1 throws here, since
				// Rows is read on a null table.
				rr=datosFinales.Tables["Datos1"];
				simExistosas=rr.Rows.Count;
				// These views are only bound to the grids in FrmResultado_Enter, so setting
				// DatosResultado after the form is shown changes nothing until focus re-enters it.
				vista2 = new DataView(datosFinales.Tables["Datos2"]);
				vista3 = new DataView(datosFinales.Tables["Datos3"]);
				vista2.RowFilter = "NombreValor <> 'NN'";
			}
		}
		#endregion 

		#region Metodos
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		}

		// ESQUELETO: a completar
		public void generarArchivosParaGraficos() { }

		/// <summary>
		/// Assumes the form is an MDI child of FrmPrincipal; otherwise the cast fails.
		/// </summary>
		private void back()
		{
			if (tipoModelo == "Taylor")
			{
				((FrmPrincipal)MdiParent).FormWTModelo.BringToFront();
				((FrmPrincipal)MdiParent).FormTitulo.Titulo="Risk Subgroups";
			}
			else
			{
				(((FrmPrincipal)MdiParent).FormEBModelo).BringToFront();
				((FrmPrincipal)MdiParent).FormTitulo.Titulo="Prognostic Factors (beta 1)"; 
			}
		}
		#endregion

		private void FrmResultado_Enter(object sender, System.EventArgs e)
		{
			dataGrid2.DataSource=vista2;
			dataGrid3.DataSource=vista3;
			// The denominator counts rows of Datos1 captured when DatosResultado was set; the
			// numerator is read from the simulator on every Enter, so it reflects its state at
			// display time.
			lbl_failTrials.Text="Fail Trials "+sim.cantidadFallidos()+"/"+simExistosas;
		}

		private void pic_atras_Click(object sender, System.EventArgs e)
		{
			back();
		
		}

		private void lnk_atras_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			back();
		}

		private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The dialog gets the full data set, including rows filtered out of the baseline grid.
			FrmConsort frmC=new FrmConsort(sim.obtenerEstudioActual(),datosFinales);
			frmC.ShowDialog();
		}

		/// <summary>
		/// Entry points of the native Fisher library; each takes the four cells of a 2x2 table.
		/// </summary>
		private class Win32 
		{
			[DllImport("FISHER32.dll", EntryPoint="Fisher1",
				CharSet=CharSet.Auto)]
			public static extern double Fisher1(int a, int b, int c, int d);
			[DllImport("FISHER32.dll", EntryPoint="Fisher2",
				CharSet=CharSet.Auto)]
			public static extern double Fisher2(int a, int b, int c, int d);
			[DllImport("FISHER32.dll", EntryPoint="FisherMP1",
				CharSet=CharSet.Auto)]
			public static extern double FisherMP1(int a, int b, int c, int d);
			[DllImport("FISHER32.dll", EntryPoint="FisherPP",
				CharSet=CharSet.Auto)]
			public static extern double FisherPP(int a, int b, int c, int d);
			[DllImport("FISHER32.dll", EntryPoint="FisherMP2",
				CharSet=CharSet.Auto)]
			public static extern double FisherMP2(int a, int b, int c, int d);
		}
	}
}
