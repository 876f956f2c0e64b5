/*
 * Shows a borderless white about window at a fixed screen position: a bold red heading sits above
 * a read-only rich text box that holds fixed description text and scrolls vertically when it
 * overflows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TrialSimulator.Interfaz
{
	/// <summary>
	/// Display package's description
	/// </summary>
    public class FrmAboutUs : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label Lbl_desc;
        private System.Windows.Forms.RichTextBox richTextBox1;
        /// <summary>
        /// Nothing is ever added to this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FrmAboutUs()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // The base call runs whether or not components is null, so the form's own controls are
            // still released.
            base.Dispose( disposing );
        }

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.Lbl_desc = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // Lbl_desc
            // 
            this.Lbl_desc.AutoSize = true;
            this.Lbl_desc.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Lbl_desc.ForeColor = System.Drawing.Color.Firebrick;
            this.Lbl_desc.Location = new System.Drawing.Point(56, 24);
            this.Lbl_desc.Name = "Lbl_desc";
            this.Lbl_desc.Size = new System.Drawing.Size(201, 19);
            this.Lbl_desc.TabIndex = 19;
            this.Lbl_desc.Text = "About Trial Simulator 1.0";
            // 
            // richTextBox1
            // 
            this.richTextBox1.AutoWordSelection = true;
            this.richTextBox1.Location = new System.Drawing.Point(56, 64);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBox1.Size = new System.Drawing.Size(464, 320);
            this.richTextBox1.TabIndex = 20;
            this.richTextBox1.Text = "Trial Simulator 1.0 version  for Windows\nThe latest version of the simulator con be downloaded from www.downloads.example\nThis software was developed by the Northwind Colaboration\n (www.northwind.example) and the Southern Health Institute\n(www.southern-health.example) \n\nDeveloper Team\nJohn Doe (john.doe@mail.example)\nJane Roe (jane.roe@mail.example)\nAlex Poe (alex.poe@mail.example)\nSam Moe\n\nThis product runs under Windows 98/Me/NT/2000/XP operating systems \nand requires .NET Framework 1.0\n\nAcknowledgements: This simulator was inspired on a trial simulator developed by \nD.W. Taylor, E.G. Bosch and D. Sacket in 1990. ( D.W. Taylor, E.G. Bosch. CTS:\na clinical Trials Simulator, Statistics in Medicine, 9:787-801, 1990)";
            this.richTextBox1.ZoomFactor = 1.099893F;
            // 
            // FrmAboutUs
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(672, 440);
            this.ControlBox = false;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.richTextBox1,
																		  this.Lbl_desc});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(88, 208);
            this.Name = "FrmAboutUs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Frm_blanco";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
