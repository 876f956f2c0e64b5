using System.Collections;
using System.Data;
using System.IO;
using TrialSimulator.Dominio;
using TrialSimulator.Interfaz;
using Xunit;

namespace TrialSimulator.Tests
{
	public class GraficosTests
	{
		[Fact]
		public void ArchivosParaGraficos_TienenUnaLineaPorTrialDeDatos1()
		{
			Simulador simulador = Simulador.obtenerInstancia();
			ArrayList subgrupos = new ArrayList();
			subgrupos.Add(simulador.creaNuevoSubgrupoTratamientoTaylor("Old", 0, 0.2, 0, 0.1, 0));
			subgrupos.Add(simulador.creaNuevoSubgrupoTratamientoTaylor("New", 1, 0.1, 0, 0.1, 0));
			ArrayList grupos = new ArrayList();
			grupos.Add(simulador.crearNuevoGrupoTratamientoTaylor("Subgroup 1", 1, 1, 0.2, subgrupos, 500));
			simulador.crearEstudioTaylor("1", "Graficos", "Outcome 1", grupos, 50, 500, "WT");
			DataSet ds = simulador.correrSimulacion();
			FrmResultado frm = new FrmResultado();
			frm.DatosResultado = ds;
			// The files are written to the temporary directory, where the lines below read them
			// back.
			frm.generarArchivosParaGraficos();

			DataRow fila = ds.Tables["Datos1"].Rows[0];
			// Path.GetTempPath ends with a directory separator, so plain concatenation forms the
			// file path.
			string[] rr = File.ReadAllLines(Path.GetTempPath() + "RR.txt");
			// Each file holds one line per Datos1 row, in the same order.
			Assert.Equal(ds.Tables["Datos1"].Rows.Count, rr.Length);
			Assert.Equal(fila["RRGlobal"].ToString(), rr[0]);
			Assert.Equal(fila["RRRGlobal"].ToString(), File.ReadAllLines(Path.GetTempPath() + "RRR.txt")[0]);
			// Datos1's PValueFisher is the two-sided p-value of the same table, lost patients left out
			string fisher2 = File.ReadAllLines(Path.GetTempPath() + "Fisher2.txt")[0];
			Assert.Equal(fila["PValueFisher"].ToString(), fisher2);
			// The one-sided p-value must lie between 0 and the two-sided one.
			Assert.InRange(double.Parse(File.ReadAllLines(Path.GetTempPath() + "Fisher1.txt")[0]), 0, double.Parse(fisher2));
		}
	}
}
