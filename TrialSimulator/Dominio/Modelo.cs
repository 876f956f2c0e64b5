/*
 * Pairs a model type string with one component list. Variables and Grupos both return that same
 * list, so it holds discrete variables for the Logistico model and Taylor groups otherwise, and
 * callers cast items accordingly.
 */
using System.Collections;

namespace TrialSimulator.Dominio
{
	///// Summary description for Modelo.
	public class Modelo
	{
		private string nombre;
		/// <summary>
		/// Motor compares this exactly with "Logistico" to choose the simulation path.
		/// </summary>
		private string tipoModelo;
		private int cantPacientes;
		private int cantVariables;
		private double porcNonCompliance;
		private ArrayList componentes;


        public Modelo(string tipoMod, ArrayList comp)
        {
            tipoModelo = tipoMod;
            componentes = comp;
        }

		public string TipoModelo
		{
			get
			{
				return tipoModelo;
			}
			set
			{
				
			}
		}
		public ArrayList Variables
		{
			get
			{
				return componentes;
			}
			set
			{
				
			}
		}

        public ArrayList Grupos
        {
            get
            {
                return componentes;
            }
        }

        public double PorcNonCompliance
        {
            get
            {
                return porcNonCompliance;
            }
            set
            {
                porcNonCompliance = value;
            }
        }

	}
}
