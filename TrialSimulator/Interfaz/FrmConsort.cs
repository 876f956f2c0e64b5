/*
 * Shows a CONSORT-style flow chart of a simulated trial with two arms. The constructor lays out
 * bordered panels whose labels hold template texts containing "...", then cargarTextos averages
 * the per-run counts in the "datos1" table and puts the numbers and arm names in place of those
 * placeholders. Separately, every Paint event runs dibujarLineas, which reads the panels'
 * positions and draws frames, connecting lines and rotated phase captions straight onto the form.
 * The drawing uses only the layout, never the study data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TrialSimulator.Dominio;

namespace TrialSimulator.Interfaz
{
    /// <summary>
    /// Each Panel is one box of the chart, and its Labels hold the box texts. The Location and Size
    /// values set in InitializeComponent are also the coordinates dibujarLineas uses, so moving a
    /// panel moves its frame and lines with it.
    /// </summary>
    public class FrmConsort : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel Pnl_a2;
        private System.Windows.Forms.Panel Pnl_b3;
        private System.Windows.Forms.Panel Pnl_c2;
        private System.Windows.Forms.Panel Pnl_d1;
        private System.Windows.Forms.Panel Pnl_d3;
        private System.Windows.Forms.Panel Pnl_e1;
        private System.Windows.Forms.Panel Pnl_e3;
        private System.Windows.Forms.Label Lbl_a2_1;
        private System.Windows.Forms.Label Lbl_b3_1;
        private System.Windows.Forms.Label Lbl_b3_2;
        private System.Windows.Forms.Label Lbl_b3_3;
        private System.Windows.Forms.Label Lbl_b3_4;
        private System.Windows.Forms.Label Lbl_c2_1;
        private System.Windows.Forms.Label Lbl_d1_1;
        private System.Windows.Forms.Label Lbl_d1_2;
        private System.Windows.Forms.Label Lbl_d1_3;
        private System.Windows.Forms.Label Lbl_d3_1;
        private System.Windows.Forms.Label Lbl_d3_2;
        private System.Windows.Forms.Label Lbl_d3_3;
        private System.Windows.Forms.Label Lbl_e1_1;
        private System.Windows.Forms.Label Lbl_e1_2;
        private System.Windows.Forms.Label Lbl_e3_1;
        private System.Windows.Forms.Label Lbl_e3_2;
        private System.Windows.Forms.Panel Pnl_f1;
        private System.Windows.Forms.Label Lbl_f1_1;
        private System.Windows.Forms.Panel Pnl_f3;
        private System.Windows.Forms.Label Lbl_f3_1;
        /// <summary>
        /// Nothing in this class assigns it, so Dispose checks it for null before disposing.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// With this constructor cargarTextos never runs, so every label keeps its "..."
        /// placeholder while the lines are still painted.
        /// </summary>
        public FrmConsort()
        {
            InitializeComponent();
        }

        /// <summary>
        /// est needs Modelo set; resultados needs a table named "datos1" whose columns match the
        /// model type.
        /// </summary>
        public FrmConsort(Estudio est, DataSet resultados)
        {
            InitializeComponent();
            // This must follow InitializeComponent, which creates the labels and sets the template
            // texts with "..." that cargarTextos fills in.
            cargarTextos(est, resultados);
        }

        /// <summary>
        /// Releases components only when disposing is true, then lets the base Form release the
        /// child controls.
        /// </summary>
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

        /// <summary>
        /// Builds the chart in a 430x471 client area with three columns of panels: a centre column
        /// at x=136, a left arm at x=36 and a right arm at x=236, plus the exclusion box at x=278.
        /// Layout is suspended while controls are added and resumed at the end. It also wires the
        /// Load and Paint handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.Lbl_a2_1 = new System.Windows.Forms.Label();
            this.Lbl_b3_1 = new System.Windows.Forms.Label();
            this.Lbl_c2_1 = new System.Windows.Forms.Label();
            this.Lbl_d1_1 = new System.Windows.Forms.Label();
            this.Lbl_d3_1 = new System.Windows.Forms.Label();
            this.Lbl_e1_1 = new System.Windows.Forms.Label();
            this.Lbl_e3_1 = new System.Windows.Forms.Label();
            this.Pnl_a2 = new System.Windows.Forms.Panel();
            this.Pnl_b3 = new System.Windows.Forms.Panel();
            this.Lbl_b3_2 = new System.Windows.Forms.Label();
            this.Lbl_b3_3 = new System.Windows.Forms.Label();
            this.Lbl_b3_4 = new System.Windows.Forms.Label();
            this.Pnl_c2 = new System.Windows.Forms.Panel();
            this.Pnl_d1 = new System.Windows.Forms.Panel();
            this.Lbl_d1_2 = new System.Windows.Forms.Label();
            this.Lbl_d1_3 = new System.Windows.Forms.Label();
            this.Pnl_e1 = new System.Windows.Forms.Panel();
            this.Lbl_e1_2 = new System.Windows.Forms.Label();
            this.Pnl_d3 = new System.Windows.Forms.Panel();
            this.Lbl_d3_2 = new System.Windows.Forms.Label();
            this.Lbl_d3_3 = new System.Windows.Forms.Label();
            this.Pnl_e3 = new System.Windows.Forms.Panel();
            this.Lbl_e3_2 = new System.Windows.Forms.Label();
            this.Pnl_f1 = new System.Windows.Forms.Panel();
            this.Lbl_f1_1 = new System.Windows.Forms.Label();
            this.Pnl_f3 = new System.Windows.Forms.Panel();
            this.Lbl_f3_1 = new System.Windows.Forms.Label();
            this.Pnl_a2.SuspendLayout();
            this.Pnl_b3.SuspendLayout();
            this.Pnl_c2.SuspendLayout();
            this.Pnl_d1.SuspendLayout();
            this.Pnl_e1.SuspendLayout();
            this.Pnl_d3.SuspendLayout();
            this.Pnl_e3.SuspendLayout();
            this.Pnl_f1.SuspendLayout();
            this.Pnl_f3.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_a2_1
            // 
            this.Lbl_a2_1.Location = new System.Drawing.Point(5, 2);
            this.Lbl_a2_1.Name = "Lbl_a2_1";
            this.Lbl_a2_1.Size = new System.Drawing.Size(123, 30);
            this.Lbl_a2_1.TabIndex = 0;
            this.Lbl_a2_1.Text = "Assessed for eligibility (n=...)";
            // 
            // Lbl_b3_1
            // 
            this.Lbl_b3_1.Location = new System.Drawing.Point(4, 5);
            this.Lbl_b3_1.Name = "Lbl_b3_1";
            this.Lbl_b3_1.Size = new System.Drawing.Size(125, 15);
            this.Lbl_b3_1.TabIndex = 0;
            this.Lbl_b3_1.Text = "Excluded (n=...)";
            // 
            // Lbl_c2_1
            // 
            this.Lbl_c2_1.Location = new System.Drawing.Point(5, 2);
            this.Lbl_c2_1.Name = "Lbl_c2_1";
            this.Lbl_c2_1.Size = new System.Drawing.Size(121, 21);
            this.Lbl_c2_1.TabIndex = 0;
            this.Lbl_c2_1.Text = "Randomised (n=...)";
            // 
            // Lbl_d1_1
            // 
            this.Lbl_d1_1.Location = new System.Drawing.Point(0, 4);
            this.Lbl_d1_1.Name = "Lbl_d1_1";
            this.Lbl_d1_1.Size = new System.Drawing.Size(125, 14);
            this.Lbl_d1_1.TabIndex = 0;
            this.Lbl_d1_1.Text = "Allocated to ...";
            // 
            // Lbl_d3_1
            // 
            this.Lbl_d3_1.Location = new System.Drawing.Point(0, 4);
            this.Lbl_d3_1.Name = "Lbl_d3_1";
            this.Lbl_d3_1.Size = new System.Drawing.Size(125, 14);
            this.Lbl_d3_1.TabIndex = 0;
            this.Lbl_d3_1.Text = "Allocated to ...";
            // 
            // Lbl_e1_1
            // 
            this.Lbl_e1_1.Location = new System.Drawing.Point(0, 4);
            this.Lbl_e1_1.Name = "Lbl_e1_1";
            this.Lbl_e1_1.Size = new System.Drawing.Size(135, 17);
            this.Lbl_e1_1.TabIndex = 0;
            this.Lbl_e1_1.Text = "Lost to follow up (n=...)";
            // 
            // Lbl_e3_1
            // 
            this.Lbl_e3_1.Location = new System.Drawing.Point(0, 4);
            this.Lbl_e3_1.Name = "Lbl_e3_1";
            this.Lbl_e3_1.Size = new System.Drawing.Size(135, 17);
            this.Lbl_e3_1.TabIndex = 0;
            this.Lbl_e3_1.Text = "Lost to follow up (n=...)";
            // 
            // Pnl_a2
            // 
            this.Pnl_a2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_a2.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.Lbl_a2_1});
            this.Pnl_a2.Location = new System.Drawing.Point(136, 8);
            this.Pnl_a2.Name = "Pnl_a2";
            this.Pnl_a2.Size = new System.Drawing.Size(138, 34);
            this.Pnl_a2.TabIndex = 1;
            // 
            // Pnl_b3
            // 
            this.Pnl_b3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_b3.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.Lbl_b3_1,
                                                                                 this.Lbl_b3_2,
                                                                                 this.Lbl_b3_3,
                                                                                 this.Lbl_b3_4});
            this.Pnl_b3.Location = new System.Drawing.Point(278, 47);
            this.Pnl_b3.Name = "Pnl_b3";
            this.Pnl_b3.Size = new System.Drawing.Size(144, 119);
            this.Pnl_b3.TabIndex = 1;
            // 
            // Lbl_b3_2
            // 
            this.Lbl_b3_2.Location = new System.Drawing.Point(17, 24);
            this.Lbl_b3_2.Name = "Lbl_b3_2";
            this.Lbl_b3_2.Size = new System.Drawing.Size(110, 41);
            this.Lbl_b3_2.TabIndex = 0;
            this.Lbl_b3_2.Text = "Not meeting inclusion criteria (n=...)";
            // 
            // Lbl_b3_3
            // 
            this.Lbl_b3_3.Location = new System.Drawing.Point(17, 67);
            this.Lbl_b3_3.Name = "Lbl_b3_3";
            this.Lbl_b3_3.Size = new System.Drawing.Size(110, 29);
            this.Lbl_b3_3.TabIndex = 0;
            this.Lbl_b3_3.Text = "Refused to participate (n=...)";
            // 
            // Lbl_b3_4
            // 
            this.Lbl_b3_4.Location = new System.Drawing.Point(17, 100);
            this.Lbl_b3_4.Name = "Lbl_b3_4";
            this.Lbl_b3_4.Size = new System.Drawing.Size(110, 13);
            this.Lbl_b3_4.TabIndex = 0;
            this.Lbl_b3_4.Text = "Other reasons (n=...)";
            // 
            // Pnl_c2
            // 
            this.Pnl_c2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_c2.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.Lbl_c2_1});
            this.Pnl_c2.Location = new System.Drawing.Point(136, 172);
            this.Pnl_c2.Name = "Pnl_c2";
            this.Pnl_c2.Size = new System.Drawing.Size(138, 19);
            this.Pnl_c2.TabIndex = 1;
            // 
            // Pnl_d1
            // 
            this.Pnl_d1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_d1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.Lbl_d1_1,
                                                                                 this.Lbl_d1_2,
                                                                                 this.Lbl_d1_3});
            this.Pnl_d1.Location = new System.Drawing.Point(36, 230);
            this.Pnl_d1.Name = "Pnl_d1";
            this.Pnl_d1.Size = new System.Drawing.Size(138, 73);
            this.Pnl_d1.TabIndex = 1;
            // 
            // Lbl_d1_2
            // 
            this.Lbl_d1_2.Location = new System.Drawing.Point(5, 19);
            this.Lbl_d1_2.Name = "Lbl_d1_2";
            this.Lbl_d1_2.Size = new System.Drawing.Size(125, 14);
            this.Lbl_d1_2.TabIndex = 0;
            this.Lbl_d1_2.Text = "(n=...)";
            // 
            // Lbl_d1_3
            // 
            this.Lbl_d1_3.Location = new System.Drawing.Point(10, 40);
            this.Lbl_d1_3.Name = "Lbl_d1_3";
            this.Lbl_d1_3.Size = new System.Drawing.Size(123, 30);
            this.Lbl_d1_3.TabIndex = 0;
            this.Lbl_d1_3.Text = "Received allocated intervention (n=...)";
            // 
            // Pnl_e1
            // 
            this.Pnl_e1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_e1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.Lbl_e1_1,
                                                                                 this.Lbl_e1_2});
            this.Pnl_e1.Location = new System.Drawing.Point(36, 338);
            this.Pnl_e1.Name = "Pnl_e1";
            this.Pnl_e1.Size = new System.Drawing.Size(138, 41);
            this.Pnl_e1.TabIndex = 1;
            // 
            // Lbl_e1_2
            // 
            this.Lbl_e1_2.Location = new System.Drawing.Point(5, 19);
            this.Lbl_e1_2.Name = "Lbl_e1_2";
            this.Lbl_e1_2.Size = new System.Drawing.Size(125, 14);
            this.Lbl_e1_2.TabIndex = 0;
            this.Lbl_e1_2.Text = "(give reasons)";
            // 
            // Pnl_d3
            // 
            this.Pnl_d3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_d3.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.Lbl_d3_1,
                                                                                 this.Lbl_d3_2,
                                                                                 this.Lbl_d3_3});
            this.Pnl_d3.Location = new System.Drawing.Point(236, 230);
            this.Pnl_d3.Name = "Pnl_d3";
            this.Pnl_d3.Size = new System.Drawing.Size(138, 73);
            this.Pnl_d3.TabIndex = 1;
            // 
            // Lbl_d3_2
            // 
            this.Lbl_d3_2.Location = new System.Drawing.Point(5, 19);
            this.Lbl_d3_2.Name = "Lbl_d3_2";
            this.Lbl_d3_2.Size = new System.Drawing.Size(125, 14);
            this.Lbl_d3_2.TabIndex = 0;
            this.Lbl_d3_2.Text = "(n=...)";
            // 
            // Lbl_d3_3
            // 
            this.Lbl_d3_3.Location = new System.Drawing.Point(14, 40);
            this.Lbl_d3_3.Name = "Lbl_d3_3";
            this.Lbl_d3_3.Size = new System.Drawing.Size(116, 30);
            this.Lbl_d3_3.TabIndex = 0;
            this.Lbl_d3_3.Text = "Received allocated intervention (n=...)";
            // 
            // Pnl_e3
            // 
            this.Pnl_e3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_e3.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.Lbl_e3_1,
                                                                                 this.Lbl_e3_2});
            this.Pnl_e3.Location = new System.Drawing.Point(236, 338);
            this.Pnl_e3.Name = "Pnl_e3";
            this.Pnl_e3.Size = new System.Drawing.Size(138, 41);
            this.Pnl_e3.TabIndex = 1;
            // 
            // Lbl_e3_2
            // 
            this.Lbl_e3_2.Location = new System.Drawing.Point(5, 19);
            this.Lbl_e3_2.Name = "Lbl_e3_2";
            this.Lbl_e3_2.Size = new System.Drawing.Size(125, 14);
            this.Lbl_e3_2.TabIndex = 0;
            this.Lbl_e3_2.Text = "(give reasons)";
            // 
            // Pnl_f1
            // 
            this.Pnl_f1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_f1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.Lbl_f1_1});
            this.Pnl_f1.Location = new System.Drawing.Point(36, 414);
            this.Pnl_f1.Name = "Pnl_f1";
            this.Pnl_f1.Size = new System.Drawing.Size(138, 41);
            this.Pnl_f1.TabIndex = 1;
            // 
            // Lbl_f1_1
            // 
            this.Lbl_f1_1.Location = new System.Drawing.Point(0, 4);
            this.Lbl_f1_1.Name = "Lbl_f1_1";
            this.Lbl_f1_1.Size = new System.Drawing.Size(119, 17);
            this.Lbl_f1_1.TabIndex = 0;
            this.Lbl_f1_1.Text = "Analysed (n=...)";
            // 
            // Pnl_f3
            // 
            this.Pnl_f3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_f3.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.Lbl_f3_1});
            this.Pnl_f3.Location = new System.Drawing.Point(236, 414);
            this.Pnl_f3.Name = "Pnl_f3";
            this.Pnl_f3.Size = new System.Drawing.Size(138, 41);
            this.Pnl_f3.TabIndex = 1;
            // 
            // Lbl_f3_1
            // 
            this.Lbl_f3_1.Location = new System.Drawing.Point(0, 4);
            this.Lbl_f3_1.Name = "Lbl_f3_1";
            this.Lbl_f3_1.Size = new System.Drawing.Size(119, 17);
            this.Lbl_f3_1.TabIndex = 0;
            this.Lbl_f3_1.Text = "Analysed (n=...)";
            // 
            // FrmConsort
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(430, 471);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.Pnl_a2,
                                                                          this.Pnl_b3,
                                                                          this.Pnl_c2,
                                                                          this.Pnl_d1,
                                                                          this.Pnl_e1,
                                                                          this.Pnl_d3,
                                                                          this.Pnl_e3,
                                                                          this.Pnl_f1,
                                                                          this.Pnl_f3});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Location = new System.Drawing.Point(88, 208);
            this.Name = "FrmConsort";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Consort figure";
            this.Load += new System.EventHandler(this.FrmConsort_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmConsort_Paint);
            this.Pnl_a2.ResumeLayout(false);
            this.Pnl_b3.ResumeLayout(false);
            this.Pnl_c2.ResumeLayout(false);
            this.Pnl_d1.ResumeLayout(false);
            this.Pnl_e1.ResumeLayout(false);
            this.Pnl_d3.ResumeLayout(false);
            this.Pnl_e3.ResumeLayout(false);
            this.Pnl_f1.ResumeLayout(false);
            this.Pnl_f3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Allocates its pen, font, brush and Graphics on each call and disposes them at the end,
        /// so repeated Paint events do not pile up GDI objects.
        /// </summary>
        private void dibujarLineas()
        {
            // This draws on the form surface every time Paint fires. The 2-pixel pen straddles
            // each panel's bounds, so part of every rectangle falls outside its panel.
            Graphics grafico = this.CreateGraphics();
            Pen linea = new Pen(Color.Black, 2);
            Point puntoInicio, puntoFin;
            Font lblFont = new Font("Arial", 10);
            SolidBrush brushText = new SolidBrush(Color.Black);

            // The panels are direct children of the form, so their Left/Top are already form
            // client coordinates for these rectangles.
            grafico.DrawRectangle(linea, Pnl_a2.Left, Pnl_a2.Top, Pnl_a2.Width, Pnl_a2.Height);
            grafico.DrawRectangle(linea, Pnl_b3.Left, Pnl_b3.Top, Pnl_b3.Width, Pnl_b3.Height);
            grafico.DrawRectangle(linea, Pnl_c2.Left, Pnl_c2.Top, Pnl_c2.Width, Pnl_c2.Height);
            grafico.DrawRectangle(linea, Pnl_d1.Left, Pnl_d1.Top, Pnl_d1.Width, Pnl_d1.Height);
            grafico.DrawRectangle(linea, Pnl_d3.Left, Pnl_d3.Top, Pnl_d3.Width, Pnl_d3.Height);
            grafico.DrawRectangle(linea, Pnl_e1.Left, Pnl_e1.Top, Pnl_e1.Width, Pnl_e1.Height);
            grafico.DrawRectangle(linea, Pnl_e3.Left, Pnl_e3.Top, Pnl_e3.Width, Pnl_e3.Height);
            grafico.DrawRectangle(linea, Pnl_f1.Left, Pnl_f1.Top, Pnl_f1.Width, Pnl_f1.Height);
            grafico.DrawRectangle(linea, Pnl_f3.Left, Pnl_f3.Top, Pnl_f3.Width, Pnl_f3.Height);

            // Both panels sit at Left 136 with Width 138, so this is a vertical line at x=205 from
            // y=42 (8+34) down to y=172.
            puntoInicio = new Point(Pnl_a2.Left + (Pnl_a2.Width / 2), Pnl_a2.Top + Pnl_a2.Height);
            puntoFin = new Point(Pnl_c2.Left + (Pnl_c2.Width / 2), Pnl_c2.Top);
            grafico.DrawLine(linea, puntoInicio, puntoFin);

            // This is a horizontal branch at the vertical middle of Pnl_b3. It starts on the
            // centre column of Pnl_a2, so it meets the Pnl_a2-to-Pnl_c2 line.
            puntoInicio = new Point(Pnl_a2.Left + (Pnl_a2.Width / 2), Pnl_b3.Top + (Pnl_b3.Height / 2));
            puntoFin = new Point(Pnl_b3.Left, Pnl_b3.Top + (Pnl_b3.Height / 2));
            grafico.DrawLine(linea, puntoInicio, puntoFin);

            // The two arm lines start at the bottom corners of Pnl_c2 and run diagonally to the
            // top centre of each allocation box.
            puntoInicio = new Point(Pnl_c2.Left, Pnl_c2.Top + Pnl_c2.Height);
            // With Pnl_c2 at Left 136 and Pnl_d1 centred at x=105, the left arm line runs from
            // (136,191) to (105,230).
            puntoFin = new Point(Pnl_d1.Left + (Pnl_d1.Width / 2), Pnl_d1.Top);
            grafico.DrawLine(linea, puntoInicio, puntoFin);

            puntoInicio = new Point(Pnl_c2.Left + Pnl_c2.Width, Pnl_c2.Top + Pnl_c2.Height);
            puntoFin = new Point(Pnl_d3.Left + (Pnl_d3.Width / 2), Pnl_d3.Top);
            grafico.DrawLine(linea, puntoInicio, puntoFin);

            // A vertical line at x=105 from Pnl_d1's bottom (303) to Pnl_e1's top (338); the right
            // arm repeats this at x=305.
            puntoInicio = new Point(Pnl_d1.Left + (Pnl_d1.Width / 2), Pnl_d1.Top + Pnl_d1.Height);
            puntoFin = new Point(Pnl_e1.Left + (Pnl_e1.Width / 2), Pnl_e1.Top);
            grafico.DrawLine(linea, puntoInicio, puntoFin);

            puntoInicio = new Point(Pnl_d3.Left + (Pnl_d3.Width / 2), Pnl_d3.Top + Pnl_d3.Height);
            puntoFin = new Point(Pnl_e3.Left + (Pnl_e3.Width / 2), Pnl_e3.Top);
            grafico.DrawLine(linea, puntoInicio, puntoFin);

            // Same pattern one row lower, joining follow-up to analysis at y 379 to 414.
            puntoInicio = new Point(Pnl_e1.Left + (Pnl_e1.Width / 2), Pnl_e1.Top + Pnl_e1.Height);
            puntoFin = new Point(Pnl_f1.Left + (Pnl_f1.Width / 2), Pnl_f1.Top);
            grafico.DrawLine(linea, puntoInicio, puntoFin);

            puntoInicio = new Point(Pnl_e3.Left + (Pnl_e3.Width / 2), Pnl_e3.Top + Pnl_e3.Height);
            puntoFin = new Point(Pnl_f3.Left + (Pnl_f3.Width / 2), Pnl_f3.Top);
            grafico.DrawLine(linea, puntoInicio, puntoFin);

            // After rotating by -90 degrees, drawing x runs along negative screen y, so each
            // caption's x is the negated vertical centre of its row minus half the text width.
            // Example: Pnl_b3 has Top 47 and Height 119, so the centre is 106 and "Enrollment"
            // starts at -106 - width/2. The y of 10 puts the captions in the left margin, beside
            // the boxes.
            grafico.RotateTransform(-90);
            grafico.DrawString("Enrollment", lblFont, brushText, -(Pnl_b3.Top + (Pnl_b3.Height / 2)) - (grafico.MeasureString("Enrollment", lblFont).Width / 2), 10);
            grafico.DrawString("Allocation", lblFont, brushText, -(Pnl_d1.Top + (Pnl_d1.Height / 2)) - (grafico.MeasureString("Allocation", lblFont).Width / 2), 10);
            grafico.DrawString("Follow up", lblFont, brushText, -(Pnl_e1.Top + (Pnl_e1.Height / 2)) - (grafico.MeasureString("Follow up", lblFont).Width / 2), 10);
            grafico.DrawString("Analysis", lblFont, brushText, -(Pnl_f1.Top + (Pnl_f1.Height / 2)) - (grafico.MeasureString("Analysis", lblFont).Width / 2), 10);
            // The rotation is not reset; it is discarded together with the Graphics object.
            linea.Dispose();
            lblFont.Dispose();
            brushText.Dispose();
            grafico.Dispose();

        }

        /// <summary>
        /// Fills the placeholders from averaged simulation counts. It supports two model layouts,
        /// chosen by TipoModelo, and both write the same set of sums.
        /// </summary>
        private void cargarTextos(Estudio est, DataSet resultados)
        {
            string grupo1 = "", grupo2="";
            double randomizados = 0;
            double anadridos1 = 0, anadridos2 = 0;
            double dropout1 = 0, dropout2 = 0;
            double np1 = 0, np2 = 0;
            double n1 = 0, n2 = 0;
            double nc1 = 0, nc2 = 0;
            double ncp1 = 0, ncp2 = 0;
            double n_nc1 = 0, n_nc2 = 0;

            // If "datos1" is absent, the DataSet indexer returns null and the dt.Rows access below
            // throws NullReferenceException.
            string tipo = est.Modelo.TipoModelo;
            DataTable dt = resultados.Tables["datos1"];
            // Kept as double so the averages below use floating-point division, not integer
            // division.
            double cont = dt.Rows.Count;

            // A TipoModelo other than "Logistico" or "Taylor" leaves all sums at 0 and both arm
            // names empty.
            if (tipo == "Logistico")
            {
                // The model needs at least two treatment groups; the first two become the two arms
                // of the chart.
                grupo1 = ((GrupoTratamiento)est.Grupos[0]).Nombre;
                grupo2 = ((GrupoTratamiento)est.Grupos[1]).Nombre;

                // For an arm named "A" this reads the columns "n_A", "n_p_A" and "n_c_A".
                foreach (DataRow dr in dt.Rows)
                {
                    // Each cell must parse as an Int32, as its int column. A non-numeric value
                    // throws a FormatException and stops the form from building.
                    n1 += Int32.Parse(dr["n_" + grupo1].ToString());
                    np1 += Int32.Parse(dr["n_p_" + grupo1].ToString());
                    nc1 += Int32.Parse(dr["n_c_" + grupo1].ToString());
                    // This model has no n_nc columns, so ncp stays 0. n_nc1 and n_nc2 also stay 0,
                    // which makes anadridos equal to n.
                    ncp1 += 0;
                    n2 += Int32.Parse(dr["n_" + grupo2].ToString());
                    np2 += Int32.Parse(dr["n_p_" + grupo2].ToString());
                    nc2 += Int32.Parse(dr["n_c_" + grupo2].ToString());
                    ncp2 += 0;
                }
            }

            if (tipo == "Taylor")
            {
                grupo1 = "Trat_0";
                grupo2 = "Trat_1";
                // The int counter compares against the double cont, which is fine for whole row
                // counts.
                for (int iRow = 0; iRow < cont; iRow++)
                {
                    // The counts from every Taylor group add into the same two arm totals. So each
                    // row contributes one value per group and arm.
                    for (int iGrp = 0; iGrp < est.Modelo.Grupos.Count; iGrp++)
                    {
                        DataRow dr = dt.Rows[iRow];
                        // For a Taylor group named "G" and arm "Trat_0", the columns read are
                        // "n_G_Trat_0", "n_p_G_Trat_0", "n_c_G_Trat_0", "n_nc_G_Trat_0" and
                        // "n_cnc_G_Trat_0". The n_nc columns feed ncp and the n_cnc columns feed
                        // n_nc.
                        String grupo = ((GrupoTratamientoTaylor)est.Modelo.Grupos[iGrp]).Nombre;
                        n1 += Int32.Parse(dr["n_" + grupo + "_" + grupo1].ToString());
                        np1 += Int32.Parse(dr["n_p_" + grupo + "_" + grupo1].ToString());
                        nc1 += Int32.Parse(dr["n_c_" + grupo + "_" + grupo1].ToString());
                        ncp1 += Int32.Parse(dr["n_nc_" + grupo + "_" + grupo1].ToString());
                        n_nc1 += Int32.Parse(dr["n_cnc_" + grupo + "_" + grupo1].ToString());
                        n2 += Int32.Parse(dr["n_" + grupo + "_" + grupo2].ToString());
                        np2 += Int32.Parse(dr["n_p_" + grupo + "_" + grupo2].ToString());
                        nc2 += Int32.Parse(dr["n_c_" + grupo + "_" + grupo2].ToString());
                        ncp2 += Int32.Parse(dr["n_nc_" + grupo + "_" + grupo2].ToString());
                        n_nc2 += Int32.Parse(dr["n_cnc_" + grupo + "_" + grupo2].ToString());
                    }
                }
                // The arm names shown on the chart are swapped in only after the loop. Inside the
                // loop, grupo1 and grupo2 must stay "Trat_0" and "Trat_1" because they are column
                // suffixes.
                grupo1 = ((SubgrupoTratamientoTaylor)((GrupoTratamientoTaylor)est.Modelo.Grupos[0]).Subgrupos[0]).Nombre;
                grupo2 = ((SubgrupoTratamientoTaylor)((GrupoTratamientoTaylor)est.Modelo.Grupos[0]).Subgrupos[1]).Nombre;
            }
            // Each row of "datos1" is one simulation run, so the sums become averages per run.
            // With no rows, cont is 0 and every double division gives NaN, which then shows in the
            // labels.
            n1 = n1 / cont;
            n2 = n2 / cont;
            // The total randomised is summed from the unrounded averages and is never rounded, so
            // it can show decimals. Example: 50.4 + 49.3 shows as "99.7".
            randomizados = n1 + n2;
            np1 = np1 / cont;
            np2 = np2 / cont;
            nc1 = nc1 / cont;
            nc2 = nc2 / cont;
            ncp1 = ncp1 / cont;
            ncp2 = ncp2 / cont;
            n_nc1 = n_nc1 / cont;
            n_nc2 = n_nc2 / cont;

            // These differences are taken before rounding, so each is rounded only once. Example:
            // n1 = 50.4 and n_nc1 = 3.6 give 46.8, shown as 47. Rounding each term first would
            // give 50 - 4 = 46.
            anadridos1 = n1 - n_nc1;
            anadridos2 = n2 - n_nc2;
            // The dropout is the average count minus the average of the n_p counts for the same
            // arm.
            dropout1 = n1 - np1;
            dropout2 = n2 - np2;

            // Math.Round with no mode uses banker's rounding, so 2.5 becomes 2 and 3.5 becomes 4.
            n1 = Math.Round(n1, 0);
            n2 = Math.Round(n2, 0);
            np1 = Math.Round(np1, 0);
            np2 = Math.Round(np2, 0);
            nc1 = Math.Round(nc1, 0);
            nc2 = Math.Round(nc2, 0);
            ncp1 = Math.Round(ncp1, 0);
            ncp2 = Math.Round(ncp2, 0);
            anadridos1 = Math.Round(anadridos1, 0);
            anadridos2 = Math.Round(anadridos2, 0);
            dropout1 = Math.Round(dropout1, 0);
            dropout2 = Math.Round(dropout2, 0);

            // The replacement text equals the placeholder, so these labels keep showing "...".
            Lbl_a2_1.Text = Lbl_a2_1.Text.Replace("...", "...");

            Lbl_b3_1.Text = Lbl_b3_1.Text.Replace("...", "...");
            Lbl_b3_2.Text = Lbl_b3_2.Text.Replace("...", "...");
            Lbl_b3_3.Text = Lbl_b3_3.Text.Replace("...", "...");
            Lbl_b3_4.Text = Lbl_b3_4.Text.Replace("...", "...");

            // Because the labels are built by Replace on the designer text, cargarTextos works
            // only once per instance. A second call finds no "..." left to replace.
            Lbl_c2_1.Text = Lbl_c2_1.Text.Replace("...", (randomizados.ToString()));
            
            Lbl_d1_1.Text = Lbl_d1_1.Text.Replace("...", grupo1);
            // The double-to-string conversion follows the current culture, and a NaN from an empty
            // table appears as the culture's NaN symbol.
            Lbl_d1_2.Text = Lbl_d1_2.Text.Replace("...", n1.ToString());
            Lbl_d1_3.Text = Lbl_d1_3.Text.Replace("...", anadridos1.ToString());

            Lbl_d3_1.Text = Lbl_d3_1.Text.Replace("...", grupo2);
            Lbl_d3_2.Text = Lbl_d3_2.Text.Replace("...", n2.ToString());
            Lbl_d3_3.Text = Lbl_d3_3.Text.Replace("...", anadridos2.ToString());

            // The "Lost to follow up" boxes receive the averaged n_p counts, and the "Analysed"
            // boxes below receive dropout.
            Lbl_e1_1.Text = Lbl_e1_1.Text.Replace("...", np1.ToString());
            Lbl_e3_1.Text = Lbl_e3_1.Text.Replace("...", np2.ToString());

            Lbl_f1_1.Text = Lbl_f1_1.Text.Replace("...", dropout1.ToString());
            Lbl_f3_1.Text = Lbl_f3_1.Text.Replace("...", dropout2.ToString());
        }

        /// <summary>
        /// Redrawing on every Paint keeps the lines and captions visible after the window has been
        /// covered, moved or restored.
        /// </summary>
        private void FrmConsort_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            dibujarLineas();
        }

        /// <summary>
        /// Wired to Load in InitializeComponent but empty. The texts are already set by the
        /// constructor before the form loads.
        /// </summary>
        private void FrmConsort_Load(object sender, EventArgs e)
        {

        }

    }
}
