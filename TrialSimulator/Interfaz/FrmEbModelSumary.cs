/*
 * Shows a read-only summary of four subpopulations built from the first two discrete variables of
 * a study's model. Each column G1 to G4 combines a Yes/No value of the first variable with one of
 * the second, and rows show the share of patients and the untreated outcome rate as percentages.
 * The constructor that takes an Estudio builds the controls and then calls cargarTextos, which
 * reads the group names, probabilities and relative risks and writes rounded values into the
 * labels. The Paint handler redraws the grid through dibujarLineas each time the window repaints.
 * The disabled Old/New boxes keep the text "0" set in InitializeComponent.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TrialSimulator.Dominio;

namespace TrialSimulator.Interfaz
{
	// Clase que representa a la pantalla que muestra el resumen de las
	// subpoblaciones del modelo.
	public class FrmEbModelSumary : System.Windows.Forms.Form
	{
		// ELEMENTOS GRAFICOS.
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		/// <summary>
		/// Each Old/New box pair holds one arm's value for one column; the digit matches the
		/// column, and the x positions place suffix 1 between the grid lines at 145 and 220, and
		/// each later suffix 75 pixels further right.
		/// </summary>
		private System.Windows.Forms.TextBox Txt_NewProbNonComp2;
		private System.Windows.Forms.TextBox Txt_OldProbNonComp2;
		private System.Windows.Forms.TextBox Txt_NewProbL2FU2;
		private System.Windows.Forms.TextBox Txt_OldProbL2FU2;
		private System.Windows.Forms.TextBox Txt_NewProbCross2;
		private System.Windows.Forms.TextBox Txt_OldProbCross2;
		private System.Windows.Forms.TextBox Txt_NewProbOut2;
		private System.Windows.Forms.TextBox Txt_OldProbOut2;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox Txt_NewProbNonComp1;
		private System.Windows.Forms.TextBox Txt_OldProbNonComp1;
		private System.Windows.Forms.TextBox Txt_NewProbL2FU1;
		private System.Windows.Forms.TextBox Txt_OldProbL2FU1;
		private System.Windows.Forms.TextBox Txt_NewProbCross1;
		private System.Windows.Forms.TextBox Txt_OldProbCross1;
		private System.Windows.Forms.TextBox Txt_NewProbOut1;
		private System.Windows.Forms.TextBox Txt_OldProbOut1;
		/// <summary>
		/// These Txt_ fields are Labels, not text boxes; Txt_Pop1 to 4 show the patient share and
		/// Txt_ORIU1 to 4 the untreated rate of columns G1 to G4.
		/// </summary>
		private System.Windows.Forms.Label Txt_Pop1;
		private System.Windows.Forms.Label Txt_Pop2;
		private System.Windows.Forms.Label Txt_Pop3;
		private System.Windows.Forms.Label Txt_Pop4;
		private System.Windows.Forms.Label Txt_ORIU3;
		private System.Windows.Forms.Label Txt_ORIU4;
		private System.Windows.Forms.Label Txt_ORIU2;
		private System.Windows.Forms.Label Txt_ORIU1;
		private System.Windows.Forms.Label Txt_var1;
		private System.Windows.Forms.Label Txt_var2;
		/// <summary>
		/// Headers above each Old/New box pair; cargarTextos replaces their designer text with the
		/// first two group names.
		/// </summary>
		private System.Windows.Forms.Label Lb_subgrupoNew4;
		private System.Windows.Forms.Label Lb_subgrupoNew3;
		private System.Windows.Forms.Label Lb_subgrupoNew2;
		private System.Windows.Forms.Label Lb_subgrupoOld4;
		private System.Windows.Forms.Label Lb_subgrupoOld3;
		private System.Windows.Forms.Label Lb_subgrupoOld2;
		private System.Windows.Forms.TextBox Txt_NewProbNonComp4;
		private System.Windows.Forms.TextBox Txt_OldProbNonComp4;
		private System.Windows.Forms.TextBox Txt_NewProbL2FU4;
		private System.Windows.Forms.TextBox Txt_OldProbL2FU4;
		private System.Windows.Forms.TextBox Txt_NewProbCross4;
		private System.Windows.Forms.TextBox Txt_OldProbCross4;
		private System.Windows.Forms.TextBox Txt_NewProbOut4;
		private System.Windows.Forms.TextBox Txt_OldProbOut4;
		private System.Windows.Forms.TextBox Txt_NewProbNonComp3;
		private System.Windows.Forms.TextBox Txt_OldProbNonComp3;
		private System.Windows.Forms.TextBox Txt_NewProbL2FU3;
		private System.Windows.Forms.TextBox Txt_OldProbL2FU3;
		private System.Windows.Forms.TextBox Txt_NewProbCross3;
		private System.Windows.Forms.TextBox Txt_OldProbCross3;
		private System.Windows.Forms.TextBox Txt_NewProbOut3;
		private System.Windows.Forms.TextBox Txt_OldProbOut3;
		private System.Windows.Forms.Label Lb_subgrupoOld1;
		private System.Windows.Forms.Label Lb_subgrupoNew1;
		/// <summary> 
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components = null;

		
		// Constructor.
		public FrmEbModelSumary()
		{
			// Without a study every cell keeps its designer placeholder; this constructor exists
			// for the designer.
			InitializeComponent();
		}

		/// <summary>
		/// est and its Grupos, Modelo and Modelo.Variables are dereferenced without checks in
		/// cargarTextos, so a null in any of them throws during construction.
		/// </summary>
		public FrmEbModelSumary(Estudio est)
		{
			InitializeComponent();
			// The texts are filled after InitializeComponent because the designer sets every label
			// to its placeholder value, which would replace the loaded text.
			cargarTextos(est);
		}

		// Libera los recursos que esten en uso.
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose, not from the finalizer;
			// the base call then runs in both cases.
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
		/// Lays out four columns 75 pixels apart from about x 150, header rows at y 20, 55, 95, 135
		/// and 175, and arm boxes from y 220 to 292 in 24-pixel steps; it also wires the Load and
		/// Paint handlers.
		/// </summary>
		private void InitializeComponent()
		{
			Txt_var1 = new Label();
			Txt_var2 = new Label();
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			label4 = new Label();
			label5 = new Label();
			label6 = new Label();
			label7 = new Label();
			label8 = new Label();
			label9 = new Label();
			label10 = new Label();
			label11 = new Label();
			label12 = new Label();
			label13 = new Label();
			label14 = new Label();
			Txt_NewProbNonComp2 = new TextBox();
			Txt_OldProbNonComp2 = new TextBox();
			Txt_NewProbL2FU2 = new TextBox();
			Txt_OldProbL2FU2 = new TextBox();
			Txt_NewProbCross2 = new TextBox();
			Txt_OldProbCross2 = new TextBox();
			Txt_NewProbOut2 = new TextBox();
			Txt_OldProbOut2 = new TextBox();
			label15 = new Label();
			label16 = new Label();
			label17 = new Label();
			label18 = new Label();
			Txt_NewProbNonComp1 = new TextBox();
			Txt_OldProbNonComp1 = new TextBox();
			Txt_NewProbL2FU1 = new TextBox();
			Txt_OldProbL2FU1 = new TextBox();
			Txt_NewProbCross1 = new TextBox();
			Txt_OldProbCross1 = new TextBox();
			Txt_NewProbOut1 = new TextBox();
			Txt_OldProbOut1 = new TextBox();
			Txt_Pop1 = new Label();
			Txt_Pop2 = new Label();
			Txt_Pop3 = new Label();
			Txt_Pop4 = new Label();
			Txt_ORIU3 = new Label();
			Txt_ORIU4 = new Label();
			Txt_ORIU2 = new Label();
			Txt_ORIU1 = new Label();
			Lb_subgrupoNew4 = new Label();
			Lb_subgrupoNew3 = new Label();
			Lb_subgrupoNew2 = new Label();
			Lb_subgrupoOld4 = new Label();
			Lb_subgrupoOld3 = new Label();
			Lb_subgrupoOld2 = new Label();
			Txt_NewProbNonComp4 = new TextBox();
			Txt_OldProbNonComp4 = new TextBox();
			Txt_NewProbL2FU4 = new TextBox();
			Txt_OldProbL2FU4 = new TextBox();
			Txt_NewProbCross4 = new TextBox();
			Txt_OldProbCross4 = new TextBox();
			Txt_NewProbOut4 = new TextBox();
			Txt_OldProbOut4 = new TextBox();
			Txt_NewProbNonComp3 = new TextBox();
			Txt_OldProbNonComp3 = new TextBox();
			Txt_NewProbL2FU3 = new TextBox();
			Txt_OldProbL2FU3 = new TextBox();
			Txt_NewProbCross3 = new TextBox();
			Txt_OldProbCross3 = new TextBox();
			Txt_NewProbOut3 = new TextBox();
			Txt_OldProbOut3 = new TextBox();
			Lb_subgrupoOld1 = new Label();
			Lb_subgrupoNew1 = new Label();
			SuspendLayout();
			// 
			// Txt_var1
			// 
			Txt_var1.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			Txt_var1.Location = new Point(12, 55);
			Txt_var1.Name = "Txt_var1";
			Txt_var1.Size = new Size(125, 16);
			Txt_var1.TabIndex = 0;
			Txt_var1.Text = "Variable 1";
			// 
			// Txt_var2
			// 
			Txt_var2.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			Txt_var2.Location = new Point(12, 95);
			Txt_var2.Name = "Txt_var2";
			Txt_var2.Size = new Size(125, 16);
			Txt_var2.TabIndex = 0;
			Txt_var2.Text = "Variable 2";
			// 
			// label1
			// 
			label1.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			label1.Location = new Point(162, 20);
			label1.Name = "label1";
			label1.Size = new Size(41, 13);
			label1.TabIndex = 0;
			label1.Text = "G1";
			label1.TextAlign = ContentAlignment.BottomCenter;
			// 
			// label2
			// 
			label2.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			label2.Location = new Point(237, 20);
			label2.Name = "label2";
			label2.Size = new Size(41, 13);
			label2.TabIndex = 0;
			label2.Text = "G2";
			label2.TextAlign = ContentAlignment.BottomCenter;
			// 
			// label3
			// 
			label3.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			label3.Location = new Point(312, 20);
			label3.Name = "label3";
			label3.Size = new Size(41, 13);
			label3.TabIndex = 0;
			label3.Text = "G3";
			label3.TextAlign = ContentAlignment.BottomCenter;
			// 
			// label4
			// 
			label4.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			label4.Location = new Point(387, 20);
			label4.Name = "label4";
			label4.Size = new Size(41, 13);
			label4.TabIndex = 0;
			label4.Text = "G4";
			label4.TextAlign = ContentAlignment.BottomCenter;
			// 
			// label5
			// 
			label5.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			label5.Location = new Point(165, 55);
			label5.Name = "label5";
			label5.Size = new Size(35, 13);
			label5.TabIndex = 0;
			label5.Text = "Yes";
			label5.TextAlign = ContentAlignment.BottomCenter;
			// 
			// label6
			// 
			label6.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			label6.Location = new Point(240, 55);
			label6.Name = "label6";
			label6.Size = new Size(35, 13);
			label6.TabIndex = 0;
			label6.Text = "Yes";
			label6.TextAlign = ContentAlignment.BottomCenter;
			// 
			// label7
			// 
			label7.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			label7.Location = new Point(315, 55);
			label7.Name = "label7";
			label7.Size = new Size(35, 13);
			label7.TabIndex = 0;
			label7.Text = "No";
			label7.TextAlign = ContentAlignment.BottomCenter;
			// 
			// label8
			// 
			label8.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			label8.Location = new Point(390, 55);
			label8.Name = "label8";
			label8.Size = new Size(35, 13);
			label8.TabIndex = 0;
			label8.Text = "No";
			label8.TextAlign = ContentAlignment.BottomCenter;
			// 
			// label9
			// 
			label9.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			label9.Location = new Point(165, 95);
			label9.Name = "label9";
			label9.Size = new Size(35, 13);
			label9.TabIndex = 0;
			label9.Text = "Yes";
			label9.TextAlign = ContentAlignment.BottomCenter;
			// 
			// label10
			// 
			label10.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			label10.Location = new Point(240, 95);
			label10.Name = "label10";
			label10.Size = new Size(35, 13);
			label10.TabIndex = 0;
			label10.Text = "No";
			label10.TextAlign = ContentAlignment.BottomCenter;
			// 
			// label11
			// 
			label11.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			label11.Location = new Point(390, 95);
			label11.Name = "label11";
			label11.Size = new Size(35, 13);
			label11.TabIndex = 0;
			label11.Text = "No";
			label11.TextAlign = ContentAlignment.BottomCenter;
			// 
			// label12
			// 
			label12.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			label12.Location = new Point(315, 95);
			label12.Name = "label12";
			label12.Size = new Size(35, 13);
			label12.TabIndex = 0;
			label12.Text = "Yes";
			label12.TextAlign = ContentAlignment.BottomCenter;
			// 
			// label13
			// 
			label13.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			label13.Location = new Point(12, 135);
			label13.Name = "label13";
			label13.Size = new Size(125, 16);
			label13.TabIndex = 0;
			label13.Text = "Study patients (%)";
			// 
			// label14
			// 
			label14.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			label14.Location = new Point(12, 166);
			label14.Name = "label14";
			label14.Size = new Size(125, 29);
			label14.TabIndex = 0;
			label14.Text = "Outcame rate if untreated (%)";
			// 
			// Txt_NewProbNonComp2
			// 
			Txt_NewProbNonComp2.Enabled = false;
			Txt_NewProbNonComp2.Location = new Point(260, 292);
			Txt_NewProbNonComp2.Name = "Txt_NewProbNonComp2";
			Txt_NewProbNonComp2.Size = new Size(30, 20);
			Txt_NewProbNonComp2.TabIndex = 48;
			Txt_NewProbNonComp2.Text = "0";
			Txt_NewProbNonComp2.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_OldProbNonComp2
			// 
			Txt_OldProbNonComp2.Enabled = false;
			Txt_OldProbNonComp2.Location = new Point(225, 292);
			Txt_OldProbNonComp2.Name = "Txt_OldProbNonComp2";
			Txt_OldProbNonComp2.Size = new Size(30, 20);
			Txt_OldProbNonComp2.TabIndex = 47;
			Txt_OldProbNonComp2.Text = "0";
			Txt_OldProbNonComp2.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_NewProbL2FU2
			// 
			Txt_NewProbL2FU2.Enabled = false;
			Txt_NewProbL2FU2.Location = new Point(260, 268);
			Txt_NewProbL2FU2.Name = "Txt_NewProbL2FU2";
			Txt_NewProbL2FU2.Size = new Size(30, 20);
			Txt_NewProbL2FU2.TabIndex = 46;
			Txt_NewProbL2FU2.Text = "0";
			Txt_NewProbL2FU2.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_OldProbL2FU2
			// 
			Txt_OldProbL2FU2.Enabled = false;
			Txt_OldProbL2FU2.Location = new Point(225, 268);
			Txt_OldProbL2FU2.Name = "Txt_OldProbL2FU2";
			Txt_OldProbL2FU2.Size = new Size(30, 20);
			Txt_OldProbL2FU2.TabIndex = 45;
			Txt_OldProbL2FU2.Text = "0";
			Txt_OldProbL2FU2.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_NewProbCross2
			// 
			Txt_NewProbCross2.Enabled = false;
			Txt_NewProbCross2.Location = new Point(260, 244);
			Txt_NewProbCross2.Name = "Txt_NewProbCross2";
			Txt_NewProbCross2.Size = new Size(30, 20);
			Txt_NewProbCross2.TabIndex = 44;
			Txt_NewProbCross2.Text = "0";
			Txt_NewProbCross2.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_OldProbCross2
			// 
			Txt_OldProbCross2.Enabled = false;
			Txt_OldProbCross2.Location = new Point(225, 244);
			Txt_OldProbCross2.Name = "Txt_OldProbCross2";
			Txt_OldProbCross2.Size = new Size(30, 20);
			Txt_OldProbCross2.TabIndex = 43;
			Txt_OldProbCross2.Text = "0";
			Txt_OldProbCross2.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_NewProbOut2
			// 
			Txt_NewProbOut2.Enabled = false;
			Txt_NewProbOut2.Location = new Point(260, 220);
			Txt_NewProbOut2.Name = "Txt_NewProbOut2";
			Txt_NewProbOut2.Size = new Size(30, 20);
			Txt_NewProbOut2.TabIndex = 42;
			Txt_NewProbOut2.Text = "0";
			Txt_NewProbOut2.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_OldProbOut2
			// 
			Txt_OldProbOut2.Enabled = false;
			Txt_OldProbOut2.Location = new Point(225, 220);
			Txt_OldProbOut2.Name = "Txt_OldProbOut2";
			Txt_OldProbOut2.Size = new Size(30, 20);
			Txt_OldProbOut2.TabIndex = 41;
			Txt_OldProbOut2.Text = "0";
			Txt_OldProbOut2.TextAlign = HorizontalAlignment.Right;
			// 
			// label15
			// 
			label15.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			label15.Location = new Point(12, 292);
			label15.Name = "label15";
			label15.Size = new Size(125, 16);
			label15.TabIndex = 52;
			label15.Text = "Non-compliance (%)";
			// 
			// label16
			// 
			label16.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			label16.Location = new Point(12, 268);
			label16.Name = "label16";
			label16.Size = new Size(125, 16);
			label16.TabIndex = 51;
			label16.Text = "Lost to follow-up (%)";
			// 
			// label17
			// 
			label17.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			label17.Location = new Point(12, 244);
			label17.Name = "label17";
			label17.Size = new Size(125, 16);
			label17.TabIndex = 50;
			label17.Text = "Crossover (%)";
			// 
			// label18
			// 
			label18.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			label18.Location = new Point(12, 220);
			label18.Name = "label18";
			label18.Size = new Size(125, 16);
			label18.TabIndex = 49;
			label18.Text = "Outcome rate (%)";
			// 
			// Txt_NewProbNonComp1
			// 
			Txt_NewProbNonComp1.Enabled = false;
			Txt_NewProbNonComp1.Location = new Point(185, 292);
			Txt_NewProbNonComp1.Name = "Txt_NewProbNonComp1";
			Txt_NewProbNonComp1.Size = new Size(30, 20);
			Txt_NewProbNonComp1.TabIndex = 40;
			Txt_NewProbNonComp1.Text = "0";
			Txt_NewProbNonComp1.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_OldProbNonComp1
			// 
			Txt_OldProbNonComp1.Enabled = false;
			Txt_OldProbNonComp1.Location = new Point(150, 292);
			Txt_OldProbNonComp1.Name = "Txt_OldProbNonComp1";
			Txt_OldProbNonComp1.Size = new Size(30, 20);
			Txt_OldProbNonComp1.TabIndex = 39;
			Txt_OldProbNonComp1.Text = "0";
			Txt_OldProbNonComp1.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_NewProbL2FU1
			// 
			Txt_NewProbL2FU1.Enabled = false;
			Txt_NewProbL2FU1.Location = new Point(185, 268);
			Txt_NewProbL2FU1.Name = "Txt_NewProbL2FU1";
			Txt_NewProbL2FU1.Size = new Size(30, 20);
			Txt_NewProbL2FU1.TabIndex = 38;
			Txt_NewProbL2FU1.Text = "0";
			Txt_NewProbL2FU1.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_OldProbL2FU1
			// 
			Txt_OldProbL2FU1.Enabled = false;
			Txt_OldProbL2FU1.Location = new Point(150, 268);
			Txt_OldProbL2FU1.Name = "Txt_OldProbL2FU1";
			Txt_OldProbL2FU1.Size = new Size(30, 20);
			Txt_OldProbL2FU1.TabIndex = 37;
			Txt_OldProbL2FU1.Text = "0";
			Txt_OldProbL2FU1.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_NewProbCross1
			// 
			Txt_NewProbCross1.Enabled = false;
			Txt_NewProbCross1.Location = new Point(185, 244);
			Txt_NewProbCross1.Name = "Txt_NewProbCross1";
			Txt_NewProbCross1.Size = new Size(30, 20);
			Txt_NewProbCross1.TabIndex = 36;
			Txt_NewProbCross1.Text = "0";
			Txt_NewProbCross1.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_OldProbCross1
			// 
			Txt_OldProbCross1.Enabled = false;
			Txt_OldProbCross1.Location = new Point(150, 244);
			Txt_OldProbCross1.Name = "Txt_OldProbCross1";
			Txt_OldProbCross1.Size = new Size(30, 20);
			Txt_OldProbCross1.TabIndex = 35;
			Txt_OldProbCross1.Text = "0";
			Txt_OldProbCross1.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_NewProbOut1
			// 
			Txt_NewProbOut1.Enabled = false;
			Txt_NewProbOut1.Location = new Point(185, 220);
			Txt_NewProbOut1.Name = "Txt_NewProbOut1";
			Txt_NewProbOut1.Size = new Size(30, 20);
			Txt_NewProbOut1.TabIndex = 34;
			Txt_NewProbOut1.Text = "0";
			Txt_NewProbOut1.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_OldProbOut1
			// 
			Txt_OldProbOut1.Enabled = false;
			Txt_OldProbOut1.Location = new Point(150, 220);
			Txt_OldProbOut1.Name = "Txt_OldProbOut1";
			Txt_OldProbOut1.Size = new Size(30, 20);
			Txt_OldProbOut1.TabIndex = 33;
			Txt_OldProbOut1.Text = "0";
			Txt_OldProbOut1.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_Pop1
			// 
			Txt_Pop1.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			Txt_Pop1.Location = new Point(165, 135);
			Txt_Pop1.Name = "Txt_Pop1";
			Txt_Pop1.Size = new Size(35, 13);
			Txt_Pop1.TabIndex = 0;
			Txt_Pop1.Text = "0";
			Txt_Pop1.TextAlign = ContentAlignment.BottomCenter;
			// 
			// Txt_Pop2
			// 
			Txt_Pop2.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			Txt_Pop2.Location = new Point(240, 135);
			Txt_Pop2.Name = "Txt_Pop2";
			Txt_Pop2.Size = new Size(35, 13);
			Txt_Pop2.TabIndex = 0;
			Txt_Pop2.Text = "0";
			Txt_Pop2.TextAlign = ContentAlignment.BottomCenter;
			// 
			// Txt_Pop3
			// 
			Txt_Pop3.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			Txt_Pop3.Location = new Point(315, 135);
			Txt_Pop3.Name = "Txt_Pop3";
			Txt_Pop3.Size = new Size(35, 13);
			Txt_Pop3.TabIndex = 0;
			Txt_Pop3.Text = "0";
			Txt_Pop3.TextAlign = ContentAlignment.BottomCenter;
			// 
			// Txt_Pop4
			// 
			Txt_Pop4.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			Txt_Pop4.Location = new Point(390, 135);
			Txt_Pop4.Name = "Txt_Pop4";
			Txt_Pop4.Size = new Size(35, 13);
			Txt_Pop4.TabIndex = 0;
			Txt_Pop4.Text = "0";
			Txt_Pop4.TextAlign = ContentAlignment.BottomCenter;
			// 
			// Txt_ORIU3
			// 
			Txt_ORIU3.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			Txt_ORIU3.Location = new Point(315, 175);
			Txt_ORIU3.Name = "Txt_ORIU3";
			Txt_ORIU3.Size = new Size(35, 13);
			Txt_ORIU3.TabIndex = 0;
			Txt_ORIU3.Text = "0";
			Txt_ORIU3.TextAlign = ContentAlignment.BottomCenter;
			// 
			// Txt_ORIU4
			// 
			Txt_ORIU4.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			Txt_ORIU4.Location = new Point(390, 175);
			Txt_ORIU4.Name = "Txt_ORIU4";
			Txt_ORIU4.Size = new Size(35, 13);
			Txt_ORIU4.TabIndex = 0;
			Txt_ORIU4.Text = "0";
			Txt_ORIU4.TextAlign = ContentAlignment.BottomCenter;
			// 
			// Txt_ORIU2
			// 
			Txt_ORIU2.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			Txt_ORIU2.Location = new Point(240, 175);
			Txt_ORIU2.Name = "Txt_ORIU2";
			Txt_ORIU2.Size = new Size(35, 13);
			Txt_ORIU2.TabIndex = 0;
			Txt_ORIU2.Text = "0";
			Txt_ORIU2.TextAlign = ContentAlignment.BottomCenter;
			// 
			// Txt_ORIU1
			// 
			Txt_ORIU1.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			Txt_ORIU1.Location = new Point(165, 175);
			Txt_ORIU1.Name = "Txt_ORIU1";
			Txt_ORIU1.Size = new Size(35, 13);
			Txt_ORIU1.TabIndex = 0;
			Txt_ORIU1.Text = "0";
			Txt_ORIU1.TextAlign = ContentAlignment.BottomCenter;
			// 
			// Lb_subgrupoNew4
			// 
			Lb_subgrupoNew4.Location = new Point(412, 206);
			Lb_subgrupoNew4.Name = "Lb_subgrupoNew4";
			Lb_subgrupoNew4.Size = new Size(28, 12);
			Lb_subgrupoNew4.TabIndex = 120;
			Lb_subgrupoNew4.Text = "New";
			Lb_subgrupoNew4.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// Lb_subgrupoNew3
			// 
			Lb_subgrupoNew3.Location = new Point(337, 206);
			Lb_subgrupoNew3.Name = "Lb_subgrupoNew3";
			Lb_subgrupoNew3.Size = new Size(28, 12);
			Lb_subgrupoNew3.TabIndex = 119;
			Lb_subgrupoNew3.Text = "New";
			Lb_subgrupoNew3.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// Lb_subgrupoNew2
			// 
			Lb_subgrupoNew2.Location = new Point(263, 206);
			Lb_subgrupoNew2.Name = "Lb_subgrupoNew2";
			Lb_subgrupoNew2.Size = new Size(28, 12);
			Lb_subgrupoNew2.TabIndex = 118;
			Lb_subgrupoNew2.Text = "New";
			Lb_subgrupoNew2.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// Lb_subgrupoOld4
			// 
			Lb_subgrupoOld4.Location = new Point(377, 206);
			Lb_subgrupoOld4.Name = "Lb_subgrupoOld4";
			Lb_subgrupoOld4.Size = new Size(28, 12);
			Lb_subgrupoOld4.TabIndex = 117;
			Lb_subgrupoOld4.Text = "Old";
			Lb_subgrupoOld4.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// Lb_subgrupoOld3
			// 
			Lb_subgrupoOld3.Location = new Point(302, 206);
			Lb_subgrupoOld3.Name = "Lb_subgrupoOld3";
			Lb_subgrupoOld3.Size = new Size(28, 12);
			Lb_subgrupoOld3.TabIndex = 116;
			Lb_subgrupoOld3.Text = "Old";
			Lb_subgrupoOld3.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// Lb_subgrupoOld2
			// 
			Lb_subgrupoOld2.Location = new Point(224, 206);
			Lb_subgrupoOld2.Name = "Lb_subgrupoOld2";
			Lb_subgrupoOld2.Size = new Size(28, 12);
			Lb_subgrupoOld2.TabIndex = 115;
			Lb_subgrupoOld2.Text = "Old";
			Lb_subgrupoOld2.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// Txt_NewProbNonComp4
			// 
			Txt_NewProbNonComp4.Enabled = false;
			Txt_NewProbNonComp4.Location = new Point(410, 292);
			Txt_NewProbNonComp4.Name = "Txt_NewProbNonComp4";
			Txt_NewProbNonComp4.Size = new Size(32, 20);
			Txt_NewProbNonComp4.TabIndex = 114;
			Txt_NewProbNonComp4.Text = "0";
			Txt_NewProbNonComp4.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_OldProbNonComp4
			// 
			Txt_OldProbNonComp4.Enabled = false;
			Txt_OldProbNonComp4.Location = new Point(375, 292);
			Txt_OldProbNonComp4.Name = "Txt_OldProbNonComp4";
			Txt_OldProbNonComp4.Size = new Size(32, 20);
			Txt_OldProbNonComp4.TabIndex = 113;
			Txt_OldProbNonComp4.Text = "0";
			Txt_OldProbNonComp4.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_NewProbL2FU4
			// 
			Txt_NewProbL2FU4.Enabled = false;
			Txt_NewProbL2FU4.Location = new Point(410, 268);
			Txt_NewProbL2FU4.Name = "Txt_NewProbL2FU4";
			Txt_NewProbL2FU4.Size = new Size(32, 20);
			Txt_NewProbL2FU4.TabIndex = 112;
			Txt_NewProbL2FU4.Text = "0";
			Txt_NewProbL2FU4.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_OldProbL2FU4
			// 
			Txt_OldProbL2FU4.Enabled = false;
			Txt_OldProbL2FU4.Location = new Point(375, 268);
			Txt_OldProbL2FU4.Name = "Txt_OldProbL2FU4";
			Txt_OldProbL2FU4.Size = new Size(32, 20);
			Txt_OldProbL2FU4.TabIndex = 111;
			Txt_OldProbL2FU4.Text = "0";
			Txt_OldProbL2FU4.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_NewProbCross4
			// 
			Txt_NewProbCross4.Enabled = false;
			Txt_NewProbCross4.Location = new Point(410, 244);
			Txt_NewProbCross4.Name = "Txt_NewProbCross4";
			Txt_NewProbCross4.Size = new Size(32, 20);
			Txt_NewProbCross4.TabIndex = 110;
			Txt_NewProbCross4.Text = "0";
			Txt_NewProbCross4.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_OldProbCross4
			// 
			Txt_OldProbCross4.Enabled = false;
			Txt_OldProbCross4.Location = new Point(375, 244);
			Txt_OldProbCross4.Name = "Txt_OldProbCross4";
			Txt_OldProbCross4.Size = new Size(32, 20);
			Txt_OldProbCross4.TabIndex = 109;
			Txt_OldProbCross4.Text = "0";
			Txt_OldProbCross4.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_NewProbOut4
			// 
			Txt_NewProbOut4.Enabled = false;
			Txt_NewProbOut4.Location = new Point(410, 220);
			Txt_NewProbOut4.Name = "Txt_NewProbOut4";
			Txt_NewProbOut4.Size = new Size(32, 20);
			Txt_NewProbOut4.TabIndex = 108;
			Txt_NewProbOut4.Text = "0";
			Txt_NewProbOut4.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_OldProbOut4
			// 
			Txt_OldProbOut4.Enabled = false;
			Txt_OldProbOut4.Location = new Point(375, 220);
			Txt_OldProbOut4.Name = "Txt_OldProbOut4";
			Txt_OldProbOut4.Size = new Size(32, 20);
			Txt_OldProbOut4.TabIndex = 107;
			Txt_OldProbOut4.Text = "0";
			Txt_OldProbOut4.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_NewProbNonComp3
			// 
			Txt_NewProbNonComp3.Enabled = false;
			Txt_NewProbNonComp3.Location = new Point(335, 292);
			Txt_NewProbNonComp3.Name = "Txt_NewProbNonComp3";
			Txt_NewProbNonComp3.Size = new Size(32, 20);
			Txt_NewProbNonComp3.TabIndex = 106;
			Txt_NewProbNonComp3.Text = "0";
			Txt_NewProbNonComp3.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_OldProbNonComp3
			// 
			Txt_OldProbNonComp3.Enabled = false;
			Txt_OldProbNonComp3.Location = new Point(300, 292);
			Txt_OldProbNonComp3.Name = "Txt_OldProbNonComp3";
			Txt_OldProbNonComp3.Size = new Size(32, 20);
			Txt_OldProbNonComp3.TabIndex = 105;
			Txt_OldProbNonComp3.Text = "0";
			Txt_OldProbNonComp3.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_NewProbL2FU3
			// 
			Txt_NewProbL2FU3.Enabled = false;
			Txt_NewProbL2FU3.Location = new Point(335, 268);
			Txt_NewProbL2FU3.Name = "Txt_NewProbL2FU3";
			Txt_NewProbL2FU3.Size = new Size(32, 20);
			Txt_NewProbL2FU3.TabIndex = 104;
			Txt_NewProbL2FU3.Text = "0";
			Txt_NewProbL2FU3.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_OldProbL2FU3
			// 
			Txt_OldProbL2FU3.Enabled = false;
			Txt_OldProbL2FU3.Location = new Point(300, 268);
			Txt_OldProbL2FU3.Name = "Txt_OldProbL2FU3";
			Txt_OldProbL2FU3.Size = new Size(32, 20);
			Txt_OldProbL2FU3.TabIndex = 103;
			Txt_OldProbL2FU3.Text = "0";
			Txt_OldProbL2FU3.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_NewProbCross3
			// 
			Txt_NewProbCross3.Enabled = false;
			Txt_NewProbCross3.Location = new Point(335, 244);
			Txt_NewProbCross3.Name = "Txt_NewProbCross3";
			Txt_NewProbCross3.Size = new Size(32, 20);
			Txt_NewProbCross3.TabIndex = 102;
			Txt_NewProbCross3.Text = "0";
			Txt_NewProbCross3.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_OldProbCross3
			// 
			Txt_OldProbCross3.Enabled = false;
			Txt_OldProbCross3.Location = new Point(300, 244);
			Txt_OldProbCross3.Name = "Txt_OldProbCross3";
			Txt_OldProbCross3.Size = new Size(32, 20);
			Txt_OldProbCross3.TabIndex = 101;
			Txt_OldProbCross3.Text = "0";
			Txt_OldProbCross3.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_NewProbOut3
			// 
			Txt_NewProbOut3.Enabled = false;
			Txt_NewProbOut3.Location = new Point(335, 220);
			Txt_NewProbOut3.Name = "Txt_NewProbOut3";
			Txt_NewProbOut3.Size = new Size(32, 20);
			Txt_NewProbOut3.TabIndex = 100;
			Txt_NewProbOut3.Text = "0";
			Txt_NewProbOut3.TextAlign = HorizontalAlignment.Right;
			// 
			// Txt_OldProbOut3
			// 
			Txt_OldProbOut3.Enabled = false;
			Txt_OldProbOut3.Location = new Point(300, 220);
			Txt_OldProbOut3.Name = "Txt_OldProbOut3";
			Txt_OldProbOut3.Size = new Size(32, 20);
			Txt_OldProbOut3.TabIndex = 99;
			Txt_OldProbOut3.Text = "0";
			Txt_OldProbOut3.TextAlign = HorizontalAlignment.Right;
			// 
			// Lb_subgrupoOld1
			// 
			Lb_subgrupoOld1.Location = new Point(150, 206);
			Lb_subgrupoOld1.Name = "Lb_subgrupoOld1";
			Lb_subgrupoOld1.Size = new Size(28, 12);
			Lb_subgrupoOld1.TabIndex = 115;
			Lb_subgrupoOld1.Text = "Old";
			Lb_subgrupoOld1.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// Lb_subgrupoNew1
			// 
			Lb_subgrupoNew1.Location = new Point(188, 206);
			Lb_subgrupoNew1.Name = "Lb_subgrupoNew1";
			Lb_subgrupoNew1.Size = new Size(28, 12);
			Lb_subgrupoNew1.TabIndex = 118;
			Lb_subgrupoNew1.Text = "New";
			Lb_subgrupoNew1.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// FrmEbModelSumary
			// 
			AutoScaleBaseSize = new Size(5, 13);
			BackColor = Color.White;
			ClientSize = new Size(454, 335);
			Controls.AddRange(new Control[] { Lb_subgrupoNew4, Lb_subgrupoNew3, Lb_subgrupoNew2, Lb_subgrupoOld4, Lb_subgrupoOld3, 
																								 Lb_subgrupoOld2, Txt_NewProbNonComp4, Txt_OldProbNonComp4, Txt_NewProbL2FU4, 
																								 Txt_OldProbL2FU4, Txt_NewProbCross4, Txt_OldProbCross4, Txt_NewProbOut4, Txt_OldProbOut4, 
																								 Txt_NewProbNonComp3, Txt_OldProbNonComp3, Txt_NewProbL2FU3, Txt_OldProbL2FU3, 
																								 Txt_NewProbCross3, Txt_OldProbCross3, Txt_NewProbOut3, Txt_OldProbOut3, Txt_NewProbNonComp2, Txt_OldProbNonComp2, Txt_NewProbL2FU2, Txt_OldProbL2FU2, Txt_NewProbCross2, Txt_OldProbCross2, Txt_NewProbOut2, Txt_OldProbOut2, label15, label16, label17, label18, Txt_NewProbNonComp1, Txt_OldProbNonComp1, Txt_NewProbL2FU1, Txt_OldProbL2FU1, Txt_NewProbCross1, Txt_OldProbCross1, Txt_NewProbOut1, Txt_OldProbOut1, Txt_var1, Txt_var2, label1, label2, label3, label4, label5, label6, label7, label8, label9, label10, label11, label12, label13, label14, Txt_Pop1, Txt_Pop2, Txt_Pop3, Txt_Pop4, Txt_ORIU3, Txt_ORIU4, Txt_ORIU2, Txt_ORIU1, Lb_subgrupoOld1, Lb_subgrupoNew1 });
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Location = new Point(88, 208);
			Name = "FrmEbModelSumary";
			StartPosition = FormStartPosition.Manual;
			Text = "Sub-populations characteristics";
			Load += FrmEbModelSumary_Load;
			Paint += FrmEbModelSumary_Paint;
			ResumeLayout(false);
		}
		#endregion

		// Dibuja las lineas que limitan la tabla.
		private void dibujarLineas()
		{
			// Creamos un objeto de la clase Graphics, que nos representa el
			// sector sobre el que se va a dibujar.
			Graphics grafico = this.CreateGraphics();
			// Creamos la lapiz que se utilizara para dibujar.
			Pen lapiz = new Pen(Color.Black, 2);
			// Creamos 2 objetos de la clase point, que representaran los 
			// extremos de las lineas.
			Point punto1, punto2;

			// Dibujamos las lineas.  
			punto1 = new Point(145, 15);
			punto2 = new Point(145, 320);
			grafico.DrawLine(lapiz, punto1, punto2);

			// Vertical lines at x 145, 220, 295 and 370 bound the four 75-pixel columns; the
			// horizontal lines below, from y 40 to 200 in 40-pixel steps, separate the header
			// rows.
			punto1 = new Point(220, 15);
			punto2 = new Point(220, 320);
			grafico.DrawLine(lapiz, punto1, punto2);

			punto1 = new Point(295, 15);
			punto2 = new Point(295, 320);
			grafico.DrawLine(lapiz, punto1, punto2);

			punto1 = new Point(370, 15);
			punto2 = new Point(370, 320);
			grafico.DrawLine(lapiz, punto1, punto2);
		
			punto1 = new Point(10, 40);
			punto2 = new Point(445, 40);
			grafico.DrawLine(lapiz, punto1, punto2);

			punto1 = new Point(10, 80);
			punto2 = new Point(445, 80);
			grafico.DrawLine(lapiz, punto1, punto2);
		
			punto1 = new Point(10, 120);
			punto2 = new Point(445, 120);
			grafico.DrawLine(lapiz, punto1, punto2);
		
			punto1 = new Point(10, 160);
			punto2 = new Point(445, 160);
			grafico.DrawLine(lapiz, punto1, punto2);
		
			punto1 = new Point(10, 200);
			punto2 = new Point(445, 200);
			grafico.DrawLine(lapiz, punto1, punto2);

			// The line coordinates are fixed to the designer positions of the labels and boxes, so
			// moving a control or resizing the form means changing these numbers too.
			grafico.DrawRectangle(lapiz, 10, 15, 435, 305);
			// A new Pen and Graphics are created on every paint, so both are released here each
			// time to avoid leaking GDI handles.
			lapiz.Dispose();
			grafico.Dispose();
		}

		/// <summary>
		/// Works in one pass: group names first, then the two variables' probabilities and relative
		/// risks, then the derived shares and rates; the Old/New boxes are not touched.
		/// </summary>
		private void cargarTextos(Estudio est)
		{
			// P0 is used as a fraction and only multiplied by 100 when shown.
			double pOri = est.P0;
			string var1 = "", var2 = "";
			string nom1 = "Old", nom2 = "New";
			// These defaults survive when the model has fewer than two variables or fewer than two
			// values: relative risks of 1 leave the rates equal to P0.
			double p1 = 1, p2 = 1;
			double p3 = 0, p4 = 0;
			double ri11 = 1, ri12 = 1, ri21 = 1, ri22 = 1;

			GrupoTratamiento grup;
			// Only the first two groups give the column names; with fewer groups the "Old"/"New"
			// defaults remain.
			for (int k = 0; k < est.Grupos.Count; k++)
			{
				// The cast throws if an entry in Grupos is not a GrupoTratamiento.
				grup = (GrupoTratamiento) est.Grupos[k];
				if (k == 0)
					nom1 = grup.Nombre;
				if (k == 1)
					nom2 = grup.Nombre;
			}

			VariableDiscreta vd;
			ValorDiscreto vl;
			// Only the first two variables are read; any later ones are ignored. Each cast throws
			// if a variable is not a VariableDiscreta.
			for (int i = 0; i < est.Modelo.Variables.Count; i++)
			{
				vd = (VariableDiscreta) est.Modelo.Variables[i];
				for (int j = 0; j < vd.Valores.Count; j++)
				{
					// Values past index 1 are fetched but never stored; a variable with a single
					// value fills only its "No" slot, leaving the "Yes" probability and risk at 1.
					vl = vd.obtenerValorDiscreto(j);
					if (i == 0)
					{
						// The name is set inside the value loop, so a variable with no values
						// leaves its name label blank.
						var1 = vd.Nombre;
						// Index 1 of each variable fills the "Yes" row and index 0 the "No" row,
						// so the column order on screen depends on the order of the values in the
						// model.
						if (j == 1)
						{
							p1 = vl.Probabilidad;
							ri11 = vl.RiesgoRelativo;
						}
						if (j == 0)
						{
							p2 = vl.Probabilidad;
							ri12 = vl.RiesgoRelativo;							
						}
					}
					if (i == 1)
					{
						var2 = vd.Nombre;
						if (j == 1)
						{
							p3 = vl.Probabilidad;
							ri21 = vl.RiesgoRelativo;
						}
						if (j == 0)
						{
							p4 = vl.Probabilidad;
							ri22 = vl.RiesgoRelativo;							
						}
					}
				}
			}
			
			Txt_var1.Text = var1;
			Txt_var2.Text = var2;

			// Subgroup shares multiply one probability from each variable, which treats the two
			// variables as independent. Example: p1 0.4, p3 0.3 gives 12. With only one variable,
			// p3 and p4 stay 0 and every share shows 0.
			Txt_Pop1.Text = Math.Round(p1 * p3 *100, 1).ToString();
			// Pop2 pairs the first variable's Yes (p1) with the second's No (p4), matching the Yes
			// and No labels of column G2; Pop3 and Pop4 repeat the pattern with p2.
			Txt_Pop2.Text = Math.Round(p1 * p4 *100, 1).ToString();
			Txt_Pop3.Text = Math.Round(p2 * p3 *100, 1).ToString();
			Txt_Pop4.Text = Math.Round(p2 * p4 *100, 1).ToString();

			// Untreated rate of subgroup 1 is P0 × ri11 × ri21, computed as exp of summed logs,
			// then scaled to a percentage with one decimal. Example: P0 0.2, ri11 1.5, ri21 2
			// gives 60. A zero or negative P0 or relative risk makes Math.Log return -Infinity or
			// NaN, which is then shown as text.
			double or = Math.Round(Math.Exp(Math.Log(pOri) + Math.Log(ri11) + Math.Log(ri21))*100, 1);
			Txt_ORIU1.Text = or.ToString();
			// Subgroup 2 uses only the first variable's risk (P0 × ri11); it is the column whose
			// second variable reads "No", so the second variable's "No" value is taken as the
			// reference with risk 1.
			or = Math.Round(Math.Exp(Math.Log(pOri) + Math.Log(ri11)) * 100, 1);
			Txt_ORIU2.Text = or.ToString();
			// Subgroup 3 uses only the second variable's risk (P0 × ri21), with the first variable
			// at "No".
			or = Math.Round(Math.Exp(Math.Log(pOri) + Math.Log(ri21)) * 100, 1);
			Txt_ORIU3.Text = or.ToString();
			// Subgroup 4 is both "No" values, so its rate is the base P0 itself.
			or = Math.Round(pOri * 100, 1);
			Txt_ORIU4.Text = or.ToString();

			// All four Old headers get the first group's name and all four New headers the
			// second's, so every column shows the same two arms in the same order.
			Lb_subgrupoOld1.Text = nom1;
			Lb_subgrupoOld2.Text = nom1;
			Lb_subgrupoOld3.Text = nom1;
			Lb_subgrupoOld4.Text = nom1;

			Lb_subgrupoNew1.Text = nom2;
			Lb_subgrupoNew2.Text = nom2;
			Lb_subgrupoNew3.Text = nom2;
			Lb_subgrupoNew4.Text = nom2;

		}
		
		private void FrmEbModelSumary_Paint(object sender, PaintEventArgs e)
		{
			// The lines are drawn on every Paint because anything drawn with CreateGraphics is
			// lost when the window is repainted.
			dibujarLineas();
		}

		/// <summary>
		/// Load does nothing; every text is set in the constructor before the form can be shown.
		/// </summary>
		private void FrmEbModelSumary_Load(object sender, EventArgs e)
		{}
	}
}
