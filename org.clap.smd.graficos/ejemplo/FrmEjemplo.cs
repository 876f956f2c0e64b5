using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using org.clap.smd.graficos.botones;
using org.clap.smd.graficos.controles;

namespace org.clap.smd.graficos.ejemplo
{
	/// <summary>
	/// Ejemplo de los controles de la libreria: la etiqueta muestra lo que hace cada uno
	/// </summary>
	public class FrmEjemplo : System.Windows.Forms.Form
	{
		private org.clap.smd.graficos.botones.BotonEstiloWeb Btn_web;
		private org.clap.smd.graficos.controles.BotonMejorado Btn_mejorado;
		private org.clap.smd.graficos.controles.GroupBoxMejorado Gbx_opciones;
		private System.Windows.Forms.RadioButton Op_1;
		private System.Windows.Forms.RadioButton Op_2;
		private System.Windows.Forms.RadioButton Op_3;
		private org.clap.smd.graficos.controles.TextBoxMejorado Txt_numero;
		private System.Windows.Forms.Label Lbl_resultado;
		private System.ComponentModel.Container components = null;

		public FrmEjemplo()
		{
			InitializeComponent();
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new FrmEjemplo());
		}

		protected override void Dispose(bool disposing)
		{
			// The components are released only on an explicit Dispose, but the base form is always
			// released.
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
			this.Btn_web = new org.clap.smd.graficos.botones.BotonEstiloWeb();
			this.Btn_mejorado = new org.clap.smd.graficos.controles.BotonMejorado();
			this.Gbx_opciones = new org.clap.smd.graficos.controles.GroupBoxMejorado();
			this.Op_1 = new System.Windows.Forms.RadioButton();
			this.Op_2 = new System.Windows.Forms.RadioButton();
			this.Op_3 = new System.Windows.Forms.RadioButton();
			this.Txt_numero = new org.clap.smd.graficos.controles.TextBoxMejorado();
			this.Lbl_resultado = new System.Windows.Forms.Label();
			this.Gbx_opciones.SuspendLayout();
			this.SuspendLayout();
			// 
			// Btn_web
			// 
			this.Btn_web.ColorActivo = System.Drawing.Color.Gold;
			this.Btn_web.ColorFondo = System.Drawing.Color.LemonChiffon;
			this.Btn_web.ColorSobre = System.Drawing.Color.Khaki;
			this.Btn_web.Location = new System.Drawing.Point(16, 16);
			this.Btn_web.Name = "Btn_web";
			this.Btn_web.Size = new System.Drawing.Size(128, 40);
			this.Btn_web.TabIndex = 0;
			this.Btn_web.Texto = "Boton web";
			this.Btn_web.Click += new System.EventHandler(this.Btn_web_Click);
			// 
			// Btn_mejorado
			// 
			this.Btn_mejorado.Location = new System.Drawing.Point(160, 24);
			this.Btn_mejorado.Name = "Btn_mejorado";
			this.Btn_mejorado.Size = new System.Drawing.Size(128, 24);
			this.Btn_mejorado.TabIndex = 1;
			this.Btn_mejorado.Text = "Verificar";
			this.Btn_mejorado.Click += new System.EventHandler(this.Btn_mejorado_Click);
			// 
			// Gbx_opciones
			// 
			this.Gbx_opciones.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.Op_1,
																					   this.Op_2,
																					   this.Op_3});
			this.Gbx_opciones.Location = new System.Drawing.Point(16, 72);
			this.Gbx_opciones.Name = "Gbx_opciones";
			this.Gbx_opciones.Size = new System.Drawing.Size(128, 96);
			this.Gbx_opciones.TabIndex = 2;
			this.Gbx_opciones.TabStop = false;
			this.Gbx_opciones.Text = "Opciones";
			// 
			// Op_1
			// 
			this.Op_1.Location = new System.Drawing.Point(8, 16);
			this.Op_1.Name = "Op_1";
			this.Op_1.Size = new System.Drawing.Size(104, 24);
			this.Op_1.TabIndex = 0;
			this.Op_1.Text = "Opcion 1";
			// 
			// Op_2
			// 
			this.Op_2.Location = new System.Drawing.Point(8, 40);
			this.Op_2.Name = "Op_2";
			this.Op_2.Size = new System.Drawing.Size(104, 24);
			this.Op_2.TabIndex = 1;
			this.Op_2.Text = "Opcion 2";
			// 
			// Op_3
			// 
			this.Op_3.Location = new System.Drawing.Point(8, 64);
			this.Op_3.Name = "Op_3";
			this.Op_3.Size = new System.Drawing.Size(104, 24);
			this.Op_3.TabIndex = 2;
			this.Op_3.Text = "Opcion 3";
			// 
			// Txt_numero
			// 
			this.Txt_numero.Location = new System.Drawing.Point(160, 80);
			this.Txt_numero.Mascara = org.clap.smd.graficos.controles.TextBoxMejorado.mascara.Numero;
			this.Txt_numero.Name = "Txt_numero";
			this.Txt_numero.Size = new System.Drawing.Size(128, 20);
			this.Txt_numero.TabIndex = 3;
			// 
			// Lbl_resultado
			// 
			this.Lbl_resultado.Location = new System.Drawing.Point(16, 184);
			this.Lbl_resultado.Name = "Lbl_resultado";
			this.Lbl_resultado.Size = new System.Drawing.Size(272, 40);
			this.Lbl_resultado.TabIndex = 4;
			this.Lbl_resultado.Text = "Elija opciones, escriba un numero y pulse Verificar";
			// 
			// FrmEjemplo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(304, 240);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.Btn_web,
																		  this.Btn_mejorado,
																		  this.Gbx_opciones,
																		  this.Txt_numero,
																		  this.Lbl_resultado});
			this.Name = "FrmEjemplo";
			this.Text = "Ejemplo de org.clap.smd.graficos";
			this.Gbx_opciones.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void Btn_web_Click(object sender, System.EventArgs e)
		{
			// The label reports the value after the toggle, so each click shows the opposite of
			// the previous message.
			Btn_web.Activo = !Btn_web.Activo;
			Lbl_resultado.Text = "Click en el boton web: Activo = " + Btn_web.Activo;
		}

		private void Btn_mejorado_Click(object sender, System.EventArgs e)
		{
			// The result combines the group box's selected options, in the form returned by
			// valoresSeleccionadosBinario, with whether the number box's text passes its Numero
			// mask.
			Lbl_resultado.Text = "Opciones: " + Gbx_opciones.valoresSeleccionadosBinario() + "\nTexto valido: " + Txt_numero.TextoValido;
		}
	}
}
