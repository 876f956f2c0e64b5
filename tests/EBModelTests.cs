using System.Data;
using System.Reflection;
using System.Windows.Forms;
using TrialSimulator.Dominio;
using TrialSimulator.Interfaz;
using Xunit;

namespace TrialSimulator.Tests
{
	public class EBModelTests
	{
		private static object campo(object objeto, string nombre)
		{
			// GetField returns null if the field is renamed, and GetValue then throws
			// NullReferenceException.
			return objeto.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
		}

		private static void clic(FrmEBModel form, string link)
		{
			LinkLabel control = (LinkLabel)campo(form, link);
			// OnLinkClicked raises LinkClicked as a user click would, passing the label's first
			// link.
			typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new LinkLabelLinkClickedEventArgs(control.Links[0]) });
		}

		[Fact]
		public void CalibrarYCorrer_MuestraLosResultadosDelModeloLogistico()
		{
			FrmPrincipal principal = new FrmPrincipal();
			principal.Show();
			clic(principal.FormEBModelo, "lnk_calibrar");
			// 20% en el control con dos factores de 30% y RR 2: P0 = 0.2 / 1.3^2 = 0.118
			Assert.InRange(Simulador.obtenerInstancia().obtenerCalibracion(), 0.113, 0.124);

			clic(principal.FormEBModelo, "link_run");
			Assert.Same(principal.FormResultadoEB, principal.ActiveMdiChild);
			Assert.Equal("Simulation Result", principal.FormTitulo.Titulo);
			DataSet ds = (DataSet)campo(principal.FormResultadoEB, "datosFinales");
			Assert.Equal(4, ds.Tables["Datos2"].Rows.Count);
			DataRow[] factor = ds.Tables["Datos2"].Select("NombreValor = 'Factor 2'");
			Assert.InRange((double)factor[0]["% New"], 25, 35);
			Assert.InRange((double)ds.Tables["Datos2"].Select("NombreValor = 'NN'")[0]["% Old"], 65, 75);
			DataRow outcome = ds.Tables["Datos3"].Rows[0];
			Assert.Equal("Outcome 1", outcome["Nombre"]);
			Assert.InRange((double)outcome["% Old"], 17, 23);
			Assert.InRange((double)outcome["% New"], 7, 13);
			Assert.InRange((double)outcome["N Old"], 225, 275);
			// 10% contra 20%: RR 0.5, seguido de su intervalo, y RRR (1 - RR) * 100
			double rr = double.Parse(outcome["RR"].ToString().Split(' ')[0]);
			Assert.InRange(rr, 0.4, 0.6);
			Assert.InRange(double.Parse(outcome["RRR"].ToString().Split(' ')[0]), (1 - rr) * 100 - 1, (1 - rr) * 100 + 1);
			principal.Close();
		}

		// Cierra el aviso que muestre clic y devuelve su texto
		private static string avisoAlClic(FrmEBModel form, string link)
		{
			string aviso = null;
			// A Windows Forms timer ticks on the UI thread inside the notice's modal loop. Without
			// it, clic would block until someone closed the notice.
			Timer cierre = new Timer();
			cierre.Interval = 200;
			cierre.Tick += delegate
			{
				foreach (Form abierto in Application.OpenForms)
					if (abierto.Modal)
					{
						// The first modal form found is taken to be the notice.
						aviso = (string)campo(abierto, "msgbox_text");
						abierto.Close();
						break;
					}
			};
			cierre.Start();
			clic(form, link);
			cierre.Stop();
			return aviso;
		}

		[Fact]
		public void ValoresIncorrectosMuestranElAvisoYLaPantallaSigue()
		{
			FrmPrincipal principal = new FrmPrincipal();
			principal.Show();
			FrmEBModel form = principal.FormEBModelo;
			((TextBox)campo(form, "Txt_pacientes")).Text = "";
			Assert.StartsWith("Alguno de los valores ingresados es incorrecto", avisoAlClic(form, "lnk_calibrar"));
			// The label keeping its initial text shows calibration did not run.
			Assert.Equal("P0", ((Label)campo(form, "lbl_p0")).Text);

			((TextBox)campo(form, "Txt_pacientes")).Text = "500";
			((TextBox)campo(form, "Txt_grupo2")).Text = "Old";
			Assert.StartsWith("Alguno de los valores ingresados es incorrecto", avisoAlClic(form, "link_run"));
			// The run was refused, so the result form was never activated.
			Assert.NotSame(principal.FormResultadoEB, principal.ActiveMdiChild);
			principal.Close();
		}
	}
}
