/*
 * Builds a borderless gold header strip, 792 by 22 pixels, with a black 16-pixel band docked at
 * its top that carries a white title label docked to the right.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TrialSimulator.Interfaz
{
	/// <summary>
	/// Frame superior de todos los formularios de la aplicación
	/// </summary>
    public class FrmCabezal : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel Pnl_superior;
        private System.Windows.Forms.Panel Pnl_linea_negra_superior;
        private System.Windows.Forms.Label Lbl_trial;
        /// <summary>
        /// Nothing is ever added to this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        public FrmCabezal()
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

        /// <summary>
        /// The band's 10-pixel right padding offsets the 288-pixel label, so it starts at x = 792 -
        /// 10 - 288 = 494.
        /// </summary>
        private void InitializeComponent()
        {
            this.Pnl_superior = new System.Windows.Forms.Panel();
            this.Pnl_linea_negra_superior = new System.Windows.Forms.Panel();
            this.Lbl_trial = new System.Windows.Forms.Label();
            this.Pnl_superior.SuspendLayout();
            this.Pnl_linea_negra_superior.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pnl_superior
            // 
            this.Pnl_superior.BackColor = System.Drawing.Color.Gold;
            this.Pnl_superior.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.Pnl_linea_negra_superior});
            this.Pnl_superior.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pnl_superior.Name = "Pnl_superior";
            this.Pnl_superior.Size = new System.Drawing.Size(792, 22);
            this.Pnl_superior.TabIndex = 2;
            // 
            // Pnl_linea_negra_superior
            // 
            this.Pnl_linea_negra_superior.BackColor = System.Drawing.Color.Black;
            this.Pnl_linea_negra_superior.Controls.AddRange(new System.Windows.Forms.Control[] {
																								   this.Lbl_trial});
            this.Pnl_linea_negra_superior.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pnl_linea_negra_superior.DockPadding.Right = 10;
            this.Pnl_linea_negra_superior.Name = "Pnl_linea_negra_superior";
            this.Pnl_linea_negra_superior.Size = new System.Drawing.Size(792, 16);
            this.Pnl_linea_negra_superior.TabIndex = 0;
            // 
            // Lbl_trial
            // 
            this.Lbl_trial.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_trial.Dock = System.Windows.Forms.DockStyle.Right;
            this.Lbl_trial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Lbl_trial.ForeColor = System.Drawing.Color.White;
            this.Lbl_trial.Location = new System.Drawing.Point(494, 0);
            this.Lbl_trial.Name = "Lbl_trial";
            this.Lbl_trial.Size = new System.Drawing.Size(288, 16);
            this.Lbl_trial.TabIndex = 3;
            this.Lbl_trial.Text = "Trial Simulator v1.0";
            this.Lbl_trial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmCabezal
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Gold;
            this.ClientSize = new System.Drawing.Size(792, 22);
            this.ControlBox = false;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.Pnl_superior});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmCabezal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Pnl_superior.ResumeLayout(false);
            this.Pnl_linea_negra_superior.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
