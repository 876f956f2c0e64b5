using System;
using System.Reflection;
using System.Windows.Forms;
using TrialSimulator.Dominio;
using TrialSimulator.Interfaz;
using Xunit;

// Los formularios y el Simulador (singleton) no admiten pruebas en paralelo
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TrialSimulator.Tests
{
	public class PrincipalTests
	{
		internal static void clic(FrmMenu menu, string boton)
		{
			Control control = (Control)typeof(FrmMenu).GetField(boton, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(menu);
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		[Fact]
		public void ElMenuMuestraCadaPantallaConSuTituloYMarcaSuBoton()
		{
			FrmPrincipal principal = new FrmPrincipal();
			principal.Show();
			object[,] menu = { { "Btn_newTrial", principal.FormWTModelo, "Risk Subgroups" }, { "Btn_load", principal.FormLoad, "Saved Trials" },
				{ "Btn_ebModel", principal.FormEBModelo, "Prognostic Factors (beta 1)" }, { "Btn_about", principal.FormAboutUs, "About" } };
			for (int i = 0; i < menu.GetLength(0); i++)
			{
				clic(principal.FormMenu, (string)menu[i, 0]);
				Assert.Same(menu[i, 1], principal.ActiveMdiChild);
				Assert.Equal(menu[i, 2], principal.FormTitulo.Titulo);
				Assert.Equal(i == 0, principal.FormMenu.Btn_newTrial.Activo);
				Assert.Equal(i == 1, principal.FormMenu.Btn_load.Activo);
			}
			principal.Close();
		}

		internal static object campo(object formulario, string nombre)
		{
			return formulario.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(formulario);
		}

		internal static void invocar(object formulario, string metodo)
		{
			formulario.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(formulario, new object[] { null, null });
		}

		[Fact]
		public void ElDisenoMantieneLosTotalesYResetLosVuelveAlInicio()
		{
			FrmPrincipal principal = new FrmPrincipal();
			principal.Show();
			FrmWTModel diseno = principal.FormWTModelo;
			((CheckBox)campo(diseno, "Chk_grupo2")).Checked = true;
			diseno.ActiveControl = (Control)campo(diseno, "Txt_probPac1");
			((TextBox)campo(diseno, "Txt_probPac1")).Text = "60";
			((TextBox)campo(diseno, "Txt_probPac2")).Text = "40";
			Assert.Equal("100", ((Label)campo(diseno, "Lbl_probPacTotal")).Text);
			Assert.Equal("300", ((TextBox)campo(diseno, "Txt_numPac1")).Text);
			Assert.Equal("100", ((TextBox)campo(diseno, "Txt_NewNumPac2")).Text);

			// Un clic en Reset Data deja el link como control activo
			diseno.ActiveControl = (Control)campo(diseno, "linkLabel2");
			invocar(diseno, "linkLabel2_LinkClicked");
			Assert.False(((CheckBox)campo(diseno, "Chk_grupo2")).Checked);
			Assert.Equal("100", ((TextBox)campo(diseno, "Txt_probPac1")).Text);
			Assert.Equal("500", ((TextBox)campo(diseno, "Txt_numPac1")).Text);
			Assert.Equal("0", ((TextBox)campo(diseno, "Txt_numPac2")).Text);
			Assert.Equal("250", ((TextBox)campo(diseno, "Txt_OldNumPac1")).Text);
			Assert.Equal("250", ((TextBox)campo(diseno, "Txt_NewNumPac1")).Text);
			principal.Close();
		}

		[Fact]
		public void RunMuestraLosResultadosConSuConsortYBackVuelveAlDiseno()
		{
			FrmPrincipal principal = new FrmPrincipal();
			principal.Show();
			((TextBox)campo(principal.FormWTModelo, "Txt_cantSim")).Text = "1000";
			// Mientras corre, la ventana atiende sus mensajes y no toma otra entrada
			bool atendioDuranteLaCorrida = false;
			Timer reloj = new Timer();
			reloj.Interval = 10;
			reloj.Tick += delegate { atendioDuranteLaCorrida |= !principal.Enabled; };
			reloj.Start();
			invocar(principal.FormWTModelo, "link_run_LinkClicked");
			reloj.Stop();
			Assert.True(atendioDuranteLaCorrida);
			Assert.True(principal.Enabled);
			Assert.Same(principal.FormResultadoWT, principal.ActiveMdiChild);
			Assert.Equal("Simulation Result", principal.FormTitulo.Titulo);
			Assert.Equal("Fail Trials 0/1000", ((Label)campo(principal.FormResultadoWT, "lbl_failTrials")).Text);
			System.Data.DataSet datos = (System.Data.DataSet)campo(principal.FormResultadoWT, "datosFinales");
			Assert.StartsWith("Subgroup 1", ((System.Data.DataRowView)((System.Data.DataView)campo(principal.FormResultadoWT, "vista3"))[0])["Group"].ToString());

			FrmConsort consort = new FrmConsort(Simulador.obtenerInstancia().obtenerEstudioActual(), datos);
			Assert.Equal("Randomised (n=500)", ((Label)campo(consort, "Lbl_c2_1")).Text);

			// Armada con los datos, la pantalla los muestra tambien al tomar el foco
			FrmResultado porDatos = new FrmResultado(datos);
			invocar(porDatos, "FrmResultado_Enter");
			Assert.NotNull(((DataGrid)campo(porDatos, "dataGrid2")).DataSource);
			Assert.Equal("Fail Trials 0/1000", ((Label)campo(porDatos, "lbl_failTrials")).Text);

			invocar(principal.FormResultadoWT, "lnk_atras_LinkClicked");
			Assert.Same(principal.FormWTModelo, principal.ActiveMdiChild);
			Assert.Equal("Risk Subgroups", principal.FormTitulo.Titulo);

			// Una segunda corrida muestra sus propios resultados
			invocar(principal.FormWTModelo, "link_run_LinkClicked");
			Assert.Same(campo(principal.FormResultadoWT, "vista3"), ((DataGrid)campo(principal.FormResultadoWT, "dataGrid3")).DataSource);
			principal.Close();
		}

		[Fact]
		public void ForwardTrasElOtroModeloMuestraLosResultadosDeSubgruposYBackVuelveASuDiseno()
		{
			FrmPrincipal principal = new FrmPrincipal();
			principal.Show();
			((TextBox)campo(principal.FormWTModelo, "Txt_cantSim")).Text = "50";
			invocar(principal.FormWTModelo, "link_run_LinkClicked");
			clic(principal.FormMenu, "Btn_ebModel");
			invocar(principal.FormEBModelo, "lnk_calibrar_LinkClicked");
			clic(principal.FormMenu, "Btn_newTrial");
			invocar(principal.FormWTModelo, "Lnk_adelante_LinkClicked");
			Assert.Same(principal.FormResultadoWT, principal.ActiveMdiChild);
			System.Data.DataSet datos = (System.Data.DataSet)campo(principal.FormResultadoWT, "datosFinales");
			Assert.Equal(datos.Tables["Datos1"].Rows[0]["RRGlobal"].ToString(), System.IO.File.ReadAllLines(System.IO.Path.GetTempPath() + "RR.txt")[0]);

			invocar(principal.FormResultadoWT, "lnk_atras_LinkClicked");
			Assert.Same(principal.FormWTModelo, principal.ActiveMdiChild);
			Assert.Equal("Risk Subgroups", principal.FormTitulo.Titulo);
			principal.Close();
		}
	}
}
