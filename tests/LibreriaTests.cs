using System.Reflection;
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

		private static KeyPressEventArgs tecla(TextBoxMejorado texto, char caracter)
		{
			KeyPressEventArgs e = new KeyPressEventArgs(caracter);
			typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(texto, new object[] { e });
			return e;
		}

		private static KeyEventArgs teclaAbajo(TextBoxMejorado texto, Keys teclas)
		{
			KeyEventArgs e = new KeyEventArgs(teclas);
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(texto, new object[] { e });
			return e;
		}

		[Fact]
		public void TextBoxPegaUnaSolaVezYAceptaLoQueSuMascaraDice()
		{
			TextBoxMejorado texto = new TextBoxMejorado();
			texto.Mascara = TextBoxMejorado.mascara.Numero;
			texto.Text = "12";
			texto.SelectionStart = 2;
			Clipboard.SetText("34");
			// Ctrl+V pega el texto una vez: ni al bajar la tecla ni despues lo pega el control
			Assert.True(teclaAbajo(texto, Keys.Control | Keys.V).Handled);
			Assert.True(tecla(texto, '\x16').Handled);
			Assert.Equal("1234", texto.Text);

			// El mensaje de FechaHora admite el espacio entre la fecha y la hora
			texto.Mascara = TextBoxMejorado.mascara.FechaHora;
			Assert.False(tecla(texto, ' ').Handled);
			texto.Text = "12/05/24 10:30";
			Assert.True(texto.TextoValido);
		}
	}
}
