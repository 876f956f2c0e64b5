namespace TrialSimulator.Dominio 
{
	///<summary>
	/// Summary description for Dato.
	///</summary>
	public class Dato
	{
		/// <summary>
		/// Holds a value and its relative risk. Nothing can read them back, since there are no
		/// properties.
		/// </summary>
		private int valor;
		private double riesgoRelativo;
		
		public Dato(int val, double rr)
		{
			valor = val;
			riesgoRelativo = rr;
		}

	}
}
