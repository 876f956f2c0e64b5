using System;
using System.Collections;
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
		private static void clic(FrmMenu menu, string boton)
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

		[Fact]
		public void BackDeLosResultadosVuelveAlModeloQueLosCorrio()
		{
			FrmPrincipal principal = new FrmPrincipal();
			principal.Show();
			Simulador simulador = Simulador.obtenerInstancia();
			ArrayList subgrupos = new ArrayList();
			subgrupos.Add(simulador.creaNuevoSubgrupoTratamientoTaylor("Old", 0, 0.2, 0, 0, 0));
			subgrupos.Add(simulador.creaNuevoSubgrupoTratamientoTaylor("New", 1, 0.1, 0, 0, 0));
			ArrayList grupos = new ArrayList();
			grupos.Add(simulador.crearNuevoGrupoTratamientoTaylor("Subgroup 1", 1, 1, 0.2, subgrupos, 100));
			simulador.crearEstudioTaylor("", "NoName", "Outcome 1", grupos, 10, 100, "WT");
			principal.FormResultadoWT.DatosResultado = simulador.correrSimulacion();
			principal.FormResultadoWT.BringToFront();

			typeof(FrmResultado).GetMethod("back", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(principal.FormResultadoWT, null);
			Assert.Same(principal.FormWTModelo, principal.ActiveMdiChild);
			Assert.Equal("Risk Subgroups", principal.FormTitulo.Titulo);
			principal.Close();
		}
	}
}
