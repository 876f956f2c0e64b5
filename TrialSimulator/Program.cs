using System;
using System.Windows.Forms;
using TrialSimulator.Interfaz;

namespace TrialSimulator
{
	/// <summary>
	/// Punto de entrada de la aplicacion.
	/// </summary>
	public class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new FrmPrincipal());
		}
	}
}
