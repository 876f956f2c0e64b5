/*
 * One treatment group: its name, id, control flag and rates entered as percentages. The
 * constructor stores probabilities (percent / 100) and a relative risk against the control rate;
 * patient simulation reads RiesgoRelativo and ProbabilidadPerdidos, and calibration reads
 * ProbabilidadOcurrencia of the control group.
 */
namespace TrialSimulator.Dominio 
{
	///// Summary description for GrupoTratamiento.
	public class GrupoTratamiento
	{
		private string nombreGrupo;
		private int idGrupo;
		private double probPertenecerAlGrupo;
		private double porcOcurrencia;
		private double probOcurrencia;
		private double riesgoRelativo;
		private double probPerdidos;
		private double probCruzamiento;
		private double probNonComp;
		private bool esControl;

		public GrupoTratamiento(string grupo, int id, double porcPertenAlGrupo, double porcOcuControl, double porcOcuGrupo, double porcPerd, double porcCruz, bool esCon)
		{
			nombreGrupo = grupo;
			idGrupo = id;
			probPertenecerAlGrupo = porcPertenAlGrupo / 100;
			// porcOcurrencia keeps the raw percent, which chequeoEB checks against (0, 100]; the
			// other rates become fractions.
			porcOcurrencia = porcOcuGrupo;
			probOcurrencia = porcOcuGrupo / 100;
			// Ratio of the group's rate to the control rate, e.g. 15 and 10 give 1.5; a control
			// rate of 0 yields infinity or NaN, as double division does.
			riesgoRelativo = porcOcuGrupo / porcOcuControl;
			probPerdidos = porcPerd / 100;
			probCruzamiento = porcCruz / 100;
			esControl = esCon;
		}

		public string Nombre
		{
			get
			{
				return nombreGrupo;
			}
			set
			{
				nombreGrupo = value;
			}
		}

		public bool EsControl
		{
			get
			{
				return esControl;
			}
			set
			{
				esControl = value;
			}
		}

		public double PorcentajeDeOcurrencia
		{
			get
			{
				return porcOcurrencia;
			}
			set
			{
				porcOcurrencia = value;
			}
		}

		public int IdGrupo
		{
			get
			{
				return idGrupo;
			}
			set
			{
				idGrupo = value;
			}
		}

		public double Probabilidad
		{
			get
			{
				return probPertenecerAlGrupo;
			}
			set
			{
				
			}
		}
		public double RiesgoRelativo
		{
			get
			{
				return riesgoRelativo;
			}
			set
			{
				
			}
		}

		public double ProbabilidadOcurrencia
		{
			get
			{
				return probOcurrencia;
			}
			set
			{
				
			}
		}

		public double ProbabilidadPerdidos
		{
			get
			{
				return probPerdidos;
			}
			set
			{
				probPerdidos = value;
			}
		}

		public double ProbabilidadCruzamiento
		{
			get
			{
				return probCruzamiento;
			}
			set
			{
				
			}
		}

	}
}
