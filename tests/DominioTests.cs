using System.Collections;
using System.Data;
using TrialSimulator.Dominio;
using Xunit;

namespace TrialSimulator.Tests
{
	/// <summary>
	/// Corridas de subgrupos de riesgo (Taylor) armadas como FrmWTModel.crearEstudioTaylor:
	/// cada par de outcomes es (Old, New) de un subgrupo, con el mismo peso cada uno.
	/// </summary>
	public class ResultadosTaylorTests
	{
		/// <summary>
		/// Outcomes come in (Old, New) pairs, so an odd trailing value is ignored. Each subgroup
		/// gets weight 1.0 / cant and 500 / cant patients by integer division. For example, three
		/// subgroups get 166 each, 498 in all.
		/// </summary>
		private static Simulador crearEstudio(int cantSim, params double[] outcomes)
		{
			Simulador simulador = Simulador.obtenerInstancia();
			ArrayList grupos = new ArrayList();
			int cant = outcomes.Length / 2;
			for (int i = 0; i < cant; i++)
			{
				ArrayList subgrupos = new ArrayList();
				subgrupos.Add(simulador.creaNuevoSubgrupoTratamientoTaylor("Old", 0, outcomes[2 * i], 0, 0, 0));
				subgrupos.Add(simulador.creaNuevoSubgrupoTratamientoTaylor("New", 1, outcomes[2 * i + 1], 0, 0, 0));
				grupos.Add(simulador.crearNuevoGrupoTratamientoTaylor("Subgroup " + (i + 1), i + 1, 1.0 / cant, outcomes[2 * i], subgrupos, 500 / cant));
			}
			simulador.crearEstudioTaylor("", "Trial", "Outcome 1", grupos, cantSim, 500, "WT");
			return simulador;
		}

		private static void contieneRRTeorico(DataRow row, object teorico)
		{
			// The theoretical value arrives as an untyped cell, so it goes through its text before
			// the range check.
			double rr = double.Parse(teorico.ToString());
			Assert.InRange(rr, double.Parse(row["lowRR"].ToString()), double.Parse(row["highRR"].ToString()));
		}

		[Fact]
		public void DisenoPorDefectoDaIntervaloConElRRTeoricoYMayoriaSignificativa()
		{
			Simulador simulador = crearEstudio(200, 0.20, 0.10);
			simulador.chequearDatosEntradaWT();
			DataSet ds = simulador.correrSimulacion();
			contieneRRTeorico(ds.Tables["Datos3"].Rows[0], ds.Tables["Datos7"].Rows[0]["Rr_Subgroup 1"]);
			contieneRRTeorico(ds.Tables["Datos5"].Rows[0], ds.Tables["Datos7"].Rows[0]["RrGlobal"]);
			// The test treats this value as a percentage of the 200 trials, so more than 70 is the
			// significant majority its name asks for.
			Assert.True((double)ds.Tables["PValueFisher"].Rows[0]["Valor"] > 70);
		}

		[Fact]
		public void TrialFallaSoloSiNingunSubgrupoTuvoEventos()
		{
			// The second subgroup has events, so no trial fails even though the first has none.
			Simulador simulador = crearEstudio(20, 0, 0, 0.20, 0.10);
			simulador.correrSimulacion();
			Assert.Equal(0, simulador.cantidadFallidos());

			// With no events in any subgroup, every one of the 20 trials fails.
			simulador = crearEstudio(20, 0, 0, 0, 0);
			simulador.correrSimulacion();
			Assert.Equal(20, simulador.cantidadFallidos());
		}
	}

	/// <summary>
	/// Corridas del modelo logistico: un grupo control y uno tratado, como los arma FrmEBModel.
	/// </summary>
	public class ResultadosLogisticoTests
	{
		private static Simulador crearEstudio(double outTratado, Variable variable, int cantSim)
		{
			Simulador simulador = Simulador.obtenerInstancia();
			ColeccionGrupoTratamiento grupos = new ColeccionGrupoTratamiento();
			grupos.Add(simulador.creaNuevoGrupo("Control", 0, 50, 20, 20, 0, 0, true));
			grupos.Add(simulador.creaNuevoGrupo("Treated", 1, 50, 20, outTratado, 0, 0, false));
			ArrayList variables = new ArrayList();
			variables.Add(variable);
			simulador.crearEstudio("Trial", "Outcome 1", variables, grupos, cantSim, 400, "EB", "Logistico");
			// Calibration must succeed before correrSimulacion is called in the tests below.
			Assert.True(simulador.correrCalibracion());
			return simulador;
		}

		private static DataRow fila(DataTable tabla, string nombreValor)
		{
			// The name is quoted inside the filter expression. If no row matches, indexing [0]
			// throws.
			return tabla.Select("NombreValor = '" + nombreValor + "'")[0];
		}

		[Fact]
		public void TrialFallaSiAlgunGrupoNoTuvoEventos()
		{
			// The treated group gets an outcome of 0. That makes every trial fail, and failed
			// trials add no row to Datos1.
			Simulador simulador = crearEstudio(0, Simulador.obtenerInstancia().crearNuevaVariable("Diabetes", "", 30, 2, 400), 20);
			DataSet ds = simulador.correrSimulacion();
			Assert.Equal(20, simulador.cantidadFallidos());
			Assert.Equal(0, ds.Tables["Datos1"].Rows.Count);
		}

		[Fact]
		public void GetP0DevuelveLaCalibracion()
		{
			// Solving 1.3 * p0 = 0.20 gives p0 ≈ 0.154, which the range below brackets.
			Simulador simulador = crearEstudio(10, Simulador.obtenerInstancia().crearNuevaVariable("Diabetes", "", 30, 2, 400), 1);
			// 0.7 * p0 + 0.3 * 2 * p0 = 0.20
			Assert.InRange(simulador.obtenerEstudioActual().getP0(), 0.145, 0.163);
		}

		[Fact]
		public void VariableConValoresDadosCorreLaSimulacion()
		{
			ArrayList valores = new ArrayList();
			// The probabilities 0.5, 0.3 and 0.2 sum to 1. The ranges below sit around 20% and
			// 30%.
			valores.Add(new ValorDiscreto(0, "NN", 0.5, 1));
			valores.Add(new ValorDiscreto(1, "Moderate", 0.3, 1.2));
			valores.Add(new ValorDiscreto(2, "Severe", 0.2, 1.5));
			Simulador simulador = crearEstudio(10, new VariableDiscreta("Severity", "", valores), 20);
			DataSet ds = simulador.correrSimulacion();
			Assert.InRange((double)fila(ds.Tables["Datos2"], "Severe")["% Control"], 12, 28);
			Assert.InRange((double)fila(ds.Tables["Datos2"], "Moderate")["% Treated"], 22, 38);
		}

		[Fact]
		public void DosGruposTratadosCorrenLaSimulacion()
		{
			Simulador simulador = Simulador.obtenerInstancia();
			ColeccionGrupoTratamiento grupos = new ColeccionGrupoTratamiento();
			grupos.Add(simulador.creaNuevoGrupo("Control", 0, 40, 20, 20, 0, 0, true));
			grupos.Add(simulador.creaNuevoGrupo("Treated", 1, 30, 20, 10, 0, 0, false));
			grupos.Add(simulador.creaNuevoGrupo("Other", 2, 30, 20, 15, 0, 0, false));
			ArrayList variables = new ArrayList();
			variables.Add(simulador.crearNuevaVariable("Diabetes", "", 30, 2, 400));
			simulador.crearEstudio("Trial", "Outcome 1", variables, grupos, 10, 400, "EB", "Logistico");
			Assert.True(simulador.correrCalibracion());
			// Datos1 keeps one row per trial however many treated groups there are.
			Assert.Equal(10, simulador.correrSimulacion().Tables["Datos1"].Rows.Count);
		}

		[Fact]
		public void CadaTrialSorteaSusPacientes()
		{
			Simulador simulador = crearEstudio(10, Simulador.obtenerInstancia().crearNuevaVariable("Diabetes", "", 30, 2, 400), 10);
			DataSet ds = simulador.correrSimulacion();
			ArrayList totales = new ArrayList();
			foreach (DataRow row in ds.Tables["Datos1"].Rows)
			{
				// If every trial reused the same patients, this total would be identical for all
				// rows and only one value would be collected.
				int total = int.Parse(row["Control_Diabetes"].ToString()) + int.Parse(row["Treated_Diabetes"].ToString());
				if (!totales.Contains(total))
					totales.Add(total);
			}
			Assert.True(totales.Count > 1);
		}
	}

	public class UtilitarioTests
	{
		[Fact]
		public void TamanoMuestralDependeDeLoPedido()
		{
			Utilitario util = new Utilitario();
			// 20% against 10%, one-sided alpha 0.05 and power 0.9: 432.996 in all, rounded up to 433.
			Assert.Equal(433, util.getSampleSize(0.20, 0.10, 0.05, 0.9, 0.5));
			// A larger difference between rates needs fewer patients than the 433 above.
			Assert.True(util.getSampleSize(0.30, 0.10, 0.05, 0.9, 0.5) < 200);
		}
	}

	public class ChequeoTests
	{
		[Fact]
		public void DatosIncorrectosSeRechazanConSuMensaje()
		{
			Simulador simulador = Simulador.obtenerInstancia();
			ArrayList subgrupos = new ArrayList();
			subgrupos.Add(simulador.creaNuevoSubgrupoTratamientoTaylor("Old", 0, 0.2, 0, 0, 0));
			subgrupos.Add(simulador.creaNuevoSubgrupoTratamientoTaylor("New", 1, 0.1, 0, 0, 0));
			ArrayList grupos = new ArrayList();
			// A weight of 0.9 leaves the subgroup probabilities short of 100, which triggers the
			// message below.
			grupos.Add(simulador.crearNuevoGrupoTratamientoTaylor("Subgroup 1", 1, 0.9, 0.2, subgrupos, 450));
			simulador.crearEstudioTaylor("", "Trial", "Outcome 1", grupos, 10, 500, "WT");
			Assert.Equal("The included subgroups probablities sum must be 100",
				Assert.Throws<TrialSimulator.Dominio.Exepciones.ExepcionChequeo>(() => simulador.chequearDatosEntradaWT()).ToString());

			ColeccionGrupoTratamiento gruposEB = new ColeccionGrupoTratamiento();
			// The two groups' 60 and 60 sum to 120, not 100.
			gruposEB.Add(simulador.creaNuevoGrupo("Old", 0, 60, 20, 20, 0, 0, true));
			gruposEB.Add(simulador.creaNuevoGrupo("New", 1, 60, 20, 10, 0, 0, false));
			simulador.crearEstudio("Trial", "Outcome 1", new ArrayList(), gruposEB, 10, 500, "EB", "Logistico");
			Assert.Equal("The probablities sum must be 100",
				Assert.Throws<TrialSimulator.Dominio.Exepciones.ExepcionChequeo>(() => simulador.chequearDatosEntradaEB()).Message);
		}
	}
}
