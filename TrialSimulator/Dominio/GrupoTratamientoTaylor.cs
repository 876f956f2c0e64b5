/*
 * One treatment group for the Taylor model: name, id, study and control probabilities, a patient
 * count and subgroups, stored as passed without /100 conversion and exposed read-only.
 */
using System.Collections;

namespace TrialSimulator.Dominio 
{
	///// Summary description for GrupoTratamientoTaylor.

	public class GrupoTratamientoTaylor
	{
        private double probPacEnEstudio;
        private double probPacControl;
        private ArrayList subgrupos;
		private string nombre;
		private int idGrupo;
        private double cantPacEnEstudio;

		public GrupoTratamientoTaylor(string nom, int id, double probPac, double probCnt, ArrayList subgrup, double cantPac)
		{
			nombre = nom;
			idGrupo = id;
			// probPac and probCnt are expected as fractions: chequeoWT rejects values outside (0,
			// 1].
			probPacEnEstudio = probPac;
			probPacControl = probCnt;
			// The subgroup list is kept by reference, so later changes the caller makes to it show
			// up here; chequeoWT casts its items to SubgrupoTratamientoTaylor.
			subgrupos = subgrup;
            cantPacEnEstudio = cantPac;
		}

		public string Nombre
		{
			get
			{
				return nombre;
			}
		}

		public int IdGrupo
		{
			get
			{
				return idGrupo;
			}
		}

        public double ProbabilidadPacEnEstudio
        {
            get
            {
                return probPacEnEstudio;
            }
        }
        public double CantidadPacEnEstudio
        {
            get
            {
                return cantPacEnEstudio;
            }
        }

        public double ProbabilidadPacControl
        {
            get
            {
                return probPacControl;
            }
        }

        public ArrayList Subgrupos
        {
            get
            {
                return subgrupos;
            }
        }
     
	}
}
