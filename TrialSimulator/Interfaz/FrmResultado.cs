/*
 * Shows the results of a simulation run as a form inside the main window: a baseline table with
 * rows whose NombreValor is 'NN' filtered out, a main outcome table, and a count of failed trials.
 * It also plots the per-trial series on a bitmap. Data arrives through the constructor or through
 * DatosResultado, which also captures the study that produced it. generarArchivosParaGraficos
 * writes four series to the temp folder from the rows of Datos1, and the Make Graph link reads
 * those files back. DatosResultado must be set before the graph files, Back or the CONSORT figure
 * are used, since all of them read estudio.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TrialSimulator.Dominio;
using System.Data;
using System.Runtime.InteropServices;
using System.IO;
using System.Linq;

namespace TrialSimulator.Interfaz
{
	/// <summary>
	/// Descripción breve de FrmResultado.
	/// </summary>
	public class FrmResultado : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dataGrid2;
		private System.Windows.Forms.DataGrid dataGrid3;
		/// <summary>
		/// Datos1 table, one row per saved trial; its rows feed simExistosas and the graph files.
		/// </summary>
		private System.Data.DataTable rr;
		private TrialSimulator.Dominio.Simulador sim;
		private System.Windows.Forms.LinkLabel linkLabel1;
		
		private System.Data.DataSet datosFinales;
		private System.Data.DataView vista2;
		private System.Data.DataView vista3;

		private System.Windows.Forms.Label lbl_failTrials;
		private int simExistosas;
		/// <summary>
		/// Only DatosResultado sets this, so it is null after either constructor until that setter
		/// runs.
		/// </summary>
		private Estudio estudio;
		private System.Windows.Forms.PictureBox pic_atras;
		private System.Windows.Forms.LinkLabel lnk_atras;
		private System.Windows.Forms.ComboBox cmb_graficos;
		private System.Drawing.Bitmap bp;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Random aleat;
		/// <summary>
		/// The index order is shared by the writer and the reader: 0 RR, 1 RRR, 2 Fisher1 p-values,
		/// 3 Fisher2 p-values.
		/// </summary>
		private static readonly string[] archivosGraficos={"RR.txt","RRR.txt","Fisher1.txt","Fisher2.txt"};
	private System.ComponentModel.Container components = null;

		public FrmResultado()
		{
			InitializeComponent();
			sim=Simulador.obtenerInstancia();
		}

		/// <summary>
		/// Any failure is shown in a message box instead of being thrown, so the form can open with
		/// only part of its grids bound.
		/// </summary>
		public FrmResultado(DataSet ds)
		{
			try
			{
				InitializeComponent();
				rr=ds.Tables["Datos1"];
				simExistosas=rr.Rows.Count;
				// The views are kept in their fields, which a later Enter event binds again.
				vista2 = new DataView(ds.Tables["Datos2"]);
				vista2.RowFilter = "NombreValor <> 'NN'";
				dataGrid2.DataSource=vista2;
				vista3 = new DataView(ds.Tables["Datos3"]);
				dataGrid3.DataSource=vista3;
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
			this.dataGrid2.TabStop = false;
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
			this.dataGrid3.TabStop = false;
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
			this.Activated += new System.EventHandler(this.FrmResultado_Enter);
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
				// Back, los graficos y el CONSORT siguen al estudio que corrio estos resultados. Se lo
				// toma al llegar datos nuevos: Forward vuelve a entregar los mismos cuando el Simulador
				// ya puede tener el estudio del otro modelo
				if (value!=datosFinales)
					estudio=sim.obtenerEstudioActual();
				datosFinales=value;
				// Fresh views lose the earlier filter, so the 'NN' filter is set again below.
				rr=datosFinales.Tables["Datos1"];
				simExistosas=rr.Rows.Count;
				vista2 = new DataView(datosFinales.Tables["Datos2"]);
				vista3 = new DataView(datosFinales.Tables["Datos3"]);
				vista2.RowFilter = "NombreValor <> 'NN'";
				// Mono raises Activated on an MDI child again only after a dialog has deactivated it, so
				// the results of a later run may never reach FrmResultado_Enter: they are bound here too.
				FrmResultado_Enter(this, EventArgs.Empty);
			}
		}
		#endregion 

		#region Metodos
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			int graf=cmb_graficos.SelectedIndex;
			// SelectedIndex is -1 while nothing is chosen in the list.
			if (graf<0)
				return;
			// La lista va de a pares, RR y RRR: Hist, Dot Plot, Fisher 1 y Fisher 2
			string archivo=Path.GetTempPath()+archivosGraficos[graf%2];
			// graf%2 picks the RR or RRR file; for example, index 5 "RRR Fisher 1" gives 5%2=1,
			// RRR.txt, and the p-value file graf<6 ? 2 : 3 gives Fisher1.txt.
			double[] valores=leerArchivoParaGrafico(archivo);
			// Sin trials guardados (todos fallaron) no hay nada que dibujar
			if (valores.Length==0)
				return;
			double min=valores.Min(),max=valores.Max();
			// Equal values would make the max-min divisor zero; widening the range by 1 puts every
			// value in the lowest bin, or at the bottom.
			if (max==min)
				max=min+1;
			bp=new Bitmap(632,472);
			Graphics g=Graphics.FromImage(bp);
			g.Clear(Color.White);
			if (graf<2)
			{
				int[] frec=new int[20];
				foreach (double v in valores)
					frec[Math.Min(19,(int)((v-min)/(max-min)*20))]++;
				dibujarEjes(g,cmb_graficos.Text,min.ToString("0.###"),max.ToString("0.###"),"0",frec.Max().ToString());
				for (int i=0;i<20;i++)
				{
					// The tallest bin gets the full 390-pixel height; frec.Max() is at least 1
					// because valores is not empty. Bars are 552/20=27 pixels apart and 26 wide.
					int alto=frec[i]*390/frec.Max();
					g.FillRectangle(Brushes.SteelBlue,60+i*552/20,430-alto,552/20-1,alto);
				}
			}
			else
			{
				// Dot Plot: el valor en el eje vertical, corrido al azar en el horizontal.
				// Fisher: el valor en el horizontal y su p-value en el vertical.
				double[] pValues=graf<4 ? null : leerArchivoParaGrafico(Path.GetTempPath()+archivosGraficos[graf<6 ? 2 : 3]);
				if (aleat==null)
					aleat=new Random();
				if (pValues==null)
					dibujarEjes(g,cmb_graficos.Text,"","",min.ToString("0.###"),max.ToString("0.###"));
				else
					dibujarEjes(g,cmb_graficos.Text,min.ToString("0.###"),max.ToString("0.###"),"0","1");
				for (int i=0;i<valores.Length;i++)
				{
					// Dot plot points are jittered over the middle half of the width, 0.25 to
					// 0.75; p-values are used unscaled, so p=1 reaches the top of the area.
					double x=pValues==null ? 0.25+aleat.NextDouble()/2 : (valores[i]-min)/(max-min);
					double y=pValues==null ? (valores[i]-min)/(max-min) : pValues[i];
					// Maps unit coordinates to the plot area (60..612, 430..40) and centres a
					// 4-pixel dot.
					g.FillEllipse(Brushes.SteelBlue,(float)(60+x*552)-2,(float)(430-y*390)-2,4,4);
				}
			}
			g.Dispose();
			// The dialog receives the source file path together with the bitmap.
			new FrmGrafico(archivo,bp,cmb_graficos.Text).ShowDialog();
		}

		/// <summary>
		/// Area del grafico: de (60,40) a (612,430) en el bitmap de 632x472.
		/// </summary>
		private void dibujarEjes(Graphics g,string titulo,string xMin,string xMax,string yMin,string yMax)
		{
			Font letra=new Font("Arial",9);
			g.DrawString(titulo,new Font("Arial",12,FontStyle.Bold),Brushes.Black,260,10);
			g.DrawLine(Pens.Black,60,430,612,430);
			g.DrawLine(Pens.Black,60,40,60,430);
			g.DrawString(xMin,letra,Brushes.Black,55,435);
			g.DrawString(xMax,letra,Brushes.Black,585,435);
			g.DrawString(yMin,letra,Brushes.Black,5,422);
			g.DrawString(yMax,letra,Brushes.Black,5,35);
		}

		private double[] leerArchivoParaGrafico(string archivo)
		{
			// Each line must parse as a double in the current culture, which matches the ToString
			// used when writing; an empty file gives an empty array.
			string[] lineas=File.ReadAllLines(archivo);
			double[] valores=new double[lineas.Length];
			for (int i=0;i<lineas.Length;i++)
				valores[i]=double.Parse(lineas[i]);
			return valores;
		}

		/// <summary>
		/// Escribe en la carpeta temporal del usuario un archivo por serie, un valor por trial guardado:
		/// RR, RRR y los p-values de Fisher de una y de dos colas sobre la tabla de eventos y no
		/// eventos de Old (control) y New.
		/// </summary>
		public void generarArchivosParaGraficos()
		{
			// Columns 2-7 hold events, patients and lost patients for Old and New. Models other
			// than Taylor take these names from the group names.
			string[] cols={"RRGlobal","RRRGlobal","EventosOld","EventosNew","PacientesOld","PacientesNew","PerdidosOld","PerdidosNew"};
			if (estudio.Modelo.TipoModelo!="Taylor")
			{
				cols=new string[]{"Rr","Rrr","","","","","",""};
				foreach (GrupoTratamiento grupo in estudio.Grupos)
				{
					// The control group fills slot 0 and any other group fills slot 1; for a
					// control group named A this gives x_A, n_A and n_p_A.
					int k=grupo.EsControl ? 0 : 1;
					cols[2+k]="x_"+grupo.Nombre;
					cols[4+k]="n_"+grupo.Nombre;
					cols[6+k]="n_p_"+grupo.Nombre;
				}
			}
			// Every row writes one value to all four files, so position i refers to the same trial
			// in each series.
			ArchivoTexto[] archivos=new ArchivoTexto[archivosGraficos.Length];
			for (int i=0;i<archivosGraficos.Length;i++)
				archivos[i]=new ArchivoTexto(Path.GetTempPath(),archivosGraficos[i]);
			foreach (DataRow r in rr.Rows)
			{
				int a=Convert.ToInt32(r[cols[2]]),b=Convert.ToInt32(r[cols[3]]);
				// Non-events are patients minus events minus lost patients; for 100 patients with
				// 12 events and 3 lost this gives 85.
				int c=Convert.ToInt32(r[cols[4]])-a-Convert.ToInt32(r[cols[6]]);
				int d=Convert.ToInt32(r[cols[5]])-b-Convert.ToInt32(r[cols[7]]);
				archivos[0].escribirArchivo(r[cols[0]].ToString());
				archivos[1].escribirArchivo(r[cols[1]].ToString());
				archivos[2].escribirArchivo(Win32.Fisher1(a,b,c,d).ToString());
				archivos[3].escribirArchivo(Win32.Fisher2(a,b,c,d).ToString());
			}
			// The files are closed only after every row has been written, before any graph reads
			// them.
			foreach (ArchivoTexto arch in archivos)
				arch.cerrarArchivo();
		}

		private void back()
		{
			// The model form to return to depends on the study captured with the data.
			if (estudio.Modelo.TipoModelo == "Taylor")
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
			// Gives text like "Fail Trials 3/97": failures from the simulator over the rows of
			// Datos1.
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
			// The dialog gets the captured study and the whole result set; it is disposed
			// explicitly because ShowDialog does not dispose it on close.
			FrmConsort frmC=new FrmConsort(estudio,datosFinales);
			frmC.ShowDialog();
			frmC.Dispose();
		}

		/// <summary>
		/// Native entry points of FISHER32.dll; of these, this form calls only Fisher1 and Fisher2,
		/// each with the 2x2 counts a, b, c, d.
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
