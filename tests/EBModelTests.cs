using System.Data;
using System.Reflection;
using TrialSimulator.Dominio;
using TrialSimulator.Interfaz;
using Xunit;

namespace TrialSimulator.Tests
{
	public class EBModelTests
	{
		private static object invocar(object objeto, string miembro)
		{
			BindingFlags privado = BindingFlags.NonPublic | BindingFlags.Instance;
			MethodInfo metodo = objeto.GetType().GetMethod(miembro, privado);
			if (metodo != null)
				return metodo.Invoke(objeto, new object[] { null, null });
			return objeto.GetType().GetField(miembro, privado).GetValue(objeto);
		}

		[Fact]
		public void CalibrarYCorrer_MuestraLosResultadosDelModeloLogistico()
		{
			FrmPrincipal principal = new FrmPrincipal();
			principal.Show();
			invocar(principal.FormEBModelo, "lnk_calibrar_LinkClicked");
			// 20% en el control con dos factores de 30% y RR 2: P0 = 0.2 / 1.3^2 = 0.118
			Assert.InRange(Simulador.obtenerInstancia().obtenerCalibracion(), 0.113, 0.124);

			invocar(principal.FormEBModelo, "link_run_LinkClicked");
			DataSet ds = (DataSet)invocar(principal.FormResultadoEB, "datosFinales");
			Assert.Equal("Simulation Result", principal.FormTitulo.Titulo);
			DataRow[] factor = ds.Tables["Datos2"].Select("NombreValor = 'Factor 2'");
			Assert.InRange((double)factor[0]["% New"], 25, 35);
			Assert.Equal(4, ds.Tables["Datos2"].Rows.Count);
			DataRow outcome = ds.Tables["Datos3"].Rows[0];
			Assert.Equal("Outcome 1", outcome["Nombre"]);
			// 10% contra 20%: RR 0.5, con su intervalo entre parentesis
			Assert.InRange(double.Parse(outcome["RR"].ToString().Split(' ')[0]), 0.4, 0.6);
			principal.Close();
		}
	}
}
