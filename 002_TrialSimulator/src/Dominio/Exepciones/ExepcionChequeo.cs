using System;

namespace TrialSimulator.Dominio.Exepciones
{
	/// <summary>
	/// Error en los datos de entrada de un estudio, con el mensaje que se le muestra al usuario.
	/// </summary>
	public class ExepcionChequeo : Exception
	{
		public ExepcionChequeo(string mensaje) : base(mensaje)
		{
		}
	}
}
