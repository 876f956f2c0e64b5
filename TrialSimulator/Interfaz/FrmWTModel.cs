/*
 * Lets a user enter, recompute, save, reload and simulate a trial split into up to four subgroups,
 * each with an Old and a New arm. Parallel ArrayLists built in the constructor map subgroup index
 * 0–3 to its checkbox and boxes, and the Chk_grupo handlers keep the checked subgroups a prefix
 * 1..k. Two updaters, gated on the name of ActiveControl, keep patient shares, counts, the per-arm
 * split and the totals in step as boxes change. Run builds the study through the Simulador
 * singleton, starts simular on a worker thread and polls the shared timer flag on the UI thread
 * before handing the DataSet to the result form. Save packs every box into a one-row DataTable
 * whose columns levantarTrial reads back.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using TrialSimulator.Dominio;
using TrialSimulator.Persistencia;

namespace TrialSimulator.Interfaz
{
	public class FrmWTModel : Form
	{	
		/// <summary>
		/// Set true whenever one of the two updaters recalculates, and false on Load, on each
		/// activation of the form and after crearEstudioTaylor passes its checks.
		/// </summary>
		private bool hayCambios;
		/// <summary>
		/// Set by crearEstudioTaylor once the study passes its input checks, before the simulation
		/// runs; adelante shows the result form only when it is true. It is never cleared.
		/// </summary>
		private bool hayResultados;
		private System.Windows.Forms.GroupBox groupBox1;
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
		private System.Windows.Forms.TextBox Txt_NewProbNonComp2;
		private System.Windows.Forms.TextBox Txt_OldProbNonComp2;
		private System.Windows.Forms.TextBox Txt_NewProbL2FU2;
		private System.Windows.Forms.TextBox Txt_OldProbL2FU2;
		private System.Windows.Forms.TextBox Txt_NewProbCross2;
		private System.Windows.Forms.TextBox Txt_OldProbCross2;
		private System.Windows.Forms.TextBox Txt_NewProbOut2;
		private System.Windows.Forms.TextBox Txt_OldProbOut2;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox Txt_NewProbNonComp1;
		private System.Windows.Forms.TextBox Txt_OldProbNonComp1;
		private System.Windows.Forms.TextBox Txt_NewProbL2FU1;
		private System.Windows.Forms.TextBox Txt_OldProbL2FU1;
		private System.Windows.Forms.TextBox Txt_NewProbCross1;
		private System.Windows.Forms.TextBox Txt_OldProbCross1;
		private System.Windows.Forms.TextBox Txt_NewProbOut1;
		private System.Windows.Forms.TextBox Txt_OldProbOut1;
		private System.Windows.Forms.TextBox Txt_probCnt4;
		private System.Windows.Forms.TextBox Txt_probCnt3;
		private System.Windows.Forms.TextBox Txt_probCnt2;
		private System.Windows.Forms.TextBox Txt_probCnt1;
		private System.Windows.Forms.TextBox Txt_probPac4;
		private System.Windows.Forms.TextBox Txt_probPac3;
		private System.Windows.Forms.TextBox Txt_probPac2;
		private System.Windows.Forms.TextBox Txt_probPac1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox Chk_grupo4;
		private System.Windows.Forms.CheckBox Chk_grupo3;
		private System.Windows.Forms.CheckBox Chk_grupo2;
		private System.Windows.Forms.CheckBox Chk_grupo1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Singleton taken in the constructor; the UI thread builds the study in it, the worker
		/// thread in simular runs it, and the wait loop reads its progress.
		/// </summary>
		private Simulador simulador;
		/// <summary>
		/// Parallel lists filled in the constructor in subgroup order, so index i (0–3) is subgroup
		/// i+1 in every list; activarSubgrupo, reset and crearEstudioTaylor rely on that shared
		/// indexing.
		/// </summary>
		private ArrayList chksGrupo,txtsGrupos,txtsProbPac,txtsNumPac,txtsProbCnt,txtsOldProbOut,txtsOldProbCross,txtsOldProbL2FU,
			txtsOldProbNonComp,txtsNewProbOut,txtsNewProbCross,txtsNewProbL2FU,txtsNewProbNonComp;
		/// <summary>
		/// Hold only the arm header labels of columns 2–4; column 1's headers are the editable
		/// Txt_subgrupoOld and Txt_subgrupoNew boxes, whose TextChanged handlers copy their text
		/// here.
		/// </summary>
		private ArrayList lbsOldEtiqueta,lbsNewEtiqueta;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox Txt_cantSim;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox Txt_pacientes;
		private System.Windows.Forms.TextBox Txt_resulPrimario;
		private System.Windows.Forms.LinkLabel linkLabel2;
		/// <summary>
		/// Persistence singleton taken in the constructor.
		/// </summary>
		private TrialSimulatorDB bd;
		/// <summary>
		/// DataSet written by simular on the worker thread and read by mostrarResultados only after
		/// the wait loop sees timer cleared.
		/// </summary>
		private System.Data.DataSet resultado;
		/// <summary>
		/// Worker thread created anew for each run in link_run_LinkClicked.
		/// </summary>
		private Thread sim;
		/// <summary>
		/// Set true by link_run_LinkClicked just after the worker starts; the wait loop keeps
		/// running while it stays true.
		/// </summary>
		private bool timer;
		private System.Windows.Forms.Label lbl_clock;
		private System.Windows.Forms.ProgressBar progBarWT;
		private System.Windows.Forms.LinkLabel link_run;
		private System.Windows.Forms.Label lbl_cantSim;
		private System.Windows.Forms.Label lbl_estimado;
		private System.Windows.Forms.TextBox Txt_subgrupo1;
		private System.Windows.Forms.TextBox Txt_subgrupo2;
		private System.Windows.Forms.TextBox Txt_subgrupo3;
		private System.Windows.Forms.TextBox Txt_subgrupo4;
		private System.Windows.Forms.Label Lb_subgrupoOld2;
		private System.Windows.Forms.Label Lb_subgrupoOld3;
		private System.Windows.Forms.Label Lb_subgrupoOld4;
		private System.Windows.Forms.Label Lb_subgrupoNew2;
		private System.Windows.Forms.Label Lb_subgrupoNew3;
		private System.Windows.Forms.Label Lb_subgrupoNew4;
		private System.Windows.Forms.TextBox Txt_subgrupoOld;
		private System.Windows.Forms.TextBox Txt_subgrupoNew;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox Txt_numPac1;
		private System.Windows.Forms.TextBox Txt_numPac2;
		private System.Windows.Forms.TextBox Txt_numPac3;
		private System.Windows.Forms.TextBox Txt_numPac4;
		private System.Windows.Forms.Label Lbl_probCntTotal;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox Txt_NewNumPac2;
		private System.Windows.Forms.TextBox Txt_NewNumPac4;
		private System.Windows.Forms.TextBox Txt_OldNumPac4;
		private System.Windows.Forms.TextBox Txt_OldNumPac1;
		private System.Windows.Forms.TextBox Txt_NewNumPac1;
		private System.Windows.Forms.TextBox Txt_NewNumPac3;
		private System.Windows.Forms.TextBox Txt_OldNumPac3;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox Txt_OldNumPac2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label Lbl_probPacTotal;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.PictureBox pic_adelante;
		private System.Windows.Forms.LinkLabel Lnk_adelante;
		private System.Windows.Forms.LinkLabel linkLabel3;
		private System.Windows.Forms.TextBox txt_cantSimSesgo;
		private System.Windows.Forms.Label lbl_rrSesgo;
		/// <summary>
		/// Study id passed unchanged to simulador.crearEstudioTaylor.
		/// </summary>
		private string idEstudio="";
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.PictureBox pic_atras;
		private System.Windows.Forms.LinkLabel lnk_atras;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label LblTrialName;
		/// <summary>
		/// Trial comments carried through: levantarTrial reads them from the row and the save
		/// handler writes them back; no box on this form edits them.
		/// </summary>
		private string comments;
		/// <summary>
		/// Designer component container, disposed in Dispose when not null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmWTModel()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Back links stay hidden until the owner calls ocultarMostrarBack with any value other
			// than "ocultar".
			ocultarMostrarBack("ocultar");
			simulador = Simulador.obtenerInstancia();
			bd = TrialSimulatorDB.obtenerInstancia();
			// InitializeComponent runs first, so the controls added below already exist; the
			// designer sets Chk_grupo1.Checked and every default text before wiring the handlers,
			// so no handler runs before these lists are filled.
			chksGrupo = new ArrayList();
			txtsGrupos = new ArrayList();
			txtsProbPac = new ArrayList();
			txtsNumPac = new ArrayList();
			txtsProbCnt = new ArrayList();
			lbsOldEtiqueta = new ArrayList();
			lbsNewEtiqueta = new ArrayList();
			txtsOldProbOut = new ArrayList();
			txtsNewProbOut = new ArrayList();
			txtsOldProbCross = new ArrayList();
			txtsNewProbCross = new ArrayList();
			txtsOldProbL2FU = new ArrayList();
			txtsNewProbL2FU = new ArrayList();
			txtsOldProbNonComp = new ArrayList();
			txtsNewProbNonComp = new ArrayList();
			// Add order fixes the index: position 0 is subgroup 1 through position 3 for subgroup
			// 4, matching the loops that use i+1 as the subgroup number.
			chksGrupo.Add(Chk_grupo1);
			chksGrupo.Add(Chk_grupo2);
			chksGrupo.Add(Chk_grupo3);
			chksGrupo.Add(Chk_grupo4);
			txtsGrupos.Add(Txt_subgrupo1);
			txtsGrupos.Add(Txt_subgrupo2);
			txtsGrupos.Add(Txt_subgrupo3);
			txtsGrupos.Add(Txt_subgrupo4);
			txtsProbPac.Add(Txt_probPac1);
			txtsProbPac.Add(Txt_probPac2);
			txtsProbPac.Add(Txt_probPac3);
			txtsProbPac.Add(Txt_probPac4);
			txtsNumPac.Add(Txt_numPac1);
			txtsNumPac.Add(Txt_numPac2);
			txtsNumPac.Add(Txt_numPac3);
			txtsNumPac.Add(Txt_numPac4);
			txtsProbCnt.Add(Txt_probCnt1);
			txtsProbCnt.Add(Txt_probCnt2);
			txtsProbCnt.Add(Txt_probCnt3);
			txtsProbCnt.Add(Txt_probCnt4);
			// Three entries only, for columns 2–4, so loops over these lists run three times while
			// the other lists hold four.
			lbsOldEtiqueta.Add(Lb_subgrupoOld2);
			lbsOldEtiqueta.Add(Lb_subgrupoOld3);
			lbsOldEtiqueta.Add(Lb_subgrupoOld4);
			txtsOldProbOut.Add(Txt_OldProbOut1);
			txtsOldProbOut.Add(Txt_OldProbOut2);
			txtsOldProbOut.Add(Txt_OldProbOut3);
			txtsOldProbOut.Add(Txt_OldProbOut4);
			lbsNewEtiqueta.Add(Lb_subgrupoNew2);
			lbsNewEtiqueta.Add(Lb_subgrupoNew3);
			lbsNewEtiqueta.Add(Lb_subgrupoNew4);
			txtsNewProbOut.Add(Txt_NewProbOut1);
			txtsNewProbOut.Add(Txt_NewProbOut2);
			txtsNewProbOut.Add(Txt_NewProbOut3);
			txtsNewProbOut.Add(Txt_NewProbOut4);
			txtsOldProbCross.Add(Txt_OldProbCross1);
			txtsOldProbCross.Add(Txt_OldProbCross2);
			txtsOldProbCross.Add(Txt_OldProbCross3);
			txtsOldProbCross.Add(Txt_OldProbCross4);
			txtsNewProbCross.Add(Txt_NewProbCross1);
			txtsNewProbCross.Add(Txt_NewProbCross2);
			txtsNewProbCross.Add(Txt_NewProbCross3);
			txtsNewProbCross.Add(Txt_NewProbCross4);
			txtsOldProbL2FU.Add(Txt_OldProbL2FU1);
			txtsOldProbL2FU.Add(Txt_OldProbL2FU2);
			txtsOldProbL2FU.Add(Txt_OldProbL2FU3);
			txtsOldProbL2FU.Add(Txt_OldProbL2FU4);
			txtsNewProbL2FU.Add(Txt_NewProbL2FU1);
			txtsNewProbL2FU.Add(Txt_NewProbL2FU2);
			txtsNewProbL2FU.Add(Txt_NewProbL2FU3);
			txtsNewProbL2FU.Add(Txt_NewProbL2FU4);
			txtsOldProbNonComp.Add(Txt_OldProbNonComp1);
			txtsOldProbNonComp.Add(Txt_OldProbNonComp2);
			txtsOldProbNonComp.Add(Txt_OldProbNonComp3);
			txtsOldProbNonComp.Add(Txt_OldProbNonComp4);
			txtsNewProbNonComp.Add(Txt_NewProbNonComp1);
			txtsNewProbNonComp.Add(Txt_NewProbNonComp2);
			txtsNewProbNonComp.Add(Txt_NewProbNonComp3);
			txtsNewProbNonComp.Add(Txt_NewProbNonComp4);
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmWTModel));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lbl_rrSesgo = new System.Windows.Forms.Label();
			this.txt_cantSimSesgo = new System.Windows.Forms.TextBox();
			this.Txt_subgrupoNew = new System.Windows.Forms.TextBox();
			this.Txt_subgrupoOld = new System.Windows.Forms.TextBox();
			this.Lb_subgrupoNew4 = new System.Windows.Forms.Label();
			this.Lb_subgrupoNew3 = new System.Windows.Forms.Label();
			this.Lb_subgrupoNew2 = new System.Windows.Forms.Label();
			this.Lb_subgrupoOld4 = new System.Windows.Forms.Label();
			this.Lb_subgrupoOld3 = new System.Windows.Forms.Label();
			this.Lb_subgrupoOld2 = new System.Windows.Forms.Label();
			this.Txt_NewProbNonComp4 = new System.Windows.Forms.TextBox();
			this.Txt_OldProbNonComp4 = new System.Windows.Forms.TextBox();
			this.Txt_NewProbL2FU4 = new System.Windows.Forms.TextBox();
			this.Txt_OldProbL2FU4 = new System.Windows.Forms.TextBox();
			this.Txt_NewProbCross4 = new System.Windows.Forms.TextBox();
			this.Txt_OldProbCross4 = new System.Windows.Forms.TextBox();
			this.Txt_NewProbOut4 = new System.Windows.Forms.TextBox();
			this.Txt_OldProbOut4 = new System.Windows.Forms.TextBox();
			this.Txt_NewProbNonComp3 = new System.Windows.Forms.TextBox();
			this.Txt_OldProbNonComp3 = new System.Windows.Forms.TextBox();
			this.Txt_NewProbL2FU3 = new System.Windows.Forms.TextBox();
			this.Txt_OldProbL2FU3 = new System.Windows.Forms.TextBox();
			this.Txt_NewProbCross3 = new System.Windows.Forms.TextBox();
			this.Txt_OldProbCross3 = new System.Windows.Forms.TextBox();
			this.Txt_NewProbOut3 = new System.Windows.Forms.TextBox();
			this.Txt_OldProbOut3 = new System.Windows.Forms.TextBox();
			this.Txt_NewProbNonComp2 = new System.Windows.Forms.TextBox();
			this.Txt_OldProbNonComp2 = new System.Windows.Forms.TextBox();
			this.Txt_NewProbL2FU2 = new System.Windows.Forms.TextBox();
			this.Txt_OldProbL2FU2 = new System.Windows.Forms.TextBox();
			this.Txt_NewProbCross2 = new System.Windows.Forms.TextBox();
			this.Txt_OldProbCross2 = new System.Windows.Forms.TextBox();
			this.Txt_NewProbOut2 = new System.Windows.Forms.TextBox();
			this.Txt_OldProbOut2 = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.Txt_NewProbNonComp1 = new System.Windows.Forms.TextBox();
			this.Txt_OldProbNonComp1 = new System.Windows.Forms.TextBox();
			this.Txt_NewProbL2FU1 = new System.Windows.Forms.TextBox();
			this.Txt_OldProbL2FU1 = new System.Windows.Forms.TextBox();
			this.Txt_NewProbCross1 = new System.Windows.Forms.TextBox();
			this.Txt_OldProbCross1 = new System.Windows.Forms.TextBox();
			this.Txt_NewProbOut1 = new System.Windows.Forms.TextBox();
			this.Txt_OldProbOut1 = new System.Windows.Forms.TextBox();
			this.Txt_NewNumPac2 = new System.Windows.Forms.TextBox();
			this.Txt_NewNumPac4 = new System.Windows.Forms.TextBox();
			this.Txt_OldNumPac4 = new System.Windows.Forms.TextBox();
			this.Txt_OldNumPac1 = new System.Windows.Forms.TextBox();
			this.Txt_NewNumPac1 = new System.Windows.Forms.TextBox();
			this.Txt_NewNumPac3 = new System.Windows.Forms.TextBox();
			this.Txt_OldNumPac3 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.Txt_OldNumPac2 = new System.Windows.Forms.TextBox();
			this.linkLabel3 = new System.Windows.Forms.LinkLabel();
			this.Txt_subgrupo4 = new System.Windows.Forms.TextBox();
			this.Txt_subgrupo3 = new System.Windows.Forms.TextBox();
			this.Txt_subgrupo2 = new System.Windows.Forms.TextBox();
			this.Txt_subgrupo1 = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.Txt_cantSim = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.Txt_pacientes = new System.Windows.Forms.TextBox();
			this.Txt_resulPrimario = new System.Windows.Forms.TextBox();
			this.Txt_probCnt4 = new System.Windows.Forms.TextBox();
			this.Txt_probCnt3 = new System.Windows.Forms.TextBox();
			this.Txt_probCnt2 = new System.Windows.Forms.TextBox();
			this.Txt_probCnt1 = new System.Windows.Forms.TextBox();
			this.Txt_probPac4 = new System.Windows.Forms.TextBox();
			this.Txt_probPac3 = new System.Windows.Forms.TextBox();
			this.Txt_probPac2 = new System.Windows.Forms.TextBox();
			this.Txt_probPac1 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.Chk_grupo4 = new System.Windows.Forms.CheckBox();
			this.Chk_grupo3 = new System.Windows.Forms.CheckBox();
			this.Chk_grupo2 = new System.Windows.Forms.CheckBox();
			this.Chk_grupo1 = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.link_run = new System.Windows.Forms.LinkLabel();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.lbl_clock = new System.Windows.Forms.Label();
			this.progBarWT = new System.Windows.Forms.ProgressBar();
			this.lbl_cantSim = new System.Windows.Forms.Label();
			this.lbl_estimado = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.Txt_numPac2 = new System.Windows.Forms.TextBox();
			this.Txt_numPac1 = new System.Windows.Forms.TextBox();
			this.Txt_numPac3 = new System.Windows.Forms.TextBox();
			this.Txt_numPac4 = new System.Windows.Forms.TextBox();
			this.Lbl_probCntTotal = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.Lbl_probPacTotal = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.Lnk_adelante = new System.Windows.Forms.LinkLabel();
			this.pic_adelante = new System.Windows.Forms.PictureBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.pic_atras = new System.Windows.Forms.PictureBox();
			this.lnk_atras = new System.Windows.Forms.LinkLabel();
			this.label12 = new System.Windows.Forms.Label();
			this.LblTrialName = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lbl_rrSesgo,
																					this.txt_cantSimSesgo,
																					this.Txt_subgrupoNew,
																					this.Txt_subgrupoOld,
																					this.Lb_subgrupoNew4,
																					this.Lb_subgrupoNew3,
																					this.Lb_subgrupoNew2,
																					this.Lb_subgrupoOld4,
																					this.Lb_subgrupoOld3,
																					this.Lb_subgrupoOld2,
																					this.Txt_NewProbNonComp4,
																					this.Txt_OldProbNonComp4,
																					this.Txt_NewProbL2FU4,
																					this.Txt_OldProbL2FU4,
																					this.Txt_NewProbCross4,
																					this.Txt_OldProbCross4,
																					this.Txt_NewProbOut4,
																					this.Txt_OldProbOut4,
																					this.Txt_NewProbNonComp3,
																					this.Txt_OldProbNonComp3,
																					this.Txt_NewProbL2FU3,
																					this.Txt_OldProbL2FU3,
																					this.Txt_NewProbCross3,
																					this.Txt_OldProbCross3,
																					this.Txt_NewProbOut3,
																					this.Txt_OldProbOut3,
																					this.Txt_NewProbNonComp2,
																					this.Txt_OldProbNonComp2,
																					this.Txt_NewProbL2FU2,
																					this.Txt_OldProbL2FU2,
																					this.Txt_NewProbCross2,
																					this.Txt_OldProbCross2,
																					this.Txt_NewProbOut2,
																					this.Txt_OldProbOut2,
																					this.label10,
																					this.label9,
																					this.label8,
																					this.label7,
																					this.Txt_NewProbNonComp1,
																					this.Txt_OldProbNonComp1,
																					this.Txt_NewProbL2FU1,
																					this.Txt_OldProbL2FU1,
																					this.Txt_NewProbCross1,
																					this.Txt_OldProbCross1,
																					this.Txt_NewProbOut1,
																					this.Txt_OldProbOut1,
																					this.Txt_NewNumPac2,
																					this.Txt_NewNumPac4,
																					this.Txt_OldNumPac4,
																					this.Txt_OldNumPac1,
																					this.Txt_NewNumPac1,
																					this.Txt_NewNumPac3,
																					this.Txt_OldNumPac3,
																					this.label11,
																					this.Txt_OldNumPac2,
																					this.linkLabel3});
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(16, 196);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(648, 161);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Trial Data";
			// 
			// lbl_rrSesgo
			// 
			this.lbl_rrSesgo.Location = new System.Drawing.Point(576, 96);
			this.lbl_rrSesgo.Name = "lbl_rrSesgo";
			this.lbl_rrSesgo.Size = new System.Drawing.Size(64, 16);
			this.lbl_rrSesgo.TabIndex = 100;
			this.lbl_rrSesgo.Text = "00";
			this.lbl_rrSesgo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbl_rrSesgo.Visible = false;
			// 
			// txt_cantSimSesgo
			// 
			this.txt_cantSimSesgo.Location = new System.Drawing.Point(592, 72);
			this.txt_cantSimSesgo.Name = "txt_cantSimSesgo";
			this.txt_cantSimSesgo.Size = new System.Drawing.Size(48, 20);
			this.txt_cantSimSesgo.TabIndex = 99;
			this.txt_cantSimSesgo.Text = "10000";
			this.txt_cantSimSesgo.Visible = false;
			// 
			// Txt_subgrupoNew
			// 
			this.Txt_subgrupoNew.Location = new System.Drawing.Point(228, 15);
			this.Txt_subgrupoNew.Name = "Txt_subgrupoNew";
			this.Txt_subgrupoNew.Size = new System.Drawing.Size(46, 20);
			this.Txt_subgrupoNew.TabIndex = 8;
			this.Txt_subgrupoNew.Text = "New";
			this.Txt_subgrupoNew.TextChanged += new System.EventHandler(this.Txt_subgrupoNew_TextChanged);
			// 
			// Txt_subgrupoOld
			// 
			this.Txt_subgrupoOld.Location = new System.Drawing.Point(181, 15);
			this.Txt_subgrupoOld.Name = "Txt_subgrupoOld";
			this.Txt_subgrupoOld.Size = new System.Drawing.Size(46, 20);
			this.Txt_subgrupoOld.TabIndex = 7;
			this.Txt_subgrupoOld.Text = "Old";
			this.Txt_subgrupoOld.TextChanged += new System.EventHandler(this.Txt_subgrupoOld_TextChanged);
			// 
			// Lb_subgrupoNew4
			// 
			this.Lb_subgrupoNew4.Location = new System.Drawing.Point(532, 23);
			this.Lb_subgrupoNew4.Name = "Lb_subgrupoNew4";
			this.Lb_subgrupoNew4.Size = new System.Drawing.Size(46, 12);
			this.Lb_subgrupoNew4.TabIndex = 98;
			this.Lb_subgrupoNew4.Text = "New";
			this.Lb_subgrupoNew4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Lb_subgrupoNew3
			// 
			this.Lb_subgrupoNew3.Location = new System.Drawing.Point(432, 23);
			this.Lb_subgrupoNew3.Name = "Lb_subgrupoNew3";
			this.Lb_subgrupoNew3.Size = new System.Drawing.Size(46, 12);
			this.Lb_subgrupoNew3.TabIndex = 97;
			this.Lb_subgrupoNew3.Text = "New";
			this.Lb_subgrupoNew3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Lb_subgrupoNew2
			// 
			this.Lb_subgrupoNew2.Location = new System.Drawing.Point(332, 23);
			this.Lb_subgrupoNew2.Name = "Lb_subgrupoNew2";
			this.Lb_subgrupoNew2.Size = new System.Drawing.Size(46, 12);
			this.Lb_subgrupoNew2.TabIndex = 96;
			this.Lb_subgrupoNew2.Text = "New";
			this.Lb_subgrupoNew2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Lb_subgrupoOld4
			// 
			this.Lb_subgrupoOld4.Location = new System.Drawing.Point(481, 23);
			this.Lb_subgrupoOld4.Name = "Lb_subgrupoOld4";
			this.Lb_subgrupoOld4.Size = new System.Drawing.Size(46, 12);
			this.Lb_subgrupoOld4.TabIndex = 94;
			this.Lb_subgrupoOld4.Text = "Old";
			this.Lb_subgrupoOld4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Lb_subgrupoOld3
			// 
			this.Lb_subgrupoOld3.Location = new System.Drawing.Point(381, 23);
			this.Lb_subgrupoOld3.Name = "Lb_subgrupoOld3";
			this.Lb_subgrupoOld3.Size = new System.Drawing.Size(46, 12);
			this.Lb_subgrupoOld3.TabIndex = 93;
			this.Lb_subgrupoOld3.Text = "Old";
			this.Lb_subgrupoOld3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Lb_subgrupoOld2
			// 
			this.Lb_subgrupoOld2.Location = new System.Drawing.Point(281, 23);
			this.Lb_subgrupoOld2.Name = "Lb_subgrupoOld2";
			this.Lb_subgrupoOld2.Size = new System.Drawing.Size(46, 12);
			this.Lb_subgrupoOld2.TabIndex = 91;
			this.Lb_subgrupoOld2.Text = "Old";
			this.Lb_subgrupoOld2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Txt_NewProbNonComp4
			// 
			this.Txt_NewProbNonComp4.Enabled = false;
			this.Txt_NewProbNonComp4.Location = new System.Drawing.Point(528, 135);
			this.Txt_NewProbNonComp4.Name = "Txt_NewProbNonComp4";
			this.Txt_NewProbNonComp4.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewProbNonComp4.TabIndex = 52;
			this.Txt_NewProbNonComp4.Text = "0";
			this.Txt_NewProbNonComp4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_OldProbNonComp4
			// 
			this.Txt_OldProbNonComp4.Enabled = false;
			this.Txt_OldProbNonComp4.Location = new System.Drawing.Point(481, 135);
			this.Txt_OldProbNonComp4.Name = "Txt_OldProbNonComp4";
			this.Txt_OldProbNonComp4.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldProbNonComp4.TabIndex = 51;
			this.Txt_OldProbNonComp4.Text = "0";
			this.Txt_OldProbNonComp4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_NewProbL2FU4
			// 
			this.Txt_NewProbL2FU4.Enabled = false;
			this.Txt_NewProbL2FU4.Location = new System.Drawing.Point(528, 111);
			this.Txt_NewProbL2FU4.Name = "Txt_NewProbL2FU4";
			this.Txt_NewProbL2FU4.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewProbL2FU4.TabIndex = 50;
			this.Txt_NewProbL2FU4.Text = "0";
			this.Txt_NewProbL2FU4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_OldProbL2FU4
			// 
			this.Txt_OldProbL2FU4.Enabled = false;
			this.Txt_OldProbL2FU4.Location = new System.Drawing.Point(481, 111);
			this.Txt_OldProbL2FU4.Name = "Txt_OldProbL2FU4";
			this.Txt_OldProbL2FU4.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldProbL2FU4.TabIndex = 49;
			this.Txt_OldProbL2FU4.Text = "0";
			this.Txt_OldProbL2FU4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_NewProbCross4
			// 
			this.Txt_NewProbCross4.Enabled = false;
			this.Txt_NewProbCross4.Location = new System.Drawing.Point(528, 87);
			this.Txt_NewProbCross4.Name = "Txt_NewProbCross4";
			this.Txt_NewProbCross4.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewProbCross4.TabIndex = 48;
			this.Txt_NewProbCross4.Text = "0";
			this.Txt_NewProbCross4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_OldProbCross4
			// 
			this.Txt_OldProbCross4.Enabled = false;
			this.Txt_OldProbCross4.Location = new System.Drawing.Point(481, 87);
			this.Txt_OldProbCross4.Name = "Txt_OldProbCross4";
			this.Txt_OldProbCross4.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldProbCross4.TabIndex = 47;
			this.Txt_OldProbCross4.Text = "0";
			this.Txt_OldProbCross4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_NewProbOut4
			// 
			this.Txt_NewProbOut4.Enabled = false;
			this.Txt_NewProbOut4.Location = new System.Drawing.Point(528, 63);
			this.Txt_NewProbOut4.Name = "Txt_NewProbOut4";
			this.Txt_NewProbOut4.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewProbOut4.TabIndex = 46;
			this.Txt_NewProbOut4.Text = "0";
			this.Txt_NewProbOut4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_OldProbOut4
			// 
			this.Txt_OldProbOut4.Enabled = false;
			this.Txt_OldProbOut4.Location = new System.Drawing.Point(481, 63);
			this.Txt_OldProbOut4.Name = "Txt_OldProbOut4";
			this.Txt_OldProbOut4.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldProbOut4.TabIndex = 45;
			this.Txt_OldProbOut4.Text = "0";
			this.Txt_OldProbOut4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_NewProbNonComp3
			// 
			this.Txt_NewProbNonComp3.Enabled = false;
			this.Txt_NewProbNonComp3.Location = new System.Drawing.Point(428, 135);
			this.Txt_NewProbNonComp3.Name = "Txt_NewProbNonComp3";
			this.Txt_NewProbNonComp3.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewProbNonComp3.TabIndex = 40;
			this.Txt_NewProbNonComp3.Text = "0";
			this.Txt_NewProbNonComp3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_OldProbNonComp3
			// 
			this.Txt_OldProbNonComp3.Enabled = false;
			this.Txt_OldProbNonComp3.Location = new System.Drawing.Point(381, 135);
			this.Txt_OldProbNonComp3.Name = "Txt_OldProbNonComp3";
			this.Txt_OldProbNonComp3.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldProbNonComp3.TabIndex = 39;
			this.Txt_OldProbNonComp3.Text = "0";
			this.Txt_OldProbNonComp3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_NewProbL2FU3
			// 
			this.Txt_NewProbL2FU3.Enabled = false;
			this.Txt_NewProbL2FU3.Location = new System.Drawing.Point(428, 111);
			this.Txt_NewProbL2FU3.Name = "Txt_NewProbL2FU3";
			this.Txt_NewProbL2FU3.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewProbL2FU3.TabIndex = 38;
			this.Txt_NewProbL2FU3.Text = "0";
			this.Txt_NewProbL2FU3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_OldProbL2FU3
			// 
			this.Txt_OldProbL2FU3.Enabled = false;
			this.Txt_OldProbL2FU3.Location = new System.Drawing.Point(381, 111);
			this.Txt_OldProbL2FU3.Name = "Txt_OldProbL2FU3";
			this.Txt_OldProbL2FU3.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldProbL2FU3.TabIndex = 37;
			this.Txt_OldProbL2FU3.Text = "0";
			this.Txt_OldProbL2FU3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_NewProbCross3
			// 
			this.Txt_NewProbCross3.Enabled = false;
			this.Txt_NewProbCross3.Location = new System.Drawing.Point(428, 87);
			this.Txt_NewProbCross3.Name = "Txt_NewProbCross3";
			this.Txt_NewProbCross3.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewProbCross3.TabIndex = 36;
			this.Txt_NewProbCross3.Text = "0";
			this.Txt_NewProbCross3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_OldProbCross3
			// 
			this.Txt_OldProbCross3.Enabled = false;
			this.Txt_OldProbCross3.Location = new System.Drawing.Point(381, 87);
			this.Txt_OldProbCross3.Name = "Txt_OldProbCross3";
			this.Txt_OldProbCross3.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldProbCross3.TabIndex = 35;
			this.Txt_OldProbCross3.Text = "0";
			this.Txt_OldProbCross3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_NewProbOut3
			// 
			this.Txt_NewProbOut3.Enabled = false;
			this.Txt_NewProbOut3.Location = new System.Drawing.Point(428, 63);
			this.Txt_NewProbOut3.Name = "Txt_NewProbOut3";
			this.Txt_NewProbOut3.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewProbOut3.TabIndex = 34;
			this.Txt_NewProbOut3.Text = "0";
			this.Txt_NewProbOut3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_OldProbOut3
			// 
			this.Txt_OldProbOut3.Enabled = false;
			this.Txt_OldProbOut3.Location = new System.Drawing.Point(381, 63);
			this.Txt_OldProbOut3.Name = "Txt_OldProbOut3";
			this.Txt_OldProbOut3.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldProbOut3.TabIndex = 33;
			this.Txt_OldProbOut3.Text = "0";
			this.Txt_OldProbOut3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_NewProbNonComp2
			// 
			this.Txt_NewProbNonComp2.Enabled = false;
			this.Txt_NewProbNonComp2.Location = new System.Drawing.Point(328, 135);
			this.Txt_NewProbNonComp2.Name = "Txt_NewProbNonComp2";
			this.Txt_NewProbNonComp2.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewProbNonComp2.TabIndex = 28;
			this.Txt_NewProbNonComp2.Text = "0";
			this.Txt_NewProbNonComp2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_OldProbNonComp2
			// 
			this.Txt_OldProbNonComp2.Enabled = false;
			this.Txt_OldProbNonComp2.Location = new System.Drawing.Point(281, 135);
			this.Txt_OldProbNonComp2.Name = "Txt_OldProbNonComp2";
			this.Txt_OldProbNonComp2.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldProbNonComp2.TabIndex = 27;
			this.Txt_OldProbNonComp2.Text = "0";
			this.Txt_OldProbNonComp2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_NewProbL2FU2
			// 
			this.Txt_NewProbL2FU2.Enabled = false;
			this.Txt_NewProbL2FU2.Location = new System.Drawing.Point(328, 111);
			this.Txt_NewProbL2FU2.Name = "Txt_NewProbL2FU2";
			this.Txt_NewProbL2FU2.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewProbL2FU2.TabIndex = 26;
			this.Txt_NewProbL2FU2.Text = "0";
			this.Txt_NewProbL2FU2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_OldProbL2FU2
			// 
			this.Txt_OldProbL2FU2.Enabled = false;
			this.Txt_OldProbL2FU2.Location = new System.Drawing.Point(281, 111);
			this.Txt_OldProbL2FU2.Name = "Txt_OldProbL2FU2";
			this.Txt_OldProbL2FU2.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldProbL2FU2.TabIndex = 25;
			this.Txt_OldProbL2FU2.Text = "0";
			this.Txt_OldProbL2FU2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_NewProbCross2
			// 
			this.Txt_NewProbCross2.Enabled = false;
			this.Txt_NewProbCross2.Location = new System.Drawing.Point(328, 87);
			this.Txt_NewProbCross2.Name = "Txt_NewProbCross2";
			this.Txt_NewProbCross2.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewProbCross2.TabIndex = 24;
			this.Txt_NewProbCross2.Text = "0";
			this.Txt_NewProbCross2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_OldProbCross2
			// 
			this.Txt_OldProbCross2.Enabled = false;
			this.Txt_OldProbCross2.Location = new System.Drawing.Point(281, 87);
			this.Txt_OldProbCross2.Name = "Txt_OldProbCross2";
			this.Txt_OldProbCross2.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldProbCross2.TabIndex = 23;
			this.Txt_OldProbCross2.Text = "0";
			this.Txt_OldProbCross2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_NewProbOut2
			// 
			this.Txt_NewProbOut2.Enabled = false;
			this.Txt_NewProbOut2.Location = new System.Drawing.Point(328, 63);
			this.Txt_NewProbOut2.Name = "Txt_NewProbOut2";
			this.Txt_NewProbOut2.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewProbOut2.TabIndex = 22;
			this.Txt_NewProbOut2.Text = "0";
			this.Txt_NewProbOut2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_OldProbOut2
			// 
			this.Txt_OldProbOut2.Enabled = false;
			this.Txt_OldProbOut2.Location = new System.Drawing.Point(281, 63);
			this.Txt_OldProbOut2.Name = "Txt_OldProbOut2";
			this.Txt_OldProbOut2.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldProbOut2.TabIndex = 21;
			this.Txt_OldProbOut2.Text = "0";
			this.Txt_OldProbOut2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(13, 137);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(112, 16);
			this.label10.TabIndex = 32;
			this.label10.Text = "Non-compliance (%)";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(13, 113);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(112, 16);
			this.label9.TabIndex = 31;
			this.label9.Text = "Lost to follow-up (%)";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(13, 89);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(112, 16);
			this.label8.TabIndex = 30;
			this.label8.Text = "Crossover (%)";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(13, 65);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(112, 16);
			this.label7.TabIndex = 29;
			this.label7.Text = "Outcome rate (%)";
			// 
			// Txt_NewProbNonComp1
			// 
			this.Txt_NewProbNonComp1.Location = new System.Drawing.Point(228, 135);
			this.Txt_NewProbNonComp1.Name = "Txt_NewProbNonComp1";
			this.Txt_NewProbNonComp1.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewProbNonComp1.TabIndex = 16;
			this.Txt_NewProbNonComp1.Text = "0";
			this.Txt_NewProbNonComp1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_OldProbNonComp1
			// 
			this.Txt_OldProbNonComp1.Location = new System.Drawing.Point(181, 135);
			this.Txt_OldProbNonComp1.Name = "Txt_OldProbNonComp1";
			this.Txt_OldProbNonComp1.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldProbNonComp1.TabIndex = 15;
			this.Txt_OldProbNonComp1.Text = "0";
			this.Txt_OldProbNonComp1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_NewProbL2FU1
			// 
			this.Txt_NewProbL2FU1.Location = new System.Drawing.Point(228, 111);
			this.Txt_NewProbL2FU1.Name = "Txt_NewProbL2FU1";
			this.Txt_NewProbL2FU1.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewProbL2FU1.TabIndex = 14;
			this.Txt_NewProbL2FU1.Text = "0";
			this.Txt_NewProbL2FU1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_OldProbL2FU1
			// 
			this.Txt_OldProbL2FU1.Location = new System.Drawing.Point(181, 111);
			this.Txt_OldProbL2FU1.Name = "Txt_OldProbL2FU1";
			this.Txt_OldProbL2FU1.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldProbL2FU1.TabIndex = 13;
			this.Txt_OldProbL2FU1.Text = "0";
			this.Txt_OldProbL2FU1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_NewProbCross1
			// 
			this.Txt_NewProbCross1.Location = new System.Drawing.Point(228, 87);
			this.Txt_NewProbCross1.Name = "Txt_NewProbCross1";
			this.Txt_NewProbCross1.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewProbCross1.TabIndex = 12;
			this.Txt_NewProbCross1.Text = "0";
			this.Txt_NewProbCross1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_OldProbCross1
			// 
			this.Txt_OldProbCross1.Location = new System.Drawing.Point(181, 87);
			this.Txt_OldProbCross1.Name = "Txt_OldProbCross1";
			this.Txt_OldProbCross1.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldProbCross1.TabIndex = 11;
			this.Txt_OldProbCross1.Text = "0";
			this.Txt_OldProbCross1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_NewProbOut1
			// 
			this.Txt_NewProbOut1.Location = new System.Drawing.Point(228, 63);
			this.Txt_NewProbOut1.Name = "Txt_NewProbOut1";
			this.Txt_NewProbOut1.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewProbOut1.TabIndex = 10;
			this.Txt_NewProbOut1.Text = "0";
			this.Txt_NewProbOut1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_OldProbOut1
			// 
			this.Txt_OldProbOut1.Location = new System.Drawing.Point(181, 63);
			this.Txt_OldProbOut1.Name = "Txt_OldProbOut1";
			this.Txt_OldProbOut1.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldProbOut1.TabIndex = 9;
			this.Txt_OldProbOut1.Text = "0";
			this.Txt_OldProbOut1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_NewNumPac2
			// 
			this.Txt_NewNumPac2.Enabled = false;
			this.Txt_NewNumPac2.Location = new System.Drawing.Point(328, 39);
			this.Txt_NewNumPac2.Name = "Txt_NewNumPac2";
			this.Txt_NewNumPac2.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewNumPac2.TabIndex = 22;
			this.Txt_NewNumPac2.Text = "0";
			this.Txt_NewNumPac2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_NewNumPac4
			// 
			this.Txt_NewNumPac4.Enabled = false;
			this.Txt_NewNumPac4.Location = new System.Drawing.Point(528, 39);
			this.Txt_NewNumPac4.Name = "Txt_NewNumPac4";
			this.Txt_NewNumPac4.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewNumPac4.TabIndex = 46;
			this.Txt_NewNumPac4.Text = "0";
			this.Txt_NewNumPac4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_OldNumPac4
			// 
			this.Txt_OldNumPac4.Enabled = false;
			this.Txt_OldNumPac4.Location = new System.Drawing.Point(481, 39);
			this.Txt_OldNumPac4.Name = "Txt_OldNumPac4";
			this.Txt_OldNumPac4.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldNumPac4.TabIndex = 45;
			this.Txt_OldNumPac4.Text = "0";
			this.Txt_OldNumPac4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_OldNumPac1
			// 
			this.Txt_OldNumPac1.Enabled = false;
			this.Txt_OldNumPac1.Location = new System.Drawing.Point(181, 39);
			this.Txt_OldNumPac1.Name = "Txt_OldNumPac1";
			this.Txt_OldNumPac1.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldNumPac1.TabIndex = 9;
			this.Txt_OldNumPac1.Text = "0";
			this.Txt_OldNumPac1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_NewNumPac1
			// 
			this.Txt_NewNumPac1.Enabled = false;
			this.Txt_NewNumPac1.Location = new System.Drawing.Point(228, 39);
			this.Txt_NewNumPac1.Name = "Txt_NewNumPac1";
			this.Txt_NewNumPac1.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewNumPac1.TabIndex = 10;
			this.Txt_NewNumPac1.Text = "0";
			this.Txt_NewNumPac1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_NewNumPac3
			// 
			this.Txt_NewNumPac3.Enabled = false;
			this.Txt_NewNumPac3.Location = new System.Drawing.Point(428, 39);
			this.Txt_NewNumPac3.Name = "Txt_NewNumPac3";
			this.Txt_NewNumPac3.Size = new System.Drawing.Size(46, 20);
			this.Txt_NewNumPac3.TabIndex = 34;
			this.Txt_NewNumPac3.Text = "0";
			this.Txt_NewNumPac3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Txt_OldNumPac3
			// 
			this.Txt_OldNumPac3.Enabled = false;
			this.Txt_OldNumPac3.Location = new System.Drawing.Point(381, 39);
			this.Txt_OldNumPac3.Name = "Txt_OldNumPac3";
			this.Txt_OldNumPac3.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldNumPac3.TabIndex = 33;
			this.Txt_OldNumPac3.Text = "0";
			this.Txt_OldNumPac3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(12, 41);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(161, 16);
			this.label11.TabIndex = 29;
			this.label11.Text = "Subjects per treatment group";
			// 
			// Txt_OldNumPac2
			// 
			this.Txt_OldNumPac2.Enabled = false;
			this.Txt_OldNumPac2.Location = new System.Drawing.Point(281, 39);
			this.Txt_OldNumPac2.Name = "Txt_OldNumPac2";
			this.Txt_OldNumPac2.Size = new System.Drawing.Size(46, 20);
			this.Txt_OldNumPac2.TabIndex = 21;
			this.Txt_OldNumPac2.Text = "0";
			this.Txt_OldNumPac2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// linkLabel3
			// 
			this.linkLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkLabel3.Location = new System.Drawing.Point(592, 16);
			this.linkLabel3.Name = "linkLabel3";
			this.linkLabel3.Size = new System.Drawing.Size(48, 40);
			this.linkLabel3.TabIndex = 85;
			this.linkLabel3.TabStop = true;
			this.linkLabel3.Text = "Prueba de sesgo";
			this.linkLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkLabel3.Visible = false;
			this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
			// 
			// Txt_subgrupo4
			// 
			this.Txt_subgrupo4.Enabled = false;
			this.Txt_subgrupo4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Txt_subgrupo4.Location = new System.Drawing.Point(481, 69);
			this.Txt_subgrupo4.Name = "Txt_subgrupo4";
			this.Txt_subgrupo4.Size = new System.Drawing.Size(92, 20);
			this.Txt_subgrupo4.TabIndex = 17;
			this.Txt_subgrupo4.Text = "Subgroup 4";
			// 
			// Txt_subgrupo3
			// 
			this.Txt_subgrupo3.Enabled = false;
			this.Txt_subgrupo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Txt_subgrupo3.Location = new System.Drawing.Point(381, 69);
			this.Txt_subgrupo3.Name = "Txt_subgrupo3";
			this.Txt_subgrupo3.Size = new System.Drawing.Size(92, 20);
			this.Txt_subgrupo3.TabIndex = 12;
			this.Txt_subgrupo3.Text = "Subgroup 3";
			// 
			// Txt_subgrupo2
			// 
			this.Txt_subgrupo2.Enabled = false;
			this.Txt_subgrupo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Txt_subgrupo2.Location = new System.Drawing.Point(281, 69);
			this.Txt_subgrupo2.Name = "Txt_subgrupo2";
			this.Txt_subgrupo2.Size = new System.Drawing.Size(92, 20);
			this.Txt_subgrupo2.TabIndex = 7;
			this.Txt_subgrupo2.Text = "Subgroup 2";
			// 
			// Txt_subgrupo1
			// 
			this.Txt_subgrupo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Txt_subgrupo1.Location = new System.Drawing.Point(181, 69);
			this.Txt_subgrupo1.Name = "Txt_subgrupo1";
			this.Txt_subgrupo1.Size = new System.Drawing.Size(92, 20);
			this.Txt_subgrupo1.TabIndex = 2;
			this.Txt_subgrupo1.Text = "Subgroup 1";
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(14, 22);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(80, 16);
			this.label28.TabIndex = 83;
			this.label28.Text = "Main Outcome";
			// 
			// Txt_cantSim
			// 
			this.Txt_cantSim.Location = new System.Drawing.Point(144, 24);
			this.Txt_cantSim.Name = "Txt_cantSim";
			this.Txt_cantSim.Size = new System.Drawing.Size(50, 20);
			this.Txt_cantSim.TabIndex = 0;
			this.Txt_cantSim.Text = "0";
			this.Txt_cantSim.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label30
			// 
			this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label30.Location = new System.Drawing.Point(14, 24);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(129, 16);
			this.label30.TabIndex = 82;
			this.label30.Text = "Number of simulations";
			// 
			// Txt_pacientes
			// 
			this.Txt_pacientes.Location = new System.Drawing.Point(589, 116);
			this.Txt_pacientes.Name = "Txt_pacientes";
			this.Txt_pacientes.Size = new System.Drawing.Size(50, 20);
			this.Txt_pacientes.TabIndex = 21;
			this.Txt_pacientes.Text = "0";
			this.Txt_pacientes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_pacientes.TextChanged += new System.EventHandler(this.Txt_pacientes_TextChanged);
			// 
			// Txt_resulPrimario
			// 
			this.Txt_resulPrimario.Location = new System.Drawing.Point(104, 20);
			this.Txt_resulPrimario.Name = "Txt_resulPrimario";
			this.Txt_resulPrimario.Size = new System.Drawing.Size(122, 20);
			this.Txt_resulPrimario.TabIndex = 0;
			this.Txt_resulPrimario.Text = "Outcome 1";
			// 
			// Txt_probCnt4
			// 
			this.Txt_probCnt4.Enabled = false;
			this.Txt_probCnt4.Location = new System.Drawing.Point(506, 139);
			this.Txt_probCnt4.Name = "Txt_probCnt4";
			this.Txt_probCnt4.Size = new System.Drawing.Size(43, 20);
			this.Txt_probCnt4.TabIndex = 20;
			this.Txt_probCnt4.Text = "0";
			this.Txt_probCnt4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_probCnt4.TextChanged += new System.EventHandler(this.Txt_probCnt4_TextChanged);
			// 
			// Txt_probCnt3
			// 
			this.Txt_probCnt3.Enabled = false;
			this.Txt_probCnt3.Location = new System.Drawing.Point(406, 139);
			this.Txt_probCnt3.Name = "Txt_probCnt3";
			this.Txt_probCnt3.Size = new System.Drawing.Size(43, 20);
			this.Txt_probCnt3.TabIndex = 15;
			this.Txt_probCnt3.Text = "0";
			this.Txt_probCnt3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_probCnt3.TextChanged += new System.EventHandler(this.Txt_probCnt3_TextChanged);
			// 
			// Txt_probCnt2
			// 
			this.Txt_probCnt2.Enabled = false;
			this.Txt_probCnt2.Location = new System.Drawing.Point(306, 139);
			this.Txt_probCnt2.Name = "Txt_probCnt2";
			this.Txt_probCnt2.Size = new System.Drawing.Size(43, 20);
			this.Txt_probCnt2.TabIndex = 10;
			this.Txt_probCnt2.Text = "0";
			this.Txt_probCnt2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_probCnt2.TextChanged += new System.EventHandler(this.Txt_probCnt2_TextChanged);
			// 
			// Txt_probCnt1
			// 
			this.Txt_probCnt1.Location = new System.Drawing.Point(206, 139);
			this.Txt_probCnt1.Name = "Txt_probCnt1";
			this.Txt_probCnt1.Size = new System.Drawing.Size(43, 20);
			this.Txt_probCnt1.TabIndex = 5;
			this.Txt_probCnt1.Text = "0";
			this.Txt_probCnt1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_probCnt1.TextChanged += new System.EventHandler(this.Txt_probCnt1_TextChanged);
			// 
			// Txt_probPac4
			// 
			this.Txt_probPac4.Enabled = false;
			this.Txt_probPac4.Location = new System.Drawing.Point(506, 92);
			this.Txt_probPac4.Name = "Txt_probPac4";
			this.Txt_probPac4.Size = new System.Drawing.Size(43, 20);
			this.Txt_probPac4.TabIndex = 18;
			this.Txt_probPac4.Text = "0";
			this.Txt_probPac4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_probPac4.TextChanged += new System.EventHandler(this.Txt_probPac4_TextChanged);
			// 
			// Txt_probPac3
			// 
			this.Txt_probPac3.Enabled = false;
			this.Txt_probPac3.Location = new System.Drawing.Point(406, 92);
			this.Txt_probPac3.Name = "Txt_probPac3";
			this.Txt_probPac3.Size = new System.Drawing.Size(43, 20);
			this.Txt_probPac3.TabIndex = 13;
			this.Txt_probPac3.Text = "0";
			this.Txt_probPac3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_probPac3.TextChanged += new System.EventHandler(this.Txt_probPac3_TextChanged);
			// 
			// Txt_probPac2
			// 
			this.Txt_probPac2.Enabled = false;
			this.Txt_probPac2.Location = new System.Drawing.Point(306, 92);
			this.Txt_probPac2.Name = "Txt_probPac2";
			this.Txt_probPac2.Size = new System.Drawing.Size(43, 20);
			this.Txt_probPac2.TabIndex = 8;
			this.Txt_probPac2.Text = "0";
			this.Txt_probPac2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_probPac2.TextChanged += new System.EventHandler(this.Txt_probPac2_TextChanged);
			// 
			// Txt_probPac1
			// 
			this.Txt_probPac1.Enabled = false;
			this.Txt_probPac1.Location = new System.Drawing.Point(206, 92);
			this.Txt_probPac1.Name = "Txt_probPac1";
			this.Txt_probPac1.Size = new System.Drawing.Size(43, 20);
			this.Txt_probPac1.TabIndex = 3;
			this.Txt_probPac1.Text = "0";
			this.Txt_probPac1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_probPac1.TextChanged += new System.EventHandler(this.Txt_probPac1_TextChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(10, 141);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(168, 16);
			this.label4.TabIndex = 8;
			this.label4.Text = "Outcame rate if untreated (%)";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(20, 117);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(125, 18);
			this.label3.TabIndex = 7;
			this.label3.Text = "Study patients (N)";
			// 
			// Chk_grupo4
			// 
			this.Chk_grupo4.Enabled = false;
			this.Chk_grupo4.Location = new System.Drawing.Point(519, 49);
			this.Chk_grupo4.Name = "Chk_grupo4";
			this.Chk_grupo4.Size = new System.Drawing.Size(16, 16);
			this.Chk_grupo4.TabIndex = 16;
			this.Chk_grupo4.Text = "checkBox4";
			this.Chk_grupo4.CheckedChanged += new System.EventHandler(this.Chk_grupo4_CheckedChanged);
			// 
			// Chk_grupo3
			// 
			this.Chk_grupo3.Enabled = false;
			this.Chk_grupo3.Location = new System.Drawing.Point(419, 49);
			this.Chk_grupo3.Name = "Chk_grupo3";
			this.Chk_grupo3.Size = new System.Drawing.Size(16, 16);
			this.Chk_grupo3.TabIndex = 11;
			this.Chk_grupo3.Text = "checkBox3";
			this.Chk_grupo3.CheckedChanged += new System.EventHandler(this.Chk_grupo3_CheckedChanged);
			// 
			// Chk_grupo2
			// 
			this.Chk_grupo2.Location = new System.Drawing.Point(319, 49);
			this.Chk_grupo2.Name = "Chk_grupo2";
			this.Chk_grupo2.Size = new System.Drawing.Size(16, 16);
			this.Chk_grupo2.TabIndex = 6;
			this.Chk_grupo2.Text = "checkBox2";
			this.Chk_grupo2.CheckedChanged += new System.EventHandler(this.Chk_grupo2_CheckedChanged);
			// 
			// Chk_grupo1
			// 
			this.Chk_grupo1.Checked = true;
			this.Chk_grupo1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Chk_grupo1.Enabled = false;
			this.Chk_grupo1.Location = new System.Drawing.Point(219, 49);
			this.Chk_grupo1.Name = "Chk_grupo1";
			this.Chk_grupo1.Size = new System.Drawing.Size(16, 16);
			this.Chk_grupo1.TabIndex = 1;
			this.Chk_grupo1.Text = "checkBox1";
			this.Chk_grupo1.CheckedChanged += new System.EventHandler(this.Chk_grupo1_CheckedChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 71);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "Subgroup name";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(10, 49);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(112, 16);
			this.label5.TabIndex = 1;
			this.label5.Text = "Subgroup included";
			// 
			// link_run
			// 
			this.link_run.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.link_run.Location = new System.Drawing.Point(519, 360);
			this.link_run.Name = "link_run";
			this.link_run.Size = new System.Drawing.Size(144, 23);
			this.link_run.TabIndex = 4;
			this.link_run.TabStop = true;
			this.link_run.Text = "Run Simulation";
			this.link_run.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.link_run.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_run_LinkClicked);
			// 
			// linkLabel2
			// 
			this.linkLabel2.Location = new System.Drawing.Point(600, 2);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(72, 16);
			this.linkLabel2.TabIndex = 5;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "Reset Data";
			this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
			// 
			// lbl_clock
			// 
			this.lbl_clock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbl_clock.Location = new System.Drawing.Point(224, 384);
			this.lbl_clock.Name = "lbl_clock";
			this.lbl_clock.Size = new System.Drawing.Size(136, 14);
			this.lbl_clock.TabIndex = 5;
			this.lbl_clock.Text = "Time";
			this.lbl_clock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl_clock.Visible = false;
			// 
			// progBarWT
			// 
			this.progBarWT.Location = new System.Drawing.Point(224, 400);
			this.progBarWT.Name = "progBarWT";
			this.progBarWT.Size = new System.Drawing.Size(264, 8);
			this.progBarWT.TabIndex = 6;
			this.progBarWT.Visible = false;
			// 
			// lbl_cantSim
			// 
			this.lbl_cantSim.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbl_cantSim.Location = new System.Drawing.Point(224, 368);
			this.lbl_cantSim.Name = "lbl_cantSim";
			this.lbl_cantSim.Size = new System.Drawing.Size(272, 14);
			this.lbl_cantSim.TabIndex = 7;
			this.lbl_cantSim.Text = "Simulation";
			this.lbl_cantSim.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl_cantSim.Visible = false;
			// 
			// lbl_estimado
			// 
			this.lbl_estimado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbl_estimado.Location = new System.Drawing.Point(360, 384);
			this.lbl_estimado.Name = "lbl_estimado";
			this.lbl_estimado.Size = new System.Drawing.Size(136, 14);
			this.lbl_estimado.TabIndex = 8;
			this.lbl_estimado.Text = "Estimated";
			this.lbl_estimado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl_estimado.Visible = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.Txt_numPac2,
																					this.label5,
																					this.Txt_subgrupo3,
																					this.Txt_probCnt1,
																					this.label2,
																					this.Txt_subgrupo2,
																					this.Txt_probPac4,
																					this.Txt_subgrupo1,
																					this.Chk_grupo4,
																					this.Chk_grupo1,
																					this.Txt_probPac3,
																					this.Txt_probPac2,
																					this.Txt_probCnt4,
																					this.Chk_grupo2,
																					this.Txt_probCnt2,
																					this.Txt_probCnt3,
																					this.label3,
																					this.Txt_probPac1,
																					this.label4,
																					this.Chk_grupo3,
																					this.Txt_subgrupo4,
																					this.label28,
																					this.Txt_resulPrimario,
																					this.Txt_numPac1,
																					this.Txt_numPac3,
																					this.Txt_numPac4,
																					this.Lbl_probCntTotal,
																					this.label6,
																					this.Txt_pacientes,
																					this.label1,
																					this.Lbl_probPacTotal});
			this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox3.Location = new System.Drawing.Point(15, 28);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(648, 167);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Population Characteristics";
			// 
			// Txt_numPac2
			// 
			this.Txt_numPac2.Enabled = false;
			this.Txt_numPac2.Location = new System.Drawing.Point(306, 116);
			this.Txt_numPac2.Name = "Txt_numPac2";
			this.Txt_numPac2.Size = new System.Drawing.Size(43, 20);
			this.Txt_numPac2.TabIndex = 9;
			this.Txt_numPac2.Text = "0";
			this.Txt_numPac2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_numPac2.TextChanged += new System.EventHandler(this.Txt_numPac2_TextChanged);
			// 
			// Txt_numPac1
			// 
			this.Txt_numPac1.Location = new System.Drawing.Point(206, 116);
			this.Txt_numPac1.Name = "Txt_numPac1";
			this.Txt_numPac1.Size = new System.Drawing.Size(43, 20);
			this.Txt_numPac1.TabIndex = 4;
			this.Txt_numPac1.Text = "0";
			this.Txt_numPac1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_numPac1.TextChanged += new System.EventHandler(this.Txt_numPac1_TextChanged);
			// 
			// Txt_numPac3
			// 
			this.Txt_numPac3.Enabled = false;
			this.Txt_numPac3.Location = new System.Drawing.Point(406, 116);
			this.Txt_numPac3.Name = "Txt_numPac3";
			this.Txt_numPac3.Size = new System.Drawing.Size(43, 20);
			this.Txt_numPac3.TabIndex = 14;
			this.Txt_numPac3.Text = "0";
			this.Txt_numPac3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_numPac3.TextChanged += new System.EventHandler(this.Txt_numPac3_TextChanged);
			// 
			// Txt_numPac4
			// 
			this.Txt_numPac4.Enabled = false;
			this.Txt_numPac4.Location = new System.Drawing.Point(506, 116);
			this.Txt_numPac4.Name = "Txt_numPac4";
			this.Txt_numPac4.Size = new System.Drawing.Size(43, 20);
			this.Txt_numPac4.TabIndex = 19;
			this.Txt_numPac4.Text = "0";
			this.Txt_numPac4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_numPac4.TextChanged += new System.EventHandler(this.Txt_numPac4_TextChanged);
			// 
			// Lbl_probCntTotal
			// 
			this.Lbl_probCntTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Lbl_probCntTotal.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.Lbl_probCntTotal.Location = new System.Drawing.Point(566, 143);
			this.Lbl_probCntTotal.Name = "Lbl_probCntTotal";
			this.Lbl_probCntTotal.Size = new System.Drawing.Size(72, 13);
			this.Lbl_probCntTotal.TabIndex = 86;
			this.Lbl_probCntTotal.Text = "0";
			this.Lbl_probCntTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(575, 49);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(61, 16);
			this.label6.TabIndex = 1;
			this.label6.Text = "ALL";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(20, 93);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(125, 18);
			this.label1.TabIndex = 7;
			this.label1.Text = "Study patients (%)";
			// 
			// Lbl_probPacTotal
			// 
			this.Lbl_probPacTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Lbl_probPacTotal.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.Lbl_probPacTotal.Location = new System.Drawing.Point(566, 96);
			this.Lbl_probPacTotal.Name = "Lbl_probPacTotal";
			this.Lbl_probPacTotal.Size = new System.Drawing.Size(72, 13);
			this.Lbl_probPacTotal.TabIndex = 86;
			this.Lbl_probPacTotal.Text = "0";
			this.Lbl_probPacTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Lbl_probPacTotal.TextChanged += new System.EventHandler(this.Lbl_probPacTotal_TextChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.Txt_cantSim,
																					this.label30});
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(15, 360);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(201, 48);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Simulations";
			// 
			// Lnk_adelante
			// 
			this.Lnk_adelante.Location = new System.Drawing.Point(583, 386);
			this.Lnk_adelante.Name = "Lnk_adelante";
			this.Lnk_adelante.Size = new System.Drawing.Size(53, 16);
			this.Lnk_adelante.TabIndex = 6;
			this.Lnk_adelante.TabStop = true;
			this.Lnk_adelante.Text = "Forward";
			this.Lnk_adelante.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.Lnk_adelante.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Lnk_adelante_LinkClicked);
			// 
			// pic_adelante
			// 
			this.pic_adelante.Image = ((System.Drawing.Image)(resources.GetObject("pic_adelante.Image")));
			this.pic_adelante.Location = new System.Drawing.Point(638, 384);
			this.pic_adelante.Name = "pic_adelante";
			this.pic_adelante.Size = new System.Drawing.Size(25, 20);
			this.pic_adelante.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pic_adelante.TabIndex = 17;
			this.pic_adelante.TabStop = false;
			this.pic_adelante.Click += new System.EventHandler(this.pic_adelante_Click);
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(536, 2);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(56, 16);
			this.linkLabel1.TabIndex = 18;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Save Trial";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked_2);
			// 
			// pic_atras
			// 
			this.pic_atras.Image = ((System.Drawing.Image)(resources.GetObject("pic_atras.Image")));
			this.pic_atras.Location = new System.Drawing.Point(531, 386);
			this.pic_atras.Name = "pic_atras";
			this.pic_atras.Size = new System.Drawing.Size(25, 20);
			this.pic_atras.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pic_atras.TabIndex = 20;
			this.pic_atras.TabStop = false;
			this.pic_atras.Click += new System.EventHandler(this.pic_atras_Click);
			// 
			// lnk_atras
			// 
			this.lnk_atras.Location = new System.Drawing.Point(559, 386);
			this.lnk_atras.Name = "lnk_atras";
			this.lnk_atras.Size = new System.Drawing.Size(32, 16);
			this.lnk_atras.TabIndex = 19;
			this.lnk_atras.TabStop = true;
			this.lnk_atras.Text = "Back";
			this.lnk_atras.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_atras_LinkClicked);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(16, 4);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 16);
			this.label12.TabIndex = 87;
			this.label12.Text = "Trial Name";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LblTrialName
			// 
			this.LblTrialName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LblTrialName.ForeColor = System.Drawing.Color.Red;
			this.LblTrialName.Location = new System.Drawing.Point(96, 1);
			this.LblTrialName.Name = "LblTrialName";
			this.LblTrialName.Size = new System.Drawing.Size(216, 23);
			this.LblTrialName.TabIndex = 88;
			this.LblTrialName.Text = "NoName";
			this.LblTrialName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FrmWTModel
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(680, 408);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.LblTrialName,
																		  this.pic_atras,
																		  this.lnk_atras,
																		  this.pic_adelante,
																		  this.groupBox2,
																		  this.groupBox3,
																		  this.lbl_estimado,
																		  this.lbl_cantSim,
																		  this.progBarWT,
																		  this.lbl_clock,
																		  this.link_run,
																		  this.groupBox1,
																		  this.Lnk_adelante,
																		  this.label12,
																		  this.linkLabel1,
																		  this.linkLabel2});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Location = new System.Drawing.Point(88, 208);
			this.Name = "FrmWTModel";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = ".";
			this.Load += new System.EventHandler(this.FrmWTModel_Load);
			this.Activated += new System.EventHandler(this.FrmWTModel_Activated);
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region metodos privados
		/// <summary>
		/// Requires the form to be an MDI child of FrmPrincipal, since every line casts MdiParent
		/// to it. Passes the run's DataSet to the result form, has it generate its chart files,
		/// then brings it to the front and retitles the window.
		/// </summary>
		private void mostrarResultados()
		{
			((FrmPrincipal)MdiParent).FormResultadoWT.DatosResultado=resultado;	
			((FrmPrincipal)MdiParent).FormResultadoWT.generarArchivosParaGraficos();
			((FrmPrincipal)MdiParent).FormResultadoWT.BringToFront();
			((FrmPrincipal)MdiParent).FormTitulo.Titulo = "Simulation Result";
		}

		/// <summary>
		/// Shows or hides the progress bar and the three status labels together for the duration of
		/// a run.
		/// </summary>
		private void mostrarStatus(bool estado)
		{
			progBarWT.Visible=estado;
			lbl_clock.Visible=estado;
			lbl_cantSim.Visible=estado;
			lbl_estimado.Visible=estado;
		}

		/// <summary>
		/// Entry point of the worker thread started in link_run_LinkClicked; it runs against the
		/// study that crearEstudioTaylor built on the UI thread before the thread started.
		/// </summary>
		private void simular()
		{
			simulador.obtenerSumario();
			resultado=simulador.correrSimulacion();
			// This flag is the only signal the UI loop polls. It is written from the worker thread
			// and read by the waiting loop in link_run_LinkClicked.
			timer=false;
		}

		/// <summary>
		/// Enables or disables every box in column subgroup (0–3) without touching their values, so
		/// a disabled column keeps its numbers; the updaters ignore them anyway because they read
		/// only checked subgroups.
		/// </summary>
		private void activarSubgrupo(int subgrupo,bool valor)
		{
			((TextBox)txtsGrupos[subgrupo]).Enabled=valor;
			((TextBox)txtsProbPac[subgrupo]).Enabled=valor;
			((TextBox)txtsNumPac[subgrupo]).Enabled=valor;
			((TextBox)txtsProbCnt[subgrupo]).Enabled=valor;
			((TextBox)txtsOldProbOut[subgrupo]).Enabled=valor;
			((TextBox)txtsOldProbCross[subgrupo]).Enabled=valor;
			((TextBox)txtsOldProbL2FU[subgrupo]).Enabled=valor;
			((TextBox)txtsOldProbNonComp[subgrupo]).Enabled=valor;
			((TextBox)txtsNewProbOut[subgrupo]).Enabled=valor;
			((TextBox)txtsNewProbCross[subgrupo]).Enabled=valor;
			((TextBox)txtsNewProbL2FU[subgrupo]).Enabled=valor;
			((TextBox)txtsNewProbNonComp[subgrupo]).Enabled=valor;
			// Totals recompute here only if the gate in actualizarTotalesNumber lets it through,
			// that is with ActiveControl null or on a Txt_numPac box; if a checkbox holds focus,
			// its name fails that gate.
			actualizarTotalesNumber();

		}

		/// <summary>
		/// Restores the defaults: every column cleared and unchecked, then column 1 filled with 500
		/// patients at 100%, a 20% untreated rate, 20% Old and 10% New outcome, and the run set to
		/// 3000 simulations.
		/// </summary>
		private void reset()
		{
			int i =0;
			// Unchecking Chk_grupo1 on the first pass also fires its handler, which unchecks
			// groups 2–4 and disables their checkboxes.
			for (i=0;i<chksGrupo.Count;i++)
			{
				((CheckBox)chksGrupo[i]).Checked=false;
				((TextBox)txtsGrupos[i]).Text="Subgroup "+(i+1);
				((TextBox)txtsProbPac[i]).Text="0";				
				((TextBox)txtsNumPac[i]).Text="0";
				((TextBox)txtsProbCnt[i]).Text="0";
				((TextBox)txtsOldProbOut[i]).Text="0";
				((TextBox)txtsOldProbCross[i]).Text="0";
				((TextBox)txtsOldProbL2FU[i]).Text="0";				
				((TextBox)txtsOldProbNonComp[i]).Text="0";
				((TextBox)txtsNewProbOut[i]).Text="0";
				((TextBox)txtsNewProbCross[i]).Text="0";
				((TextBox)txtsNewProbL2FU[i]).Text="0";				
				((TextBox)txtsNewProbNonComp[i]).Text="0";				
				// activarSubgrupo also triggers the totals update. With ActiveControl null (on
				// Load) it recalculates on every pass.
				activarSubgrupo(i,false);
				
			}
			// i is reused to address column 1 only. Checking Chk_grupo1 fires its handler, which
			// enables its column and the Chk_grupo2 checkbox.
			i=0;
					((CheckBox)chksGrupo[i]).Checked=true;
					((TextBox)txtsGrupos[i]).Text="Subgroup "+(i+1);
					((TextBox)txtsNumPac[i]).Text="500";
					((TextBox)txtsProbPac[i]).Text="100";
					((TextBox)txtsProbCnt[i]).Text="20";
					((TextBox)txtsOldProbOut[i]).Text="20";
					((TextBox)txtsOldProbCross[i]).Text="0";
					((TextBox)txtsOldProbL2FU[i]).Text="0";
					((TextBox)txtsOldProbNonComp[i]).Text="0";
					((TextBox)txtsNewProbOut[i]).Text="10";
					((TextBox)txtsNewProbCross[i]).Text="0";
					((TextBox)txtsNewProbL2FU[i]).Text="0";
					((TextBox)txtsNewProbNonComp[i]).Text="0";

				// Called again after the texts are set, so the totals update it triggers sees the
				// column's new values.
				activarSubgrupo(i,true);
				Txt_subgrupoOld.Text="Old";

				Txt_subgrupoNew.Text="New";
				Txt_cantSim.Text="3000";
				// Writing N fires Txt_pacientes_TextChanged, which recalculates counts from shares
				// only if the percent gate lets it through.
				Txt_pacientes.Text="500";
				Txt_resulPrimario.Text="Outcome 1";			
		}

		/// <summary>
		/// Derives counts from N and the percent shares. Runs only when ActiveControl is null or
		/// its name starts with Txt_probPac or Txt_pacientes (IndexOf == 0 tests the prefix).
		/// </summary>
		private void actualizarTotalesPercent()
		{
			Control ctrlActual = this.ActiveControl;

				if (ctrlActual== null || ctrlActual.Name.IndexOf("Txt_probPac")==0 || ctrlActual.Name.IndexOf("Txt_pacientes")==0)
				{
					hayCambios=true;
					double sumaProbPac=0,osubtotal2=0,osubtotal3=0,
							osubtotal4=0,osubtotal1=0,s1=0,n1=0,s2=0,n2=0,s3=0,n3=0,s4=0,n4=0,
							nn1=0,nn2=0,nn3=0,nn4=0;
					double cantPac=0,total1=0,total2=0,total3=0,total4=0,cantOut=0;

				
					// Non-numeric N counts as 0, so every count becomes 0.
					try
					{
						cantPac=Double.Parse(Txt_pacientes.Text);
					}
					catch
					{
						cantPac=0;
					}
					// Unchecked or unparsable subgroups keep share and rate 0, because the empty
					// catches leave the initial 0 in place.
					if (Chk_grupo1.Checked)
					{
						try
						{
							s1 = Double.Parse(Txt_probPac1.Text)	;							
						}
						catch{}
						try
						{
							osubtotal1=Double.Parse(Txt_probCnt1.Text)	;							
						}
						catch{}
					}

					if (Chk_grupo2.Checked)
					{
						try
						{
							s2 = Double.Parse(Txt_probPac2.Text)	;							
						}
						catch{}						
						try
						{
							osubtotal2=Double.Parse(Txt_probCnt2.Text)	;							
						}
						catch{}
					}					
					if (Chk_grupo3.Checked)
					{
						try
						{
							s3 = Double.Parse(Txt_probPac3.Text)	;							
						}
						catch{}
						try
						{
							osubtotal3=Double.Parse(Txt_probCnt3.Text)	;							
						}
						catch{}
					}
					if (Chk_grupo4.Checked)
					{
						try
						{
							s4 = Double.Parse(Txt_probPac4.Text)	;							
						}
						catch{}
						try
						{
							osubtotal4=Double.Parse(Txt_probCnt4.Text)	;							
						}
						catch{}
					}
					// Each count is N times the share, rounded to a whole patient, then split
					// between arms. Math.Round rounds halves to even: a count of 5 gives Old
					// round(2.5)=2 and New 3, and a count of 7 gives Old round(3.5)=4 and New 3.
					// With N=500 and 100% the split is 250/250.
					total1=System.Math.Round((cantPac*s1)/100,0);
					n1=System.Math.Round(total1/2,0);
					nn1=total1-n1;

					total2=System.Math.Round((cantPac*s2)/100,0);
					n2=System.Math.Round(total2/2,0);
					nn2=total2-n2;

					total3=System.Math.Round((cantPac*s3)/100,0);
					n3=System.Math.Round(total3/2,0);
					nn3=total3-n3;

					total4=System.Math.Round((cantPac*s4)/100,0);
					n4=System.Math.Round(total4/2,0);
					nn4=total4-n4;

					// Shares are summed unrounded; Lbl_probPacTotal's handler turns the label red
					// unless the sum prints as exactly 100.
					sumaProbPac=s1+s2+s3+s4;

					// Overall outcome rate if untreated, weighted by share: 60% at rate 20 plus
					// 40% at rate 10 gives (1200+400)/100 = 16.
					cantOut=System.Math.Round(((s1*osubtotal1)+(s2*osubtotal2)+(s3*osubtotal3)+(s4*osubtotal4))/100,1);

					// These writes fire the count boxes' TextChanged, but
					// actualizarTotalesNumber's gate fails for the Txt_probPac or Txt_pacientes
					// control that let this run, unless ActiveControl is null.
					Txt_numPac1.Text=total1.ToString();
					Txt_numPac2.Text=total2.ToString();
					Txt_numPac3.Text=total3.ToString();
					Txt_numPac4.Text=total4.ToString();
					Lbl_probCntTotal.Text=cantOut.ToString();
					Lbl_probPacTotal.Text=sumaProbPac.ToString();

					Txt_OldNumPac1.Text=n1.ToString();
					Txt_OldNumPac2.Text=n2.ToString();
					Txt_OldNumPac3.Text=n3.ToString();
					Txt_OldNumPac4.Text=n4.ToString();
					
					Txt_NewNumPac1.Text=nn1.ToString();
					Txt_NewNumPac2.Text=nn2.ToString();
					Txt_NewNumPac3.Text=nn3.ToString();
					Txt_NewNumPac4.Text=nn4.ToString();		
				}
		}

		/// <summary>
		/// Works in the reverse direction, deriving shares and N from the per-subgroup counts. Runs
		/// only when ActiveControl is null or its name starts with Txt_numPac.
		/// </summary>
		private void actualizarTotalesNumber()
		{
			Control ctrlActual = this.ActiveControl;

				if (ctrlActual==null || ctrlActual.Name.IndexOf("Txt_numPac")==0)
				{
					hayCambios=true;
					double cantPac=0,pac1=0,pac2=0,pac3=0,pac4=0,suma=0,nsubtotal1=0,nsubtotal2=0,nsubtotal3=0,nsubtotal4=0,total1=0,total2=0,total3=0,total4=0,cantOut=0;
					double valor1=0,valor2=0,valor3=0,valor4=0;
					double nn1=0,nn2=0,nn3=0,nn4=0;

				
					// For checked groups the count is split into arms as in
					// actualizarTotalesPercent, with Old getting the half rounded to even. An
					// unparsable count leaves the count and both arm counts 0; an unparsable rate
					// leaves 0.
					if (Chk_grupo1.Checked)
					{
						try
						{
							pac1=Double.Parse(Txt_numPac1.Text)	;
							nsubtotal1=System.Math.Round(pac1/2,0);
							nn1=pac1-nsubtotal1;
							
						}
						catch
						{
							pac1=0;							
						}
						
						try
						{
							valor1=Double.Parse(Txt_probCnt1.Text)	;							
						}
						catch
						{
							valor1=0;							
						}
					}

					if (Chk_grupo2.Checked)
					{
						try
						{
							pac2=Double.Parse(Txt_numPac2.Text)	;	
							nsubtotal2=System.Math.Round(pac2/2,0);
							nn2=pac2-nsubtotal2;							
						}
						catch
						{
							pac2=0;							
						}						

						try
						{
							valor2=Double.Parse(Txt_probCnt2.Text)	;							
						}
						catch
						{
							valor2=0;							
						}
					}					
					if (Chk_grupo3.Checked)
					{
						try
						{
							pac3=Double.Parse(Txt_numPac3.Text)	;								
							nsubtotal3=System.Math.Round(pac3/2,0);
							nn3=pac3-nsubtotal3;
						}
						catch
						{
							pac3=0;							
						}						

						try
						{
							valor3=Double.Parse(Txt_probCnt3.Text)	;							
						}
						catch
						{
							valor3=0;							
						}
					}
					if (Chk_grupo4.Checked)
					{
						try
						{
							pac4=Double.Parse(Txt_numPac4.Text)	;
							nsubtotal4=System.Math.Round(pac4/2,0);
							nn4=pac4-nsubtotal4;							
						}
						catch
						{
							pac4=0;							
						}
						
						try
						{
							valor4=Double.Parse(Txt_probCnt4.Text)	;							
						}
						catch
						{
							valor4=0;							
						}
					}

					// N becomes the sum of the counts, replacing whatever was typed in
					// Txt_pacientes.
					cantPac=pac1+pac2+pac3+pac4;

					
					// With all counts at zero the shares stay 0.
					if (cantPac!=0)
					{
						// Share is count / N as a percent rounded to one decimal: counts 300 and
						// 200 give 60 and 40.
						total1=System.Math.Round(pac1/cantPac*100,1);
						total2=System.Math.Round(pac2/cantPac*100,1);
						total3=System.Math.Round(pac3/cantPac*100,1);
						total4=System.Math.Round(pac4/cantPac*100,1);
					}

					suma=total1+total2+total3+total4;
					// Rounding can leave the shares just off 100. When the sum falls strictly
					// between 99 and 101 but not at 100, subgroup 1 absorbs the gap: counts 1, 1,
					// 1 give 33.3 each and a sum of 99.9, so share 1 becomes 100 − 66.6 = 33.4,
					// its count round(3 × 33.4 / 100) = 1, and N stays 3.
					if ((suma>99 && suma<100) || (suma>100 && suma<101))
					{
						suma=100;
						total1=System.Math.Round(100-total2-total3-total4,1);
						pac1=System.Math.Round(cantPac*total1/100,0);
						// If this text differs from the box's current one, its TextChanged can run
						// this method again under the same gate.
						Txt_numPac1.Text=pac1.ToString();
						cantPac=pac1+pac2+pac3+pac4;
						total2=System.Math.Round(pac2/cantPac*100,1);
						total3=System.Math.Round(pac3/cantPac*100,1);
						total4=System.Math.Round(pac4/cantPac*100,1);
					}
					// Weighted outcome rate computed from the rounded shares, e.g. (60×20 + 40×10)
					// / 100 = 16.
					cantOut=System.Math.Round(((total1*valor1)+(total2*valor2)+(total3*valor3)+(total4*valor4))/100,1);
					// Writing the share boxes and N fires actualizarTotalesPercent, whose gate
					// fails for the Txt_numPac control that let this run, unless ActiveControl is
					// null.
					Txt_probPac1.Text=total1.ToString();
					Txt_probPac2.Text=total2.ToString();
					Txt_probPac3.Text=total3.ToString();
					Txt_probPac4.Text=total4.ToString();

					Txt_pacientes.Text=cantPac.ToString();
					Lbl_probCntTotal.Text=cantOut.ToString();
					Lbl_probPacTotal.Text=suma.ToString();

					Txt_OldNumPac1.Text=nsubtotal1.ToString();
					Txt_OldNumPac2.Text=nsubtotal2.ToString();
					Txt_OldNumPac3.Text=nsubtotal3.ToString();
					Txt_OldNumPac4.Text=nsubtotal4.ToString();

					Txt_NewNumPac1.Text=nn1.ToString();
					Txt_NewNumPac2.Text=nn2.ToString();
					Txt_NewNumPac3.Text=nn3.ToString();
					Txt_NewNumPac4.Text=nn4.ToString();
			}
		}

		/// <summary>
		/// Shows results only once a study has been built; before any run, Forward does nothing.
		/// </summary>
		private void adelante()
		{
			if (hayResultados)
				mostrarResultados();
		}

		/// <summary>
		/// Returns to the saved-trials form and swaps the menu state: New Trial inactive and Load
		/// active, the reverse of what levantarTrial sets.
		/// </summary>
		private void volverAtras()
		{
			((FrmPrincipal)MdiParent).FormLoad.BringToFront();
			((FrmPrincipal)MdiParent).FormTitulo.Titulo = "Saved Trials";
			((FrmPrincipal)MdiParent).FormMenu.Btn_newTrial.Activo=false;
			((FrmPrincipal)MdiParent).FormMenu.Btn_load.Activo=true;
		}

		public void levantarTrial(System.Data.DataRow row)
		{
			// Under Mono the designer has no active control while FrmLoad is in front, and with none
			// the two updaters rewrite each other's boxes without end. The row is written as if typed
			// in the N box, where only the percent updater acts, and it takes the counts and totals
			// from the row's shares and N once all boxes are filled.
			ActiveControl=Txt_pacientes;
			// Column names match the table built by the save handler; a column missing from the
			// row makes the DataRow indexer throw.
			Txt_resulPrimario.Text = row["MainOutcome"].ToString();
			Txt_cantSim.Text=row["NumberOfSimulations"].ToString();
			txt_cantSimSesgo.Text=row["NumberOfSimulationsWithOutBias"].ToString();
			Txt_pacientes.Text=row["NumberOfPatients"].ToString();
			Txt_subgrupoOld.Text=row["OldName"].ToString();
			Txt_subgrupoNew.Text=row["NewName"].ToString();
			comments=row["Comments"].ToString();

			
			// Each GnUsed is compared as text to "1". Setting the checkbox fires its handler, so
			// unchecking group 1 unchecks groups 2–4 before their own lines set them from the row.
			Chk_grupo1.Checked=row["G1Used"].ToString() =="1";
			Txt_subgrupo1.Text=row["G1Name"].ToString() ;
			Txt_probPac1.Text=row["G1PercentPatients"].ToString() ;
			Txt_numPac1.Text=row["G1NumberPatients"].ToString() ;
			Txt_probCnt1.Text=row["G1OutcomeIfUntreated"].ToString() ;
			Txt_OldNumPac1.Text=row["G1OldNumberPatients"].ToString() ;
			Txt_OldProbOut1.Text=row["G1OldOutcome"].ToString() ;
			Txt_OldProbCross1.Text=row["G1OldCrossover"].ToString() ;
			Txt_OldProbL2FU1.Text=row["G1OldLostToFollowsUp"].ToString() ;
			Txt_OldProbNonComp1.Text=row["G1OldNonCompliance"].ToString() ;
			Txt_NewNumPac1.Text=row["G1NewNumberPatients"].ToString() ;
			Txt_NewProbOut1.Text=row["G1NewOutcome"].ToString() ;
			Txt_NewProbCross1.Text=row["G1NewCrossover"].ToString() ;
			Txt_NewProbL2FU1.Text=row["G1NewLostToFollowsUp"].ToString() ;
			Txt_NewProbNonComp1.Text=row["G1NewNonCompliance"].ToString() ;
			
			Chk_grupo2.Checked=row["G2Used"].ToString() =="1";
			Txt_subgrupo2.Text=row["G2Name"].ToString() ;
			Txt_probPac2.Text=row["G2PercentPatients"].ToString() ;
			Txt_numPac2.Text=row["G2NumberPatients"].ToString() ;
			Txt_probCnt2.Text=row["G2OutcomeIfUntreated"].ToString() ;
			Txt_OldNumPac2.Text=row["G2OldNumberPatients"].ToString() ;
			Txt_OldProbOut2.Text=row["G2OldOutcome"].ToString() ;
			Txt_OldProbCross2.Text=row["G2OldCrossover"].ToString() ;
			Txt_OldProbL2FU2.Text=row["G2OldLostToFollowsUp"].ToString() ;
			Txt_OldProbNonComp2.Text=row["G2OldNonCompliance"].ToString() ;
			Txt_NewNumPac2.Text=row["G2NewNumberPatients"].ToString() ;
			Txt_NewProbOut2.Text=row["G2NewOutcome"].ToString() ;
			Txt_NewProbCross2.Text=row["G2NewCrossover"].ToString() ;
			Txt_NewProbL2FU2.Text=row["G2NewLostToFollowsUp"].ToString() ;
			Txt_NewProbNonComp2.Text=row["G2NewNonCompliance"].ToString() ;

			Chk_grupo3.Checked=row["G3Used"].ToString() =="1";
			Txt_subgrupo3.Text=row["G3Name"].ToString() ;
			Txt_probPac3.Text=row["G3PercentPatients"].ToString() ;
			Txt_numPac3.Text=row["G3NumberPatients"].ToString() ;
			Txt_probCnt3.Text=row["G3OutcomeIfUntreated"].ToString() ;
			Txt_OldNumPac3.Text=row["G3OldNumberPatients"].ToString() ;
			Txt_OldProbOut3.Text=row["G3OldOutcome"].ToString() ;
			Txt_OldProbCross3.Text=row["G3OldCrossover"].ToString() ;
			Txt_OldProbL2FU3.Text=row["G3OldLostToFollowsUp"].ToString() ;
			Txt_OldProbNonComp3.Text=row["G3OldNonCompliance"].ToString() ;
			Txt_NewNumPac3.Text=row["G3NewNumberPatients"].ToString() ;
			Txt_NewProbOut3.Text=row["G3NewOutcome"].ToString() ;
			Txt_NewProbCross3.Text=row["G3NewCrossover"].ToString() ;
			Txt_NewProbL2FU3.Text=row["G3NewLostToFollowsUp"].ToString() ;
			Txt_NewProbNonComp3.Text=row["G3NewNonCompliance"].ToString() ;


			Chk_grupo4.Checked=row["G4Used"].ToString() =="1";
			Txt_subgrupo4.Text=row["G4Name"].ToString() ;
			Txt_probPac4.Text=row["G4PercentPatients"].ToString() ;
			Txt_numPac4.Text=row["G4NumberPatients"].ToString() ;
			Txt_probCnt4.Text=row["G4OutcomeIfUntreated"].ToString() ;
			Txt_OldNumPac4.Text=row["G4OldNumberPatients"].ToString() ;
			Txt_OldProbOut4.Text=row["G4OldOutcome"].ToString() ;
			Txt_OldProbCross4.Text=row["G4OldCrossover"].ToString() ;
			Txt_OldProbL2FU4.Text=row["G4OldLostToFollowsUp"].ToString() ;
			Txt_OldProbNonComp4.Text=row["G4OldNonCompliance"].ToString() ;
			Txt_NewNumPac4.Text=row["G4NewNumberPatients"].ToString() ;
			Txt_NewProbOut4.Text=row["G4NewOutcome"].ToString() ;
			Txt_NewProbCross4.Text=row["G4NewCrossover"].ToString() ;
			Txt_NewProbL2FU4.Text=row["G4NewLostToFollowsUp"].ToString() ;
			Txt_NewProbNonComp4.Text=row["G4NewNonCompliance"].ToString() ;
			LblTrialName.Text=row["TrialName"].ToString();
			// Here GnUsed is unboxed with (int), so the column must hold Int32, as the save
			// table's int columns do; any other stored type throws InvalidCastException.
			for(int i=0;i<chksGrupo.Count;i++)			
				activarSubgrupo(i,(int)row["G"+(i+1)+"Used"]==1);
			actualizarTotalesPercent();

			((FrmPrincipal)MdiParent).FormMenu.Btn_newTrial.Activo=true;
			((FrmPrincipal)MdiParent).FormMenu.Btn_load.Activo=false;
		}
		/// <summary>
		/// Builds the domain study from the checked columns, turning each percent box into a
		/// probability by dividing by 100, then has the simulator summarise and check it. A parse
		/// failure throws FormatException to the caller; a failed check throws ExepcionChequeo,
		/// which is rethrown to the caller.
		/// </summary>
		private void crearEstudioTaylor()
		{
			double probO,probC,probL,probNc,probN,probNN,probNL,probNNc;
			ArrayList grupos=new ArrayList();
			try
			{
				for (int i =0;i<chksGrupo.Count;i++)
					if (((CheckBox)chksGrupo[i]).Checked)
					{
						// Old arm values are outcome, crossover, lost to follow-up and
						// non-compliance; 20 in a box becomes 0.2.
						probO=Double.Parse(((TextBox)txtsOldProbOut[i]).Text)/100;
						probC=Double.Parse(((TextBox)txtsOldProbCross[i]).Text)/100;					
						probL=Double.Parse(((TextBox)txtsOldProbL2FU[i]).Text)/100;									
						probNc=Double.Parse(((TextBox)txtsOldProbNonComp[i]).Text)/100;
						probN=Double.Parse(((TextBox)txtsNewProbOut[i]).Text)/100;
						probNN=Double.Parse(((TextBox)txtsNewProbCross[i]).Text)/100;					
						probNL=Double.Parse(((TextBox)txtsNewProbL2FU[i]).Text)/100;								
						probNNc=Double.Parse(((TextBox)txtsNewProbNonComp[i]).Text)/100;
						ArrayList subgrupos=new ArrayList();

						// Each group gets two arms named from the header boxes, with arm code 0
						// for Old and 1 for New.
						subgrupos.Add(simulador.creaNuevoSubgrupoTratamientoTaylor(Txt_subgrupoOld.Text,0,probO,probC,probL,probNc));
						subgrupos.Add(simulador.creaNuevoSubgrupoTratamientoTaylor(Txt_subgrupoNew.Text,1,probN,probNN,probNL,probNNc));			
						// Share becomes a fraction rounded to three decimals: 33.3% gives 0.333.
						double pobPac=Math.Round(Double.Parse(((TextBox)txtsProbPac[i]).Text)/100,3);
						double numPac=Double.Parse(((TextBox)txtsNumPac[i]).Text);
						double probOut=Double.Parse(((TextBox)txtsProbCnt[i]).Text)/100;
						// Group number is i+1, so each group keeps its column number 1–4.
						grupos.Add(simulador.crearNuevoGrupoTratamientoTaylor(((TextBox)txtsGrupos[i]).Text,i+1,pobPac,probOut,subgrupos,numPac));
					}
			

				// Takes the simulation count and N with Int32.Parse, so a decimal N such as 500.5
				// throws FormatException here.
				simulador.crearEstudioTaylor(idEstudio,LblTrialName.Text,Txt_resulPrimario.Text,grupos,Int32.Parse(Txt_cantSim.Text),Int32.Parse(Txt_pacientes.Text),"WT");		
				simulador.obtenerSumario();
				simulador.chequearDatosEntradaWT();
				// Flags are set only after the checks pass; hayResultados now lets Forward open
				// the result form.
				hayResultados=true;
				hayCambios=false;

			}
			catch(TrialSimulator.Dominio.Exepciones.ExepcionChequeo ex)
			{											
				throw(ex);
			}		
		}

		/// <summary>
		/// Any value other than "ocultar" shows the Back link and its picture.
		/// </summary>
		public void ocultarMostrarBack(string opcion)
		{
			if (opcion=="ocultar")
			{
				lnk_atras.Visible=false;
				pic_atras.Visible=false;	
			}
			else
			{
				lnk_atras.Visible=true;
				pic_atras.Visible=true;	
			}
		}

		/// <summary>
		/// Returns false if any two of the four names are equal, including names of unchecked
		/// subgroups. The comparison is ordinal and case-sensitive, so "Subgroup 1" and "subgroup
		/// 1" count as different.
		/// </summary>
		private bool checkNombresSubgrupos()
		{
			if((Txt_subgrupo1.Text == Txt_subgrupo2.Text)||(Txt_subgrupo1.Text == Txt_subgrupo3.Text)||
				(Txt_subgrupo1.Text == Txt_subgrupo4.Text) ||
				(Txt_subgrupo2.Text == Txt_subgrupo1.Text)||(Txt_subgrupo2.Text == Txt_subgrupo3.Text)||
				(Txt_subgrupo2.Text == Txt_subgrupo4.Text) ||
				(Txt_subgrupo3.Text == Txt_subgrupo1.Text)||(Txt_subgrupo3.Text == Txt_subgrupo2.Text)||
				(Txt_subgrupo3.Text == Txt_subgrupo4.Text) ||
				(Txt_subgrupo4.Text == Txt_subgrupo1.Text)||(Txt_subgrupo4.Text == Txt_subgrupo2.Text)||
				(Txt_subgrupo4.Text == Txt_subgrupo3.Text))
			{
				return(false);
			}
			else return(true);
		}
		#endregion
		
		#region Eventos

		/// <summary>
		/// Runs a simulation: checks names, builds the study, starts the worker, then polls until
		/// it finishes and shows the results.
		/// </summary>
		private void link_run_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		
			try 
			{
				if (checkNombresSubgrupos())
				{	
					// The thread is created first but started only after crearEstudioTaylor
					// returns, so failed input checks throw before any simulation starts.
					sim=new Thread(new ThreadStart(simular));
					crearEstudioTaylor();
					sim.Start();
					DateTime inicio = DateTime.Now;
					timer=true;
					int cantSim=Int32.Parse(Txt_cantSim.Text);			
					// Progress runs from 0 to the simulation count, and each pass of the loop sets
					// the bar from simulacionActual.
					progBarWT.Maximum=Int32.Parse(Txt_cantSim.Text);		
					progBarWT.Minimum=0;
					mostrarStatus(true);
					// Waits on the UI thread until the worker's simular clears timer. Each pass
					// sleeps 250 ms, then lets the window handle its messages and refreshes the
					// status controls. The main window takes no input meanwhile, so nothing else
					// reaches the simulator while it runs.
					MdiParent.Enabled=false;
					while(timer)
					{			
						Thread.Sleep(250);
						Application.DoEvents();
						if (simulador!=null)
						{
							TimeSpan time = DateTime.Now- inicio;
							// Elapsed time as hh:mm:ss since the start of the run.
							lbl_clock.Text="Time "+time.Hours.ToString("00")+":"+time.Minutes.ToString("00")+":"+time.Seconds.ToString("00");
							lbl_cantSim.Text="Simulation "+(simulador.simulacionActual()+1);
							progBarWT.Value=simulador.simulacionActual();
							progBarWT.Refresh();
							lbl_clock.Refresh();
							lbl_cantSim.Refresh();
							// Projects the total run time from the pace so far: 30 s elapsed with
							// simulacionActual 99 and 3000 simulations gives 30 × 3000 / 100 = 900
							// s, shown as 00:15:00. It is read through a DateTime, so only the
							// hours, minutes and seconds within one day appear.
							long estimado=(DateTime.Now.Ticks-inicio.Ticks)*cantSim/(simulador.simulacionActual()+1);
							lbl_estimado.Text="Estimated  "+(new DateTime(estimado)).Hour.ToString("00")+":"+new DateTime(estimado).Minute.ToString("00")+":"+new DateTime(estimado).Second.ToString("00");
						}
						else
							lbl_estimado.Text="Calculating time...";
						lbl_estimado.Refresh();
					}						
					// Re-enabled before the results are shown.
					MdiParent.Enabled=true;
					
					mostrarResultados();
					
					mostrarStatus(false);
					
				}
				else 
					MessageBox.Show(this,"Soubgroup names must be differents ","Input Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch(TrialSimulator.Dominio.Exepciones.ExepcionChequeo chq)
			{			
				// Input checks throw from crearEstudioTaylor before the main window is disabled,
				// so this branch has no window to re-enable.
				MessageBox.Show(chq.ToString());	
			}
			catch(Exception ex)
			{
				// The main window takes input again if the wait for the run failed.
				MdiParent.Enabled=true;
				MessageBox.Show(this,"Alguno de los valores ingresados es incorrecto " + ex.ToString() ,"Input Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);	
			}			
				

		}

		private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The click leaves this link as the active control, where neither updater acts. As in
			// levantarTrial, the defaults are written as if typed in the N box, and the percent
			// updater takes the counts and totals from them once all are written.
			ActiveControl=Txt_pacientes;
			reset();
			actualizarTotalesPercent();
		}

		/// <summary>
		/// Mirrors the Old header into the column 2–4 labels on every edit.
		/// </summary>
		private void Txt_subgrupoOld_TextChanged(object sender, System.EventArgs e)
		{
			for (int i=0;i<lbsOldEtiqueta.Count;i++)
				((Label)lbsOldEtiqueta[i]).Text=Txt_subgrupoOld.Text;			
		}

		/// <summary>
		/// Mirrors the New header into the column 2–4 labels on every edit.
		/// </summary>
		private void Txt_subgrupoNew_TextChanged(object sender, System.EventArgs e)
		{
			for (int i=0;i<lbsNewEtiqueta.Count;i++)
				((Label)lbsNewEtiqueta[i]).Text=Txt_subgrupoNew.Text;
		}

		/// <summary>
		/// Checkbox n+1 is enabled only while n is checked, and unchecking n unchecks every later
		/// one, each firing its own handler, so the checked subgroups stay a prefix 1..k.
		/// Unchecking 2 with 3 and 4 checked disables columns 2–4.
		/// </summary>
		private void Chk_grupo1_CheckedChanged(object sender, System.EventArgs e)
		{
			activarSubgrupo(0,Chk_grupo1.Checked);
			if (Chk_grupo1.Checked)
			{
				Chk_grupo2.Enabled=true;
			}
			else
			{
				Chk_grupo2.Enabled=false;
				Chk_grupo2.Checked=false;
				Chk_grupo3.Checked=false;
				Chk_grupo4.Checked=false;
			}
		}

		/// <summary>
		/// Same cascade one step down: checking 2 enables only group 3's checkbox.
		/// </summary>
		private void Chk_grupo2_CheckedChanged(object sender, System.EventArgs e)
		{
			activarSubgrupo(1,Chk_grupo2.Checked);
			if (Chk_grupo2.Checked)
			{
				Chk_grupo3.Enabled=true;
			}
			else
			{
				Chk_grupo3.Enabled=false;
				Chk_grupo3.Checked=false;
				Chk_grupo4.Checked=false;
			}
		}

		/// <summary>
		/// Checking 3 enables group 4's checkbox; unchecking it disables and clears group 4.
		/// </summary>
		private void Chk_grupo3_CheckedChanged(object sender, System.EventArgs e)
		{
			activarSubgrupo(2,Chk_grupo3.Checked);
			if (Chk_grupo3.Checked)
			{
				Chk_grupo4.Enabled=true;
			}
			else
			{
				Chk_grupo4.Enabled=false;
				Chk_grupo4.Checked=false;
			}
		}

		/// <summary>
		/// Last in the chain, with no later checkbox to enable or clear.
		/// </summary>
		private void Chk_grupo4_CheckedChanged(object sender, System.EventArgs e)
		{
			activarSubgrupo(3,Chk_grupo4.Checked);
		}

		/// <summary>
		/// Count edits feed actualizarTotalesNumber, whose gate passes while focus is in a
		/// Txt_numPac box.
		/// </summary>
		private void Txt_numPac1_TextChanged(object sender, System.EventArgs e)
		{
			actualizarTotalesNumber();	
		}

		private void Txt_numPac2_TextChanged(object sender, System.EventArgs e)
		{
			actualizarTotalesNumber();	
		}

		private void Txt_numPac3_TextChanged(object sender, System.EventArgs e)
		{
			actualizarTotalesNumber();	
		}

		private void Txt_numPac4_TextChanged(object sender, System.EventArgs e)
		{
			actualizarTotalesNumber();	
		}
		/// <summary>
		/// Runs reset before the first totals pass, so the computed shares come from the defaults;
		/// hayCambios is cleared first, but the updaters can set it again.
		/// </summary>
		private void FrmWTModel_Load(object sender, System.EventArgs e)
		{
			hayCambios=false;
			reset();
			actualizarTotalesNumber();
		}

		/// <summary>
		/// Runs actualizarTotalesNumber, which acts only if ActiveControl is null or a Txt_numPac
		/// box; a focused Txt_probCnt box does not match that prefix.
		/// </summary>
		private void Txt_probCnt1_TextChanged(object sender, System.EventArgs e)
		{
			actualizarTotalesNumber();		
		}

		private void Txt_probCnt2_TextChanged(object sender, System.EventArgs e)
		{
			actualizarTotalesNumber();		
		}

		private void Txt_probCnt3_TextChanged(object sender, System.EventArgs e)
		{
			actualizarTotalesNumber();		
		}

		private void Txt_probCnt4_TextChanged(object sender, System.EventArgs e)
		{
			actualizarTotalesNumber();		
		}

		/// <summary>
		/// Each activation of the form clears hayCambios.
		/// </summary>
		private void FrmWTModel_Activated(object sender, System.EventArgs e)
		{
			hayCambios=false;
		}

		/// <summary>
		/// Share edits go to actualizarTotalesPercent, whose gate passes for Txt_probPac boxes.
		/// </summary>
		private void Txt_probPac1_TextChanged(object sender, System.EventArgs e)
		{
			actualizarTotalesPercent();
		}

		private void Txt_probPac2_TextChanged(object sender, System.EventArgs e)
		{
			actualizarTotalesPercent();	
		}

		private void Txt_probPac3_TextChanged(object sender, System.EventArgs e)
		{
			actualizarTotalesPercent();	
		}

		private void Txt_probPac4_TextChanged(object sender, System.EventArgs e)
		{
			actualizarTotalesPercent();	
		}

		/// <summary>
		/// Changing N recomputes every count from the shares, through the percent gate.
		/// </summary>
		private void Txt_pacientes_TextChanged(object sender, System.EventArgs e)
		{
			actualizarTotalesPercent();	
		}

		/// <summary>
		/// Colour flags a share sum other than 100: 60 + 30 prints "90" and turns red, while 100
		/// turns blue, replacing the designer's HotTrack colour.
		/// </summary>
		private void Lbl_probPacTotal_TextChanged(object sender, System.EventArgs e)
		{
			if (Lbl_probPacTotal.Text != "100")
				Lbl_probPacTotal.ForeColor=System.Drawing.Color.Red;
			else
				Lbl_probPacTotal.ForeColor=System.Drawing.Color.Blue;
		}

		private void Lnk_adelante_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			adelante();
		}

		private void pic_adelante_Click(object sender, System.EventArgs e)
		{
			adelante();
		}


		/// <summary>
		/// Hidden link, made invisible by the designer. It runs 500 rounds; each round runs nSim
		/// trials of 500 patients, sends each patient to either arm with probability 0.5 and gives
		/// an event at column 1's Old or New outcome rate, takes the New rate / Old rate ratio per
		/// trial, and writes the round's median ratio to a text file.
		/// </summary>
		private void linkLabel3_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			int j=0;
			TrialSimulator.Dominio.ArchivoTexto arch;
			System.Random rnd ;
			double azar=0,azar2=0,tr=0,ct=0,er1=0,er2=0;
			double p0=0,r0=0,r1=0,res=0;
			// Reads only column 1's outcome boxes, as fractions; nSim comes from the hidden
			// txt_cantSimSesgo box, 10000 by default.
			double p1oldProb=Double.Parse(Txt_OldProbOut1.Text)/100;
			double p1newProb=Double.Parse(Txt_NewProbOut1.Text)/100;
			long nSim=Int64.Parse(txt_cantSimSesgo.Text);
			rnd=new Random();
			double nom=rnd.NextDouble();
			// The file name embeds nSim and a random number: nom 0.25 gives 250.
			arch=new TrialSimulator.Dominio.ArchivoTexto(@"C:/TEMP/prueba_"+nSim+"_"+Math.Round(nom,3)*1000+".txt");
			// One array is reused across rounds; every round overwrites all nSim entries before
			// sorting.
			double[] bias= new Double[nSim];
			for (int i=0;i<500;i++)
			{	
				for (j=0;j<nSim;j++)
				{
					// tr and er1 count Old-arm patients and events, ct and er2 the New-arm ones.
					tr=0;ct=0;er1=0;er2=0;
					for (int c=0;c<500;c++)
					{
						azar=rnd.NextDouble();
						azar2=rnd.NextDouble();
						if (azar<0.50)
						{
							tr++;
							if (azar2<p1oldProb)
								er1++;
						}
						else
						{
							ct++;
							if (azar2<p1newProb)
								er2++;
						}
					}
					// Old and new ratios of this run. Zero counts give NaN or infinity.
					r0=er1/tr;
					r1=er2/ct;
					p0=r1/r0;
				
					bias[j]=p0;

				}
				// Takes the mean of the two middle elements of the sorted bias array. nSim must be
				// at least 2 or the index goes negative.
				Array.Sort(bias);
				res=(bias[nSim/2-1]+bias[nSim/2])/2;
				// The label shows the latest round's median to five decimals.
				lbl_rrSesgo.Text=Math.Round(res,5)+"";
				arch.escribirArchivo2(res.ToString());
			}
			// The file is closed only after all 500 rounds.
			arch.cerrarArchivo();

		}

		/// <summary>
		/// Saves by packing every box, checked or not, into a one-row table and handing it to
		/// FrmSalvarComentarios; the column names here are the ones levantarTrial reads back.
		/// </summary>
		private void linkLabel1_LinkClicked_2(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{	

			System.Data.DataTable table= new System.Data.DataTable ();
			table.Columns.Add("TrialName",typeof(string));
			table.Columns.Add("MainOutcome",typeof(string));
			table.Columns.Add("Comments",typeof(string));
			table.Columns.Add("Fecha",typeof(DateTime));;
			table.Columns.Add("NumberOfSimulations",typeof(int));
			table.Columns.Add("NumberOfSimulationsWithOutBias",typeof(int));
			table.Columns.Add("NumberOfPatients",typeof(int));
			table.Columns.Add("OldName",typeof(string));
			table.Columns.Add("NewName",typeof(string));
			table.Columns.Add("G1Used",typeof(int));
			table.Columns.Add("G1Name",typeof(string));
			table.Columns.Add("G1PercentPatients",typeof(Double));
			table.Columns.Add("G1NumberPatients",typeof(int));
			table.Columns.Add("G1OutcomeIfUntreated",typeof(Double));
			table.Columns.Add("G1OldNumberPatients",typeof(int));
			table.Columns.Add("G1OldOutcome",typeof(Double));
			table.Columns.Add("G1OldCrossover",typeof(Double));
			table.Columns.Add("G1OldLostToFollowsUp",typeof(Double));
			table.Columns.Add("G1OldNonCompliance",typeof(Double));
			table.Columns.Add("G1NewNumberPatients",typeof(int));
			table.Columns.Add("G1NewOutcome",typeof(Double));
			table.Columns.Add("G1NewCrossover",typeof(Double));
			table.Columns.Add("G1NewLostToFollowsUp",typeof(Double));
			table.Columns.Add("G1NewNonCompliance",typeof(Double));
			table.Columns.Add("G2Used",typeof(int));
			table.Columns.Add("G2Name",typeof(string));
			table.Columns.Add("G2PercentPatients",typeof(Double));
			table.Columns.Add("G2NumberPatients",typeof(int));
			table.Columns.Add("G2OutcomeIfUntreated",typeof(Double));
			table.Columns.Add("G2OldNumberPatients",typeof(int));
			table.Columns.Add("G2OldOutcome",typeof(Double));
			table.Columns.Add("G2OldCrossover",typeof(Double));
			table.Columns.Add("G2OldLostToFollowsUp",typeof(Double));
			table.Columns.Add("G2OldNonCompliance",typeof(Double));
			table.Columns.Add("G2NewNumberPatients",typeof(int));
			table.Columns.Add("G2NewOutcome",typeof(Double));
			table.Columns.Add("G2NewCrossover",typeof(Double));
			table.Columns.Add("G2NewLostToFollowsUp",typeof(Double));
			table.Columns.Add("G2NewNonCompliance",typeof(Double));
			table.Columns.Add("G3Used",typeof(int));
			table.Columns.Add("G3Name",typeof(string));
			table.Columns.Add("G3PercentPatients",typeof(Double));
			table.Columns.Add("G3NumberPatients",typeof(int));
			table.Columns.Add("G3OutcomeIfUntreated",typeof(Double));
			table.Columns.Add("G3OldNumberPatients",typeof(int));
			table.Columns.Add("G3OldOutcome",typeof(Double));
			table.Columns.Add("G3OldCrossover",typeof(Double));
			table.Columns.Add("G3OldLostToFollowsUp",typeof(Double));
			table.Columns.Add("G3OldNonCompliance",typeof(Double));
			table.Columns.Add("G3NewNumberPatients",typeof(int));
			table.Columns.Add("G3NewOutcome",typeof(Double));
			table.Columns.Add("G3NewCrossover",typeof(Double));
			table.Columns.Add("G3NewLostToFollowsUp",typeof(Double));
			table.Columns.Add("G3NewNonCompliance",typeof(Double));
			table.Columns.Add("G4Used",typeof(int));
			table.Columns.Add("G4Name",typeof(string));
			table.Columns.Add("G4PercentPatients",typeof(Double));
			table.Columns.Add("G4NumberPatients",typeof(int));
			table.Columns.Add("G4OutcomeIfUntreated",typeof(Double));
			table.Columns.Add("G4OldNumberPatients",typeof(int));
			table.Columns.Add("G4OldOutcome",typeof(Double));
			table.Columns.Add("G4OldCrossover",typeof(Double));
			table.Columns.Add("G4OldLostToFollowsUp",typeof(Double));
			table.Columns.Add("G4OldNonCompliance",typeof(Double));
			table.Columns.Add("G4NewNumberPatients",typeof(int));
			table.Columns.Add("G4NewOutcome",typeof(Double));
			table.Columns.Add("G4NewCrossover",typeof(Double));
			table.Columns.Add("G4NewLostToFollowsUp",typeof(Double));
			table.Columns.Add("G4NewNonCompliance",typeof(Double));



			
			// TrialName is not set in the row; the current name goes to the dialog as a separate
			// argument.
			System.Data.DataRow row=table.NewRow();
			row["MainOutcome"]=Txt_resulPrimario.Text;
			row["Fecha"]=(DateTime.Now).ToShortDateString();
			// Simulation count, N and patient counts are stored into int columns.
			row["NumberOfSimulations"]=Int32.Parse(Txt_cantSim.Text);
			row["NumberOfSimulationsWithOutBias"]=Int32.Parse(txt_cantSimSesgo.Text);
			row["NumberOfPatients"]=Int32.Parse(Txt_pacientes.Text);
			row["OldName"]=Txt_subgrupoOld.Text;
			row["NewName"]=Txt_subgrupoNew.Text;
			row["Comments"]=comments;
			// Used flags are stored as 1/0 ints, which levantarTrial both compares as text and
			// unboxes as int.
			row["G1Used"]=(Chk_grupo1.Checked)?1:0;
			row["G1Name"]=Txt_subgrupo1.Text;
			// Every column is parsed whether checked or not; a non-numeric box throws
			// FormatException out of this handler.
			row["G1PercentPatients"]=Double.Parse(Txt_probPac1.Text);
			row["G1NumberPatients"]=Int32.Parse(Txt_numPac1.Text);
			row["G1OutcomeIfUntreated"]=Double.Parse(Txt_probCnt1.Text );
			row["G1OldNumberPatients"]=Int32.Parse(Txt_OldNumPac1.Text );
			row["G1OldOutcome"]=Double.Parse(Txt_OldProbOut1.Text );
			row["G1OldCrossover"]=Double.Parse(Txt_OldProbCross1.Text );
			row["G1OldLostToFollowsUp"]=Double.Parse(Txt_OldProbL2FU1.Text );
			row["G1OldNonCompliance"]=Double.Parse(Txt_OldProbNonComp1.Text );
			row["G1NewNumberPatients"]=Int32.Parse(Txt_NewNumPac1.Text);
			row["G1NewOutcome"]=Double.Parse(Txt_NewProbOut1.Text );
			row["G1NewCrossover"]=Double.Parse(Txt_NewProbCross1.Text );
			row["G1NewLostToFollowsUp"]=Double.Parse(Txt_NewProbL2FU1.Text );
			row["G1NewNonCompliance"]=Double.Parse(Txt_NewProbNonComp1.Text );
			row["G2Used"]=(Chk_grupo2.Checked)?1:0;
			row["G2Name"]=Txt_subgrupo2.Text;
			row["G2PercentPatients"]=Double.Parse(Txt_probPac2.Text);
			row["G2NumberPatients"]=Int32.Parse(Txt_numPac2.Text);
			row["G2OutcomeIfUntreated"]=Double.Parse(Txt_probCnt2.Text );
			row["G2OldNumberPatients"]=Int32.Parse(Txt_OldNumPac2.Text );
			row["G2OldOutcome"]=Double.Parse(Txt_OldProbOut2.Text );
			row["G2OldCrossover"]=Double.Parse(Txt_OldProbCross2.Text );
			row["G2OldLostToFollowsUp"]=Double.Parse(Txt_OldProbL2FU2.Text );
			row["G2OldNonCompliance"]=Double.Parse(Txt_OldProbNonComp2.Text );
			row["G2NewNumberPatients"]=Int32.Parse(Txt_NewNumPac2.Text);
			row["G2NewOutcome"]=Double.Parse(Txt_NewProbOut2.Text );
			row["G2NewCrossover"]=Double.Parse(Txt_NewProbCross2.Text );
			row["G2NewLostToFollowsUp"]=Double.Parse(Txt_NewProbL2FU2.Text );
			row["G2NewNonCompliance"]=Double.Parse(Txt_NewProbNonComp2.Text );

			row["G3Used"]=(Chk_grupo3.Checked)?1:0;
			row["G3Name"]=Txt_subgrupo3.Text;
			row["G3PercentPatients"]=Double.Parse(Txt_probPac3.Text);
			row["G3NumberPatients"]=Int32.Parse(Txt_numPac3.Text);
			row["G3OutcomeIfUntreated"]=Double.Parse(Txt_probCnt3.Text );
			row["G3OldNumberPatients"]=Int32.Parse(Txt_OldNumPac3.Text );
			row["G3OldOutcome"]=Double.Parse(Txt_OldProbOut3.Text );
			row["G3OldCrossover"]=Double.Parse(Txt_OldProbCross3.Text );
			row["G3OldLostToFollowsUp"]=Double.Parse(Txt_OldProbL2FU3.Text );
			row["G3OldNonCompliance"]=Double.Parse(Txt_OldProbNonComp3.Text );
			row["G3NewNumberPatients"]=Int32.Parse(Txt_NewNumPac3.Text);
			row["G3NewOutcome"]=Double.Parse(Txt_NewProbOut3.Text );
			row["G3NewCrossover"]=Double.Parse(Txt_NewProbCross3.Text );
			row["G3NewLostToFollowsUp"]=Double.Parse(Txt_NewProbL2FU3.Text );
			row["G3NewNonCompliance"]=Double.Parse(Txt_NewProbNonComp3.Text );

			row["G4Used"]=(Chk_grupo4.Checked)?1:0;
			row["G4Name"]=Txt_subgrupo4.Text;
			row["G4PercentPatients"]=Double.Parse(Txt_probPac4.Text);
			row["G4NumberPatients"]=Int32.Parse(Txt_numPac4.Text);
			row["G4OutcomeIfUntreated"]=Double.Parse(Txt_probCnt4.Text );
			row["G4OldNumberPatients"]=Int32.Parse(Txt_OldNumPac4.Text );
			row["G4OldOutcome"]=Double.Parse(Txt_OldProbOut4.Text );
			row["G4OldCrossover"]=Double.Parse(Txt_OldProbCross4.Text );
			row["G4OldLostToFollowsUp"]=Double.Parse(Txt_OldProbL2FU4.Text );
			row["G4OldNonCompliance"]=Double.Parse(Txt_OldProbNonComp4.Text );
			row["G4NewNumberPatients"]=Int32.Parse(Txt_NewNumPac4.Text);
			row["G4NewOutcome"]=Double.Parse(Txt_NewProbOut4.Text );
			row["G4NewCrossover"]=Double.Parse(Txt_NewProbCross4.Text );
			row["G4NewLostToFollowsUp"]=Double.Parse(Txt_NewProbL2FU4.Text );
			row["G4NewNonCompliance"]=Double.Parse(Txt_NewProbNonComp4.Text );

			table.Rows.Add(row);
			// ShowDialog is modal, so execution resumes only after the dialog closes. The name is
			// copied back from the dialog's box before the dialog is disposed.
			FrmSalvarComentarios frm = new FrmSalvarComentarios(LblTrialName.Text, table);
			frm.ShowDialog();
			LblTrialName.Text = frm.txtTrialName.Text;
			frm.Dispose();
		}

		private void lnk_atras_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			volverAtras();
		}

		private void pic_atras_Click(object sender, System.EventArgs e)
		{
			volverAtras();
		}
		#endregion

		#region Propiedades
		public string TrialName
		{
			// Reads and writes the trial name label directly.
			get{return LblTrialName.Text;}
			set{LblTrialName.Text=value;}
		}
		#endregion

	}
}
