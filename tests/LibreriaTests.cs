using System.Windows.Forms;
using org.clap.smd.graficos.controles;
using Xunit;

namespace TrialSimulator.Tests
{
	public class LibreriaTests
	{
		[Fact]
		public void GroupBoxCodificaSusOpcionesYTextBoxValidaSuMascara()
		{
			GroupBoxMejorado opciones = new GroupBoxMejorado();
			for (int i = 1; i <= 3; i++)
			{
				RadioButton opcion = new RadioButton();
				opcion.Name = "Op_" + i;
				opciones.Controls.Add(opcion);
			}
			((RadioButton)opciones.Controls[1]).Checked = true;
			Assert.Equal("010", opciones.valoresSeleccionadosBinario());

			TextBoxMejorado numero = new TextBoxMejorado();
			numero.Mascara = TextBoxMejorado.mascara.Numero;
			numero.Text = "123";
			Assert.True(numero.TextoValido);
			// Un texto fuera de la mascara se borra
			numero.Text = "12a";
			Assert.Equal("", numero.Text);
		}
	}
}
