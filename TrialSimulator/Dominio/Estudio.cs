/*
 * Holds one study's settings (groups, model, simulation and patient counts, author) and its
 * calibrated base risk p0. The id is a tick count, either the current time or a parsed string, and
 * the date text is derived from it. calibrar needs Modelo and a control group to be set first; it
 * stores the result in P0 and reports whether calibration found no invalid leaves.
 */
using System;

namespace TrialSimulator.Dominio 
{
	///<summary>
	/// Summary description for Estudio.
	///</summary>
	public class Estudio
	{
		private string id;
		private string nombre;
		private ColeccionGrupoTratamiento grupos;
		private Modelo modelo;
		private int cantSim;
		private int cantPac;
		private string autor;
		private double p0;
		private string resultadoPrimario;
		private string fecha;
		//tiempo estimado de la simulacion
		private int tiempoEstimado;
		
		public Estudio(string identif, string nom, string resPrimario, ColeccionGrupoTratamiento grup, int cantSimu, int cantPaci, string aut, string fech)
		{
			// An empty identif takes the current tick count; otherwise long.Parse throws on text
			// that is not a whole number in long range.
			long ident;
			if(identif == "")
				ident = DateTime.Now.Ticks;
			else
				ident = long.Parse(identif);
			id = ident.ToString();
			grupos = grup;
			nombre = nom;
			cantSim = cantSimu;
			cantPac = cantPaci;
			autor = aut;
			resultadoPrimario = resPrimario;
            tiempoEstimado = 0;

			// The id is read back as DateTime ticks to build month/day/year text, so an id outside
			// DateTime's tick range makes the DateTime constructor throw.
			fecha = new DateTime(ident).Month.ToString() + "/" + new DateTime(ident).Day.ToString() + "/" + new DateTime(ident).Year.ToString();
		}

        /// <summary>
        /// Metodo constructor de la clase
        /// </summary>
        /// <param name="identif">identificador del estudio</param>
        /// <param name="nom">nombre del estudio</param>
        /// <param name="resPrimario">resultado</param>
        /// <param name="cantSimu">cantidad de simulaciones</param>
        /// <param name="cantPaci">cantidad de pacientes</param>
        /// <param name="aut">autor del estudio</param>
        public Estudio(string identif, string nom, string resPrimario, int cantSimu, int cantPaci, string aut)
        {
            long ident;
            if (identif == "")
                ident = DateTime.Now.Ticks;
            else
                ident = long.Parse(identif);
            id = ident.ToString();
            nombre = nom;
            cantSim = cantSimu;
            cantPac = cantPaci;
            autor = aut;
            tiempoEstimado = 0;
            resultadoPrimario = resPrimario;

            // Same month/day/year derivation from the tick-based id as in the other constructor.
            fecha = new DateTime(ident).Month + "/" + new DateTime(ident).Day + "/" + new DateTime(ident).Year;
        }
		/// <summary>
		/// Returns the calibrated value, the same as P0.
		/// </summary>
		public double getP0()
		{
			return p0;
		}

		public Modelo Modelo
		{
			set
			{
				modelo = value;
			}
			get
			{
				return modelo;
			}
		}

		public bool calibrar()
		{
			// Calibrates against the first group flagged as control; obtenerGrupoControl throws if
			// there is none.
			Calibracion calib = new Calibracion(modelo, grupos.obtenerGrupoControl().ProbabilidadOcurrencia);
			calib.eligirP001P0();

			// P0 is copied even when calibration is invalid, so it holds the last searched value
			// either way.
			P0 = calib.P0;
			// Calibracion counts leaves whose log risk reached 0 or above; any such leaf makes the
			// result false.
			if(calib.Invalidado > 0)
				return false;
			else
				return true;
			
		}
		/// <summary>
		/// datos para el ensayo
		/// </summary>
		public double P0
		{
			get
			{
				return p0;
			}
			set
			{
				p0 = value;
			}
		}

		public ColeccionGrupoTratamiento Grupos
		{
			get
			{
				return grupos;
			}
			set
			{
				
			}
		}

		public int Pacientes
		{
			get
			{
				return cantPac;
			}
			set
			{
				
			}
		}

		public int Simulaciones
		{
			get
			{
				return cantSim;
			}
			set
			{
				
			}
		}

		public string ResultadoPrimario
		{
			get
			{
				return resultadoPrimario;
			}
			set
			{
				resultadoPrimario = value;
			}
		}

		public string Identificacion
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		public string Nombre
		{
			get
			{
				return nombre;
			}
			set
			{
				nombre = value;
			}
		}

		public string Autor
		{
			get
			{
				return autor;
			}
			set
			{
				autor = value;
			}
		}

		public string Fecha
		{
			get
			{
				return fecha;
			}
			set
			{
				fecha = value;
			}
		}

		public int TiempoEstimado
		{
			get
			{
				return tiempoEstimado;
			}
			set
			{
				tiempoEstimado = value;
			}
		}

	}
}
