using System.Windows.Forms;
using TrialSimulator.Interfaz;
using Xunit;

// Los formularios y el Simulador (singleton) no admiten pruebas en paralelo
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TrialSimulator.Tests
{
	public class PrincipalTests
	{
		[Fact]
		public void Prueba()
		{
			Assert.True(true);
		}
	}
}
