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

		/// <summary>
		/// FrmWTModel muestra la excepcion con ToString: el usuario ve solo el mensaje
		/// </summary>
		public override string ToString()
		{
			return Message;
		}
	}
}
