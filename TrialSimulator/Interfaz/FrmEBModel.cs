/*
 * Reads a two-group, two-factor study from the form's text boxes, builds it in the shared
 * Simulador, checks and calibrates it, and then offers a summary dialog or a simulation run. Every
 * text box sets hayCambios when edited. The summary and run links go through estudioCalibrado,
 * which recalibrates when the inputs changed or when the Simulador's current study is no longer
 * the one calibrated here. calibrar clears hayCambios only after every step succeeds, so a failed
 * parse or check keeps summary and run blocked. A run's DataSet is kept in resultado and handed to
 * the parent's result form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using TrialSimulator.Dominio;
using TrialSimulator.Dominio.Exepciones;

namespace TrialSimulator.Interfaz
{
	/// <summary>
	/// Modelo de factores pronosticos (logistico): dos grupos de tratamiento, el primero el
	/// control, y dos factores pronosticos. Calibra P0, muestra el sumario y corre la simulacion.
	/// </summary>
	public class FrmEBModel : Form
	{
		// Hasta la primera calibracion no hay estudio, asi que se parte con cambios
		private bool hayCambios = true;
		/// <summary>
		/// Obtained in the constructor and shared with other forms, which can replace its current
		/// study.
		/// </summary>
		private Simulador simulador;
		// El estudio calibrado aqui; el Simulador guarda uno solo, que FrmWTModel puede reemplazar
		private Estudio estudio;
		/// <summary>
		/// Last DataSet returned by correrSimulacion; mostrarResultados passes it to the result
		/// form.
		/// </summary>
		private System.Data.DataSet resultado;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox Txt_resulPrimario;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox Txt_pacientes;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox Txt_cantSim;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox Txt_grupo1;
		private System.Windows.Forms.TextBox Txt_probPac1;
		private System.Windows.Forms.TextBox Txt_probOut1;
		private System.Windows.Forms.TextBox Txt_probL2FU1;
		private System.Windows.Forms.TextBox Txt_probCross1;
		private System.Windows.Forms.TextBox Txt_grupo2;
		private System.Windows.Forms.TextBox Txt_probPac2;
		private System.Windows.Forms.TextBox Txt_probOut2;
		private System.Windows.Forms.TextBox Txt_probL2FU2;
		private System.Windows.Forms.TextBox Txt_probCross2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox Txt_factor1;
		private System.Windows.Forms.TextBox Txt_prevalencia1;
		private System.Windows.Forms.TextBox Txt_rr1;
		private System.Windows.Forms.TextBox Txt_factor2;
		private System.Windows.Forms.TextBox Txt_prevalencia2;
		private System.Windows.Forms.TextBox Txt_rr2;
		private System.Windows.Forms.LinkLabel lnk_calibrar;
		private System.Windows.Forms.LinkLabel lnk_sumario;
		private System.Windows.Forms.Label lbl_p0;
		private System.Windows.Forms.LinkLabel link_run;
		private System.ComponentModel.Container components = null;

		public FrmEBModel()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			simulador = Simulador.obtenerInstancia();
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.Txt_resulPrimario = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.Txt_pacientes = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.Txt_cantSim = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.Txt_grupo1 = new System.Windows.Forms.TextBox();
			this.Txt_probPac1 = new System.Windows.Forms.TextBox();
			this.Txt_probOut1 = new System.Windows.Forms.TextBox();
			this.Txt_probL2FU1 = new System.Windows.Forms.TextBox();
			this.Txt_probCross1 = new System.Windows.Forms.TextBox();
			this.Txt_grupo2 = new System.Windows.Forms.TextBox();
			this.Txt_probPac2 = new System.Windows.Forms.TextBox();
			this.Txt_probOut2 = new System.Windows.Forms.TextBox();
			this.Txt_probL2FU2 = new System.Windows.Forms.TextBox();
			this.Txt_probCross2 = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.Txt_factor1 = new System.Windows.Forms.TextBox();
			this.Txt_prevalencia1 = new System.Windows.Forms.TextBox();
			this.Txt_rr1 = new System.Windows.Forms.TextBox();
			this.Txt_factor2 = new System.Windows.Forms.TextBox();
			this.Txt_prevalencia2 = new System.Windows.Forms.TextBox();
			this.Txt_rr2 = new System.Windows.Forms.TextBox();
			this.lnk_calibrar = new System.Windows.Forms.LinkLabel();
			this.lnk_sumario = new System.Windows.Forms.LinkLabel();
			this.lbl_p0 = new System.Windows.Forms.Label();
			this.link_run = new System.Windows.Forms.LinkLabel();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.label1,
																							this.Txt_resulPrimario,
																							this.label2,
																							this.Txt_pacientes,
																							this.label3,
																							this.Txt_cantSim});
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(16, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(648, 52);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Trial Data";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 16);
			this.label1.TabIndex = 10;
			this.label1.Text = "Main Outcome";
			// 
			// Txt_resulPrimario
			// 
			this.Txt_resulPrimario.Location = new System.Drawing.Point(108, 20);
			this.Txt_resulPrimario.Name = "Txt_resulPrimario";
			this.Txt_resulPrimario.Size = new System.Drawing.Size(122, 20);
			this.Txt_resulPrimario.TabIndex = 0;
			this.Txt_resulPrimario.Text = "Outcome 1";
			this.Txt_resulPrimario.TextChanged += new System.EventHandler(this.Txt_TextChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(260, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(92, 16);
			this.label2.TabIndex = 11;
			this.label2.Text = "Patients (N)";
			// 
			// Txt_pacientes
			// 
			this.Txt_pacientes.Location = new System.Drawing.Point(352, 20);
			this.Txt_pacientes.Name = "Txt_pacientes";
			this.Txt_pacientes.Size = new System.Drawing.Size(56, 20);
			this.Txt_pacientes.TabIndex = 1;
			this.Txt_pacientes.Text = "500";
			this.Txt_pacientes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_pacientes.TextChanged += new System.EventHandler(this.Txt_TextChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(440, 22);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 16);
			this.label3.TabIndex = 12;
			this.label3.Text = "Simulations";
			// 
			// Txt_cantSim
			// 
			this.Txt_cantSim.Location = new System.Drawing.Point(520, 20);
			this.Txt_cantSim.Name = "Txt_cantSim";
			this.Txt_cantSim.Size = new System.Drawing.Size(56, 20);
			this.Txt_cantSim.TabIndex = 2;
			this.Txt_cantSim.Text = "100";
			this.Txt_cantSim.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_cantSim.TextChanged += new System.EventHandler(this.Txt_TextChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.label4,
																							this.label5,
																							this.label6,
																							this.label7,
																							this.label8,
																							this.Txt_grupo1,
																							this.Txt_probPac1,
																							this.Txt_probOut1,
																							this.Txt_probL2FU1,
																							this.Txt_probCross1,
																							this.Txt_grupo2,
																							this.Txt_probPac2,
																							this.Txt_probOut2,
																							this.Txt_probL2FU2,
																							this.Txt_probCross2});
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(16, 68);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(648, 100);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Treatment Groups (the first one is the control)";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 18);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 16);
			this.label4.TabIndex = 20;
			this.label4.Text = "Name";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(128, 18);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(120, 16);
			this.label5.TabIndex = 21;
			this.label5.Text = "Patients (%)";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(248, 18);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(120, 16);
			this.label6.TabIndex = 22;
			this.label6.Text = "Outcome rate (%)";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(368, 18);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(120, 16);
			this.label7.TabIndex = 23;
			this.label7.Text = "Lost (%)";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(488, 18);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(120, 16);
			this.label8.TabIndex = 24;
			this.label8.Text = "Crossover (%)";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Txt_grupo1
			// 
			this.Txt_grupo1.Location = new System.Drawing.Point(16, 40);
			this.Txt_grupo1.Name = "Txt_grupo1";
			this.Txt_grupo1.Size = new System.Drawing.Size(100, 20);
			this.Txt_grupo1.TabIndex = 0;
			this.Txt_grupo1.Text = "Old";
			this.Txt_grupo1.TextChanged += new System.EventHandler(this.Txt_TextChanged);
			// 
			// Txt_probPac1
			// 
			this.Txt_probPac1.Location = new System.Drawing.Point(160, 40);
			this.Txt_probPac1.Name = "Txt_probPac1";
			this.Txt_probPac1.Size = new System.Drawing.Size(56, 20);
			this.Txt_probPac1.TabIndex = 1;
			this.Txt_probPac1.Text = "50";
			this.Txt_probPac1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_probPac1.TextChanged += new System.EventHandler(this.Txt_TextChanged);
			// 
			// Txt_probOut1
			// 
			this.Txt_probOut1.Location = new System.Drawing.Point(280, 40);
			this.Txt_probOut1.Name = "Txt_probOut1";
			this.Txt_probOut1.Size = new System.Drawing.Size(56, 20);
			this.Txt_probOut1.TabIndex = 2;
			this.Txt_probOut1.Text = "20";
			this.Txt_probOut1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_probOut1.TextChanged += new System.EventHandler(this.Txt_TextChanged);
			// 
			// Txt_probL2FU1
			// 
			this.Txt_probL2FU1.Location = new System.Drawing.Point(400, 40);
			this.Txt_probL2FU1.Name = "Txt_probL2FU1";
			this.Txt_probL2FU1.Size = new System.Drawing.Size(56, 20);
			this.Txt_probL2FU1.TabIndex = 3;
			this.Txt_probL2FU1.Text = "0";
			this.Txt_probL2FU1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_probL2FU1.TextChanged += new System.EventHandler(this.Txt_TextChanged);
			// 
			// Txt_probCross1
			// 
			this.Txt_probCross1.Location = new System.Drawing.Point(520, 40);
			this.Txt_probCross1.Name = "Txt_probCross1";
			this.Txt_probCross1.Size = new System.Drawing.Size(56, 20);
			this.Txt_probCross1.TabIndex = 4;
			this.Txt_probCross1.Text = "0";
			this.Txt_probCross1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_probCross1.TextChanged += new System.EventHandler(this.Txt_TextChanged);
			// 
			// Txt_grupo2
			// 
			this.Txt_grupo2.Location = new System.Drawing.Point(16, 68);
			this.Txt_grupo2.Name = "Txt_grupo2";
			this.Txt_grupo2.Size = new System.Drawing.Size(100, 20);
			this.Txt_grupo2.TabIndex = 5;
			this.Txt_grupo2.Text = "New";
			this.Txt_grupo2.TextChanged += new System.EventHandler(this.Txt_TextChanged);
			// 
			// Txt_probPac2
			// 
			this.Txt_probPac2.Location = new System.Drawing.Point(160, 68);
			this.Txt_probPac2.Name = "Txt_probPac2";
			this.Txt_probPac2.Size = new System.Drawing.Size(56, 20);
			this.Txt_probPac2.TabIndex = 6;
			this.Txt_probPac2.Text = "50";
			this.Txt_probPac2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_probPac2.TextChanged += new System.EventHandler(this.Txt_TextChanged);
			// 
			// Txt_probOut2
			// 
			this.Txt_probOut2.Location = new System.Drawing.Point(280, 68);
			this.Txt_probOut2.Name = "Txt_probOut2";
			this.Txt_probOut2.Size = new System.Drawing.Size(56, 20);
			this.Txt_probOut2.TabIndex = 7;
			this.Txt_probOut2.Text = "10";
			this.Txt_probOut2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_probOut2.TextChanged += new System.EventHandler(this.Txt_TextChanged);
			// 
			// Txt_probL2FU2
			// 
			this.Txt_probL2FU2.Location = new System.Drawing.Point(400, 68);
			this.Txt_probL2FU2.Name = "Txt_probL2FU2";
			this.Txt_probL2FU2.Size = new System.Drawing.Size(56, 20);
			this.Txt_probL2FU2.TabIndex = 8;
			this.Txt_probL2FU2.Text = "0";
			this.Txt_probL2FU2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_probL2FU2.TextChanged += new System.EventHandler(this.Txt_TextChanged);
			// 
			// Txt_probCross2
			// 
			this.Txt_probCross2.Location = new System.Drawing.Point(520, 68);
			this.Txt_probCross2.Name = "Txt_probCross2";
			this.Txt_probCross2.Size = new System.Drawing.Size(56, 20);
			this.Txt_probCross2.TabIndex = 9;
			this.Txt_probCross2.Text = "0";
			this.Txt_probCross2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_probCross2.TextChanged += new System.EventHandler(this.Txt_TextChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.label9,
																							this.label10,
																							this.label11,
																							this.Txt_factor1,
																							this.Txt_prevalencia1,
																							this.Txt_rr1,
																							this.Txt_factor2,
																							this.Txt_prevalencia2,
																							this.Txt_rr2});
			this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox3.Location = new System.Drawing.Point(16, 176);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(648, 100);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Prognostic Factors";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(16, 18);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 16);
			this.label9.TabIndex = 20;
			this.label9.Text = "Name";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(128, 18);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(120, 16);
			this.label10.TabIndex = 21;
			this.label10.Text = "Prevalence (%)";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(248, 18);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(120, 16);
			this.label11.TabIndex = 22;
			this.label11.Text = "Relative risk";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Txt_factor1
			// 
			this.Txt_factor1.Location = new System.Drawing.Point(16, 40);
			this.Txt_factor1.Name = "Txt_factor1";
			this.Txt_factor1.Size = new System.Drawing.Size(100, 20);
			this.Txt_factor1.TabIndex = 0;
			this.Txt_factor1.Text = "Factor 1";
			this.Txt_factor1.TextChanged += new System.EventHandler(this.Txt_TextChanged);
			// 
			// Txt_prevalencia1
			// 
			this.Txt_prevalencia1.Location = new System.Drawing.Point(160, 40);
			this.Txt_prevalencia1.Name = "Txt_prevalencia1";
			this.Txt_prevalencia1.Size = new System.Drawing.Size(56, 20);
			this.Txt_prevalencia1.TabIndex = 1;
			this.Txt_prevalencia1.Text = "30";
			this.Txt_prevalencia1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_prevalencia1.TextChanged += new System.EventHandler(this.Txt_TextChanged);
			// 
			// Txt_rr1
			// 
			this.Txt_rr1.Location = new System.Drawing.Point(280, 40);
			this.Txt_rr1.Name = "Txt_rr1";
			this.Txt_rr1.Size = new System.Drawing.Size(56, 20);
			this.Txt_rr1.TabIndex = 2;
			this.Txt_rr1.Text = "2";
			this.Txt_rr1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_rr1.TextChanged += new System.EventHandler(this.Txt_TextChanged);
			// 
			// Txt_factor2
			// 
			this.Txt_factor2.Location = new System.Drawing.Point(16, 68);
			this.Txt_factor2.Name = "Txt_factor2";
			this.Txt_factor2.Size = new System.Drawing.Size(100, 20);
			this.Txt_factor2.TabIndex = 3;
			this.Txt_factor2.Text = "Factor 2";
			this.Txt_factor2.TextChanged += new System.EventHandler(this.Txt_TextChanged);
			// 
			// Txt_prevalencia2
			// 
			this.Txt_prevalencia2.Location = new System.Drawing.Point(160, 68);
			this.Txt_prevalencia2.Name = "Txt_prevalencia2";
			this.Txt_prevalencia2.Size = new System.Drawing.Size(56, 20);
			this.Txt_prevalencia2.TabIndex = 4;
			this.Txt_prevalencia2.Text = "30";
			this.Txt_prevalencia2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_prevalencia2.TextChanged += new System.EventHandler(this.Txt_TextChanged);
			// 
			// Txt_rr2
			// 
			this.Txt_rr2.Location = new System.Drawing.Point(280, 68);
			this.Txt_rr2.Name = "Txt_rr2";
			this.Txt_rr2.Size = new System.Drawing.Size(56, 20);
			this.Txt_rr2.TabIndex = 5;
			this.Txt_rr2.Text = "2";
			this.Txt_rr2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_rr2.TextChanged += new System.EventHandler(this.Txt_TextChanged);
			// 
			// lnk_calibrar
			// 
			this.lnk_calibrar.Location = new System.Drawing.Point(16, 292);
			this.lnk_calibrar.Name = "lnk_calibrar";
			this.lnk_calibrar.Size = new System.Drawing.Size(72, 16);
			this.lnk_calibrar.TabIndex = 3;
			this.lnk_calibrar.TabStop = true;
			this.lnk_calibrar.Text = "Calibrate";
			this.lnk_calibrar.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_calibrar_LinkClicked);
			// 
			// lnk_sumario
			// 
			this.lnk_sumario.Location = new System.Drawing.Point(104, 292);
			this.lnk_sumario.Name = "lnk_sumario";
			this.lnk_sumario.Size = new System.Drawing.Size(112, 16);
			this.lnk_sumario.TabIndex = 4;
			this.lnk_sumario.TabStop = true;
			this.lnk_sumario.Text = "Model Summary";
			this.lnk_sumario.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_sumario_LinkClicked);
			// 
			// lbl_p0
			// 
			this.lbl_p0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbl_p0.Location = new System.Drawing.Point(232, 292);
			this.lbl_p0.Name = "lbl_p0";
			this.lbl_p0.Size = new System.Drawing.Size(200, 16);
			this.lbl_p0.TabIndex = 6;
			this.lbl_p0.Text = "P0";
			// 
			// link_run
			// 
			this.link_run.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.link_run.Location = new System.Drawing.Point(519, 360);
			this.link_run.Name = "link_run";
			this.link_run.Size = new System.Drawing.Size(144, 23);
			this.link_run.TabIndex = 5;
			this.link_run.TabStop = true;
			this.link_run.Text = "Run Simulation";
			this.link_run.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_run_LinkClicked);
			// 
			// FrmEBModel
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(680, 408);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																	  this.groupBox1,
																	  this.groupBox2,
																	  this.groupBox3,
																	  this.lnk_calibrar,
																	  this.lnk_sumario,
																	  this.lbl_p0,
																	  this.link_run});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Location = new System.Drawing.Point(88, 208);
			this.Name = "FrmEBModel";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = ".";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region metodos privados
		/// <summary>
		/// Crea el estudio en el Simulador con los datos de la pantalla, lo chequea y lo calibra.
		/// Los grupos llevan id 0 y 1 porque Trial indexa Grupos con el id que sortea el
		/// Randomizador.
		/// </summary>
		private void calibrar()
		{
			try
			{
				// The control group's rate goes into both groups: the control gets it in two rate
				// arguments, and the second group gets it just before its own rate from
				// Txt_probOut2.
				double porcOcurrControl = Double.Parse(Txt_probOut1.Text);
				// Read once and used both for each factor and for the study.
				int cantPac = Int32.Parse(Txt_pacientes.Text);
				ColeccionGrupoTratamiento grupos = new ColeccionGrupoTratamiento();
				// Only the first group gets id 0 and true as its last argument.
				grupos.Add(simulador.creaNuevoGrupo(Txt_grupo1.Text, 0, Double.Parse(Txt_probPac1.Text), porcOcurrControl, porcOcurrControl, Double.Parse(Txt_probL2FU1.Text), Double.Parse(Txt_probCross1.Text), true));
				grupos.Add(simulador.creaNuevoGrupo(Txt_grupo2.Text, 1, Double.Parse(Txt_probPac2.Text), porcOcurrControl, Double.Parse(Txt_probOut2.Text), Double.Parse(Txt_probL2FU2.Text), Double.Parse(Txt_probCross2.Text), false));
				ArrayList variables = new ArrayList();
				// Both factors are created as "Discreta" from their prevalence and relative risk,
				// each with the patient count.
				variables.Add(simulador.crearNuevaVariable(Txt_factor1.Text, "Discreta", Double.Parse(Txt_prevalencia1.Text), Double.Parse(Txt_rr1.Text), cantPac));
				variables.Add(simulador.crearNuevaVariable(Txt_factor2.Text, "Discreta", Double.Parse(Txt_prevalencia2.Text), Double.Parse(Txt_rr2.Text), cantPac));
				simulador.crearEstudio("NoName", Txt_resulPrimario.Text, variables, grupos, Int32.Parse(Txt_cantSim.Text), cantPac, "EB", "Logistico");
				// The study must exist before this check; an ExepcionChequeo from here is caught
				// below and its message is shown as is.
				simulador.chequearDatosEntradaEB();
				// A false return only warns: P0 is still shown, the study stored and hayCambios
				// cleared, so summary and run stay allowed.
				if (!simulador.correrCalibracion())
					MessageBox.Show(this, "The model is not valid: some patients reach a risk of 100%. Lower the relative risks or the outcome rate.", "Calibration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Shown as a percentage with two decimals, e.g. 0.123456 gives 12.3456, rounded to
				// 12.35 %.
				lbl_p0.Text = "P0 = " + Math.Round(simulador.obtenerCalibracion() * 100, 2) + " %";
				// Kept so estudioCalibrado can notice when another form has replaced the
				// Simulador's current study.
				estudio = simulador.obtenerEstudioActual();
				// Cleared last, so any exception above leaves the form marked as changed.
				hayCambios = false;
			}
			catch (ExepcionChequeo chq)
			{
				MessageBox.Show(this, chq.Message, "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
				// Any other exception, such as a FormatException from Parse on empty or
				// non-numeric text, is shown with a fixed prefix followed by its message.
				MessageBox.Show(this, "Alguno de los valores ingresados es incorrecto " + ex.Message, "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Calibra si cambiaron los datos o si el Simulador tiene otro estudio. Devuelve si hay un
		/// estudio calibrado con los datos de la pantalla.
		/// </summary>
		private bool estudioCalibrado()
		{
			// Compares references, so only a different study object, and not different data,
			// triggers recalibration.
			if (hayCambios || simulador.obtenerEstudioActual() != estudio)
				calibrar();
			// False when calibration threw; the error has already been shown, so callers just do
			// nothing.
			return !hayCambios;
		}

		/// <summary>
		/// Relies on MdiParent being a FrmPrincipal; the data is set before the chart files are
		/// generated from it.
		/// </summary>
		private void mostrarResultados()
		{
			((FrmPrincipal)MdiParent).FormResultadoEB.DatosResultado=resultado;
			((FrmPrincipal)MdiParent).FormResultadoEB.generarArchivosParaGraficos();
			((FrmPrincipal)MdiParent).FormResultadoEB.BringToFront();
			((FrmPrincipal)MdiParent).FormTitulo.Titulo = "Simulation Result";
		}
		#endregion

		#region Eventos
		private void Txt_TextChanged(object sender, System.EventArgs e)
		{
			// Every text box on the form uses this handler.
			hayCambios = true;
		}

		private void lnk_calibrar_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Recalibrates even when nothing has changed.
			calibrar();
		}

		private void lnk_sumario_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (estudioCalibrado())
			{
				FrmEbModelSumary sumario = new FrmEbModelSumary(estudio);
				// Bajo Mono: el cuadro se dibuja en pixeles fijos, asi que no se escala por la fuente,
				// y una etiqueta mas baja que su texto queda en blanco
				sumario.AutoScale = false;
				// Only direct children of the dialog are visited; labels nested inside containers
				// keep their height.
				foreach (Control control in sumario.Controls)
					if (control is Label && control.Height < ((Label)control).PreferredHeight)
						control.Height = ((Label)control).PreferredHeight;
				sumario.ShowDialog();
			}
		}

		private void link_run_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Calibration errors are shown inside calibrar; this catch covers the run and the
				// display of results.
				if (estudioCalibrado())
				{
					// WinForms restores the cursor once the UI thread goes back to its message
					// loop.
					Cursor.Current = Cursors.WaitCursor;
					resultado = simulador.correrSimulacion();
					mostrarResultados();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Alguno de los valores ingresados es incorrecto " + ex.Message, "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion
	}
}
