/*
 * Lists the saved trials from the database instance in a read-only grid, and shows the selected
 * row's Comments column in the box below it. Entering or activating the form calls refrescarDatos,
 * which rebinds the grid and enables the row-dependent actions. Load and the forward arrow hand
 * the selected row to the MDI parent's model form. Delete removes a trial by name, Export writes
 * the selected trial to XML, and Import saves the first row of an XML file as a trial. Every row
 * lookup maps CurrentRowIndex through the table's DefaultView.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using TrialSimulator.Persistencia;

namespace TrialSimulator.Interfaz
{
	/// <summary>
	/// Summary description for FrmLoad.
	/// </summary>
	public class FrmLoad : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DataGrid Dg_Trials;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel Lnk_Load;
		/// <summary>
		/// Taken once from obtenerInstancia in the constructor; every refresh and every delete goes
		/// through it.
		/// </summary>
		private TrialSimulator.Persistencia.TrialSimulatorDB bd;
		private System.Windows.Forms.PictureBox Pic_Adelante;
		private System.Windows.Forms.LinkLabel Lnk_Delete;
		private System.Windows.Forms.LinkLabel Lnk_Export;
		private System.Windows.Forms.LinkLabel Lnk_Import;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RichTextBox richTextBox_Comments;
		/// <summary>
		/// Holds the DataSet read by the latest import; each import replaces it.
		/// </summary>
		private System.Data.DataSet import;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmLoad()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			bd = TrialSimulatorDB.obtenerInstancia();
			// A DataGrid applies a table style only to a table whose name equals its MappingName,
			// so these columns appear only when obtenerTrials returns a table named "Table".
			Dg_Trials.TableStyles.Add(prepararEstiloGrilla());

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmLoad));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.Lnk_Import = new System.Windows.Forms.LinkLabel();
			this.Lnk_Export = new System.Windows.Forms.LinkLabel();
			this.Lnk_Delete = new System.Windows.Forms.LinkLabel();
			this.Pic_Adelante = new System.Windows.Forms.PictureBox();
			this.Lnk_Load = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.Dg_Trials = new System.Windows.Forms.DataGrid();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.richTextBox_Comments = new System.Windows.Forms.RichTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Dg_Trials)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label2,
																					this.richTextBox_Comments,
																					this.Lnk_Import,
																					this.Lnk_Export,
																					this.Lnk_Delete,
																					this.Pic_Adelante,
																					this.Lnk_Load,
																					this.label1,
																					this.Dg_Trials});
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(0, 24);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(656, 376);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Saved trials";
			// 
			// Lnk_Import
			// 
			this.Lnk_Import.Location = new System.Drawing.Point(64, 328);
			this.Lnk_Import.Name = "Lnk_Import";
			this.Lnk_Import.Size = new System.Drawing.Size(40, 16);
			this.Lnk_Import.TabIndex = 21;
			this.Lnk_Import.TabStop = true;
			this.Lnk_Import.Text = "Import";
			this.Lnk_Import.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Lnk_Import_LinkClicked);
			// 
			// Lnk_Export
			// 
			this.Lnk_Export.Location = new System.Drawing.Point(16, 328);
			this.Lnk_Export.Name = "Lnk_Export";
			this.Lnk_Export.Size = new System.Drawing.Size(40, 16);
			this.Lnk_Export.TabIndex = 20;
			this.Lnk_Export.TabStop = true;
			this.Lnk_Export.Text = "Export";
			this.Lnk_Export.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Lnk_Export_LinkClicked);
			// 
			// Lnk_Delete
			// 
			this.Lnk_Delete.Location = new System.Drawing.Point(112, 328);
			this.Lnk_Delete.Name = "Lnk_Delete";
			this.Lnk_Delete.Size = new System.Drawing.Size(40, 16);
			this.Lnk_Delete.TabIndex = 19;
			this.Lnk_Delete.TabStop = true;
			this.Lnk_Delete.Text = "Delete";
			this.Lnk_Delete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Lnk_Delete_LinkClicked);
			// 
			// Pic_Adelante
			// 
			this.Pic_Adelante.Image = ((System.Drawing.Bitmap)(resources.GetObject("Pic_Adelante.Image")));
			this.Pic_Adelante.Location = new System.Drawing.Point(608, 328);
			this.Pic_Adelante.Name = "Pic_Adelante";
			this.Pic_Adelante.Size = new System.Drawing.Size(25, 20);
			this.Pic_Adelante.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.Pic_Adelante.TabIndex = 18;
			this.Pic_Adelante.TabStop = false;
			this.Pic_Adelante.Click += new System.EventHandler(this.Pic_Adelante_Click);
			// 
			// Lnk_Load
			// 
			this.Lnk_Load.Location = new System.Drawing.Point(568, 328);
			this.Lnk_Load.Name = "Lnk_Load";
			this.Lnk_Load.Size = new System.Drawing.Size(33, 16);
			this.Lnk_Load.TabIndex = 3;
			this.Lnk_Load.TabStop = true;
			this.Lnk_Load.Text = "Load";
			this.Lnk_Load.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Lnk_Load_LinkClicked);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(16, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(216, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "Select a trial simulation to be loaded";
			// 
			// Dg_Trials
			// 
			this.Dg_Trials.AllowNavigation = false;
			this.Dg_Trials.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.Dg_Trials.CaptionBackColor = System.Drawing.Color.DarkKhaki;
			this.Dg_Trials.CaptionVisible = false;
			this.Dg_Trials.DataMember = "";
			this.Dg_Trials.HeaderBackColor = System.Drawing.Color.LemonChiffon;
			this.Dg_Trials.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.Dg_Trials.Location = new System.Drawing.Point(16, 56);
			this.Dg_Trials.Name = "Dg_Trials";
			this.Dg_Trials.ReadOnly = true;
			this.Dg_Trials.Size = new System.Drawing.Size(568, 160);
			this.Dg_Trials.TabIndex = 1;
			this.Dg_Trials.CurrentCellChanged += new System.EventHandler(this.Dg_Trials_CurrentCellChanged);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "xml";
			this.saveFileDialog.FileName = "sim1";
			this.saveFileDialog.RestoreDirectory = true;
			this.saveFileDialog.Title = "Export a Trial ";
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "xml";
			this.openFileDialog.Filter = "XML files|*.xml";
			this.openFileDialog.RestoreDirectory = true;
			// 
			// richTextBox_Comments
			// 
			this.richTextBox_Comments.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.richTextBox_Comments.Location = new System.Drawing.Point(16, 256);
			this.richTextBox_Comments.Name = "richTextBox_Comments";
			this.richTextBox_Comments.ReadOnly = true;
			this.richTextBox_Comments.Size = new System.Drawing.Size(432, 64);
			this.richTextBox_Comments.TabIndex = 22;
			this.richTextBox_Comments.Text = "";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(16, 232);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 23;
			this.label2.Text = "Comments";
			// 
			// FrmLoad
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.ClientSize = new System.Drawing.Size(680, 424);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FrmLoad";
			this.Text = "FrmLoad";
			this.Load += new System.EventHandler(this.FrmLoad_Load);
			this.Enter += new System.EventHandler(this.FrmLoad_Enter);
			this.Activated += new System.EventHandler(this.FrmLoad_Enter);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Dg_Trials)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void FrmLoad_Load(object sender, System.EventArgs e)
		{
		
		}

		private void FrmLoad_Enter(object sender, System.EventArgs e)
		{
			// Runs on Enter rather than Load so the list is reread each time the form is
			// activated, picking up trials saved elsewhere. Mono raises no Enter on an MDI child,
			// so Activated runs it too.
			refrescarDatos();
		}

		/// <summary>
		/// Rebinds the grid from the database and disables Load, Delete and the forward arrow when
		/// there are no trials, since those handlers index the current row without checking. The
		/// grid is disabled too: Mono's DataGrid throws when an empty grid takes the focus.
		/// </summary>
		private void refrescarDatos()
		{
			DataTable dtTrials = bd.obtenerTrials();
			Dg_Trials.DataSource = dtTrials;
			// With zero rows the grid, Load, Delete and the arrow are all disabled; one row or
			// more enables all four.
			bool hasRows = (dtTrials.Rows.Count>0);
			Lnk_Delete.Enabled = hasRows;
			Lnk_Load.Enabled = hasRows;
			Pic_Adelante.Enabled = hasRows;
			Dg_Trials.Enabled = hasRows;
			// The rebound grid starts at its first row without raising CurrentCellChanged
			Dg_Trials_CurrentCellChanged(this, EventArgs.Empty);

		}

		private void levantarTrial()
		{
			// CurrentRowIndex indexes the rows as the grid shows them, sorted or not: the table's
			// default view, not the table itself.
			DataRow row = ((DataTable)Dg_Trials.DataSource).DefaultView[Dg_Trials.CurrentRowIndex].Row;
			// The form must be an MDI child of FrmPrincipal; with no MDI parent the cast yields
			// null and the next line throws.
			FrmPrincipal principal = (FrmPrincipal) this.MdiParent;
			principal.FormWTModelo.levantarTrial(row);
			principal.FormWTModelo.BringToFront();
			principal.FormTitulo.Titulo = "Risk Subgroups";
			
		}
		private void Lnk_Load_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			levantarTrial();
		}

		private void Pic_Adelante_Click(object sender, System.EventArgs e)
		{
			levantarTrial();
		}

		private void Lnk_Delete_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Column 0 is the Name column, because prepararEstiloGrilla puts TrialName first; the
			// cell indexer reads the row as displayed, like the DefaultView lookups elsewhere.
			string TrialName = Dg_Trials[Dg_Trials.CurrentRowIndex,0].ToString();
			DialogResult resp = MessageBox.Show("Do you really want to delete the trial '"+TrialName+"'?", "Please confirm", MessageBoxButtons.YesNoCancel);
			// Only Yes deletes; No and Cancel both leave the trial and the grid unchanged.
			if (resp==DialogResult.Yes)
			{
				bd.borrarTrialWT(TrialName);
				refrescarDatos();
			}
		}

		/// <summary>
		/// Builds the grid's only table style. Column order here is display order, and the Delete
		/// handler relies on TrialName being column 0.
		/// </summary>
		private DataGridTableStyle prepararEstiloGrilla()
		{
			DataGridTableStyle tableStyle = new DataGridTableStyle();
			tableStyle.MappingName = "Table";
			tableStyle.GridLineColor = Color.Khaki;
			tableStyle.HeaderBackColor  = Color.Gold;
			tableStyle.SelectionBackColor = Color.LightGoldenrodYellow;
			tableStyle.SelectionForeColor = Color.Black ;
			
			//prepara la columna Nombre
			DataGridTextBoxColumn columnaNombre = new DataGridTextBoxColumn();
			columnaNombre.MappingName = "TrialName";
			columnaNombre.HeaderText = "Name";
			columnaNombre.Width = 100;
			columnaNombre.ReadOnly = true;
			columnaNombre.TextBox.Enabled = false;
			
			//prepara la columna Outcome
			DataGridTextBoxColumn columnaOutcome = new DataGridTextBoxColumn();
			columnaOutcome.MappingName = "MainOutcome";
			columnaOutcome.HeaderText = "Outcome";
			columnaOutcome.Width = 100;
			columnaOutcome.ReadOnly = true;
			columnaOutcome.TextBox.Enabled = false;
			
			//prepara la columna Fecha
			DataGridTextBoxColumn columnaFecha = new DataGridTextBoxColumn();
			columnaFecha.MappingName = "Fecha";
			columnaFecha.HeaderText = "Date";
			columnaFecha.Width = 70;
			columnaFecha.ReadOnly = true;
			columnaFecha.TextBox.Enabled = false;

			//prepara la columna Old
			DataGridTextBoxColumn columnaOld = new DataGridTextBoxColumn();
			columnaOld.MappingName = "OldName";
			columnaOld.HeaderText = "Old";
			columnaOld.Width = 30;
			columnaOld.ReadOnly = true;
			columnaOld.TextBox.Enabled = false;

			//prepara la columna New
			DataGridTextBoxColumn columnaNew = new DataGridTextBoxColumn();
			columnaNew.MappingName = "NewName";
			columnaNew.HeaderText = "New";
			columnaNew.Width = 30;
			columnaNew.ReadOnly = true;
			columnaNew.TextBox.Enabled = false;

			//prepara la columna Sample Size
			DataGridTextBoxColumn columnaSampleSize = new DataGridTextBoxColumn();
			columnaSampleSize.MappingName = "NumberOfPatients";
			columnaSampleSize.HeaderText = "Sample Size";
			columnaSampleSize.Width = 80;
			columnaSampleSize.ReadOnly = true;
			columnaSampleSize.TextBox.Enabled = false;

			// The four G?Used columns store 0 and 1 rather than booleans. ColumnaUsado draws a box
			// as checked only when the stored value equals the boxed Int32 1, so a 1 of another
			// type, such as a long, draws unchecked.
			DataGridBoolColumn columnaG1Used = new ColumnaUsado();
			columnaG1Used.MappingName = "G1Used";
			columnaG1Used.HeaderText = "G1Used";
			columnaG1Used.FalseValue = 0;
			columnaG1Used.TrueValue = 1;
			columnaG1Used.Width = 20;
			columnaG1Used.ReadOnly =true;

			DataGridBoolColumn columnaG2Used = new ColumnaUsado();
			columnaG2Used.MappingName = "G2Used";
			columnaG2Used.HeaderText = "G2Used";
			columnaG2Used.FalseValue = 0;
			columnaG2Used.TrueValue = 1;
			columnaG2Used.Width = 20;
			columnaG2Used.ReadOnly =true;

			DataGridBoolColumn columnaG3Used = new ColumnaUsado();
			columnaG3Used.MappingName = "G3Used";
			columnaG3Used.HeaderText = "G3Used";
			columnaG3Used.FalseValue = 0;
			columnaG3Used.TrueValue = 1;
			columnaG3Used.Width = 20;
			columnaG3Used.ReadOnly =true;

			DataGridBoolColumn columnaG4Used = new ColumnaUsado();
			columnaG4Used.MappingName = "G4Used";
			columnaG4Used.HeaderText = "G4Used";
			columnaG4Used.FalseValue = 0;
			columnaG4Used.TrueValue = 1;
			columnaG4Used.Width = 20;
			columnaG4Used.ReadOnly =true;



			
			// The array is sized for exactly ten styles; a new column needs a larger array, or its
			// assignment throws IndexOutOfRangeException.
			DataGridColumnStyle[] columnas = new DataGridColumnStyle[10];
			columnas[0]= columnaNombre;
			columnas[1]= columnaOutcome;
			columnas[2]= columnaFecha;
			columnas[3]=columnaOld;
			columnas[4]=columnaNew;
			columnas[5]=columnaSampleSize;
			columnas[6]=columnaG1Used;
			columnas[7]=columnaG2Used;
			columnas[8]=columnaG3Used;
			columnas[9]=columnaG4Used;
			

			//agrega las columnas a la grilla
			tableStyle.GridColumnStyles.AddRange(columnas);

			return tableStyle;
		}


		private void Lnk_Export_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// The DataSet's name becomes the root element of the written XML.
				DataSet dataSet = new DataSet("TrialSimulator");
				// Copy detaches the export from the grid's table, so deleting rows below leaves
				// the displayed list untouched.
				DataTable dataTable = ((DataTable)Dg_Trials.DataSource).Copy();
				DataRow row = ((DataTable)Dg_Trials.DataSource).DefaultView[Dg_Trials.CurrentRowIndex].Row;
				// Rows whose TrialName differs from the selected one are marked deleted, and
				// WriteXml leaves deleted rows out. Every row sharing the selected name is still
				// exported.
				foreach(DataRow aRow in dataTable.Rows)
				{
					if (aRow["TrialName"].ToString() != row["TrialName"].ToString())
						aRow.Delete();
				}
				dataSet.Tables.Add(dataTable);

				// Proposes "<name>.xml" as the file name, so a trial named A would be offered as
				// A.xml.
				saveFileDialog.FileName = row["TrialName"].ToString()+".xml";
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					string fileName = saveFileDialog.FileName;
					// The check is case-sensitive: a name ending in ".XML" writes nothing and
					// shows no message.
					if (fileName.EndsWith(".xml"))
						dataSet.WriteXml(fileName);
				}
			}

			catch (Exception)
			{
				MessageBox.Show(this, "The export operation has failed, please try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void Lnk_Import_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				System.IO.Stream myStream;
				string fileName;
				string TrialName="";

				if(openFileDialog.ShowDialog() == DialogResult.OK)
				{
					// The stream only confirms the file can be opened; it is closed at once, and
					// XmlReader reopens the file by name.
					if((myStream = openFileDialog.OpenFile()) != null)
					{
						fileName = openFileDialog.FileName;
						myStream.Close();
						import = new DataSet();
						System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
						// A file containing a DOCTYPE throws while it is read and ends in the
						// import-failed message; with no resolver, no external resource is
						// fetched.
						settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
						settings.XmlResolver = null;
						using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(fileName, settings))
						{
							import.ReadXml(reader);
						}

						import.Tables[0].Rows[0]["Fecha"]= DateTime.Now.ToShortDateString();
						// Only the first row of the first table supplies the name, and the line
						// above has already replaced its date with today's short date. A file with
						// no tables or rows throws here and is reported as a failed import.
						TrialName = import.Tables[0].Rows[0]["TrialName"].ToString();
						TrialSimulatorDB instanciaBd = TrialSimulatorDB.obtenerInstancia();
						// A new name is saved straight away. An existing name is replaced only
						// after the user confirms: the stored trial is deleted first, then the
						// whole imported table is saved.
						if (!instanciaBd.existeTrial(TrialName))
						{
							instanciaBd.guardarTrialWT(TrialName,import.Tables[0]);
							refrescarDatos();
						}
						else
						{
							if (MessageBox.Show(this, "A Trial file with named "+TrialName+" already exist. Do you want to replace it?","Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
							{
								instanciaBd.borrarTrialWT(TrialName);
								instanciaBd.guardarTrialWT(TrialName,import.Tables[0]);
								refrescarDatos();
							}
						}
					}
				}
			}

			catch (Exception)
			{
				MessageBox.Show(this, "The import operation has failed, please try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void Dg_Trials_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Maps the displayed row through DefaultView. Any failure is swallowed and leaves
				// the box with its previous text, including an empty table where index 0 does not
				// exist.
				DataRow row = ((DataTable)Dg_Trials.DataSource).DefaultView[Dg_Trials.CurrentRowIndex].Row;
				richTextBox_Comments.Text = row["Comments"].ToString(); 
			}
				
			catch (Exception)
			{}
		}

		/// <summary>
		/// Mono's DataGridBoolColumn shows checked only a Boolean true, whatever TrueValue says, and
		/// paints the first row from its edit state: the G?Used boxes are drawn here from the value.
		/// </summary>
		private class ColumnaUsado : DataGridBoolColumn
		{
			protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
			{
				// Fills the whole cell first so earlier painting does not show around the box.
				g.FillRectangle(backBrush, bounds);
				// Centres a 13x13 box in the cell. For example, a 20-wide by 17-high cell places
				// it 3 pixels in, since (20-13)/2 is 3, and 2 pixels down, since (17-13)/2 is 2.
				Rectangle casilla = new Rectangle(bounds.X + (bounds.Width - 13) / 2, bounds.Y + (bounds.Height - 13) / 2, 13, 13);
				// Reads the bound value for rowNum through the column's PropertyDescriptor and
				// compares it with TrueValue; any other value, including null or DBNull, draws an
				// unchecked box.
				ControlPaint.DrawCheckBox(g, casilla, TrueValue.Equals(PropertyDescriptor.GetValue(source.List[rowNum])) ? ButtonState.Checked : ButtonState.Normal);
			}
		}
	}
}
