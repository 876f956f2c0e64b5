/*
 * Untyped list of treatment groups that can find the first one flagged as control.
 */
using System.Collections;

namespace TrialSimulator.Dominio 
{
	///<summary>
	///Summary description for ColeccionGrupoTratamiento.
	///</summary>
	public class ColeccionGrupoTratamiento : ArrayList
	{
		public ColeccionGrupoTratamiento()
		{
			
		}

		public GrupoTratamiento obtenerGrupoControl()
		{
			GrupoTratamiento grupo = null;
			int cont = 0;
			bool encontrado = false;
			// Scans from index 0; with no control group the indexer throws once cont passes the
			// end.
			while(!encontrado)
			{
				grupo = (GrupoTratamiento)this[cont];
				if(grupo.EsControl)
				{
					encontrado = true;
					return grupo;
				}
				cont ++;
			}
			return grupo;
		}

	}
}
