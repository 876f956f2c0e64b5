using System.Collections;

namespace TrialSimulator.Dominio 
{
    ///<summary>
    ///Summary description for ColeccionGrupoTratamientoTaylor.
    ///</summary>
    public class ColeccionGrupoTratamientoTaylor : ArrayList
    {
        //variables con datos MOSTRADOS AL USUARIO
        //global values old
        private double promedioRRGlobal;
        /// <summary>
        /// These totals are stored as set by the caller; this class does not compute them.
        /// </summary>
        private double rrGlobal;
        private double rrrGlobal;
        private double aDifGlobal;
        /// <summary>
        /// Old means the control patients and New means the study patients, as the summaries below
        /// say.
        /// </summary>
        private double eventosGlobalOld;
        private double pacientesGlobalOld;
        private double pacientesPerGlobalOld;

        //global values new
        private double eventosGlobalNew;
        private double pacientesGlobalNew;
        private double pacientesPerGlobalNew;

        //variables con datos MOSTRADOS AL USUARIO
        //global values without empty data
        private double promedioRRGlobalLimpios;
        private double rrGlobalLimpios;
        private double rrrGlobalLimpios;
        private double aDifGlobalLimpios;
        private double eventosGlobalOldLimpios;
        private double eventosGlobalNewLimpios;

        /// <summary>
        /// Constructor de la coleccion de grupos de tratamientos con los atributos necesarios
        /// </summary>
        public ColeccionGrupoTratamientoTaylor()
		{
			
		}
        /// <summary>
        /// Metodo que devuelve el promedio de rr de todos los subgrupos de todos los grupos
        /// </summary>
        public double PromedioRRGlobal
        {
            // There is no setter and nothing here assigns the field, so this stays 0.
            get
            {
                return promedioRRGlobal;
            }
        }
        /// <summary>
        /// Metodo que devuelve el rr de todos los subgrupos de todos los grupos
        /// </summary>
        public double RRGlobal
        {
            get
            {
                return rrGlobal;
            }
            set
            {
                rrGlobal = value;
            }
        }
        /// <summary>
        /// Metodo que devuelve el rrr de todos los subgrupos de todos los grupos
        /// </summary>
        public double RRRGlobal
        {
            get
            {
                return rrrGlobal;
            }
            set
            {
                rrrGlobal = value;
            }
        }
        /// <summary>
        /// Metodo que devuelve la cantidad de eventos de todos los subgrupos
        /// del grupo de pacientes controles de todos los grupos
        /// </summary>
        public double EventosGlobalOld
        {
            get
            {
                return eventosGlobalOld;
            }
            set
            {
                eventosGlobalOld = value;
            }
        }
        /// <summary>
        /// Metodo que devuelve la cantidad de pacientes de todos los subgrupos
        /// del grupo de pacientes controles de todos los grupos que se ingresaron en la grilla
        /// </summary>
        public double PacientesGlobalOld
        {
            get
            {
                return pacientesGlobalOld;
            }
            set
            {
                pacientesGlobalOld = value;
            }
        }
        /// <summary>
        /// Metodo que devuelve la cantidad de pacientes de todos los subgrupos
        /// del grupo de pacientes controles de todos los grupos que se perdieron
        /// </summary>
        public double PacientesPerdidosGlobalOld
        {
            get
            {
                return pacientesPerGlobalOld;
            }
            set
            {
                pacientesPerGlobalOld = value;
            }
        }
        /// <summary>
        /// Metodo que devuelve la cantidad de eventos de todos los grupos
        /// que corresponden al grupo de pacientes en estudio
        /// </summary>
        public double EventosGlobalNew
        {
            get
            {
                return eventosGlobalNew;
            }
            set
            {
                eventosGlobalNew = value;
            }
        }
        /// <summary>
        /// Metodo que devuelve la cantidad de pacientes de todos los subgrupos
        /// del grupo de pacientes en estudio de todos los grupos que se ingresaron en la grilla
        /// </summary>
        public double PacientesGlobalNew
        {
            get
            {
                return pacientesGlobalNew;
            }
            set
            {
                pacientesGlobalNew = value;
            }
        }
        /// <summary>
        /// Metodo que devuelve la cantidad de pacientes de todos los subgrupos
        /// del grupo de pacientes en estudio de todos los grupos que se perdieron
        /// </summary>
        public double PacientesPerdidosGlobalNew
        {
            get
            {
                return pacientesPerGlobalNew;
            }
            set
            {
                pacientesPerGlobalNew = value;
            }
        }
        /// <summary>
        /// Metodo que devuelve el promedio de rr de todos los subgrupos de todos los grupos sin los datos de 0 pacientes
        /// </summary>
        public double PromedioRRGlobalLimpios
        {
            // There is no setter, so this also stays 0.
            get
            {
                return promedioRRGlobalLimpios;
            }
        }
        /// <summary>
        /// Metodo que devuelve el rr de todos los subgrupos de todos los grupos sin los datos de 0 pacientes
        /// </summary>
        public double RRGlobalLimpios
        {
            get
            {
                return rrGlobalLimpios;
            }
            set
            {
                rrGlobalLimpios = value;
            }
        }
        /// <summary>
        /// Metodo que devuelve el rrr de todos los subgrupos de todos los grupos sin los datos de 0 pacientes
        /// </summary>
        public double RRRGlobalLimpios
        {
            get
            {
                return rrrGlobalLimpios;
            }
            set
            {
                rrrGlobalLimpios = value;
            }
        }
        /// <summary>
        /// Metodo que devuelve la cantidad de eventos de todos los subgrupos
        /// del grupo de pacientes controles de todos los grupos sin los datos de 0 pacientes
        /// </summary>
        public double EventosGlobalOldLimpios
        {
            get
            {
                return eventosGlobalOldLimpios;
            }
            set
            {
                eventosGlobalOldLimpios = value;
            }
        }
        /// <summary>
        /// Metodo que devuelve la cantidad de eventos de todos los grupos
        /// que corresponden al grupo de pacientes en estudio sin los datos de 0 pacientes
        /// </summary>
        public double EventosGlobalNewLimpios
        {
            get
            {
                return eventosGlobalNewLimpios;
            }
            set
            {
                eventosGlobalNewLimpios = value;
            }
        }
        /// <summary>
        /// Metodo que devuelve el arr de todos los subgrupos de todos los grupos
        /// </summary>
        public double ADifGlobal
        {
            get
            {
                return aDifGlobal;
            }
            set
            {
                aDifGlobal = value;
            }
        }
        /// <summary>
        /// Metodo que devuelve el arr de todos los subgrupos de todos los grupos sin los datos de 0 pacientes
        /// </summary>
        public double ADifGlobalLimpios
        {
            get
            {
                return aDifGlobalLimpios;
            }
            set
            {
                aDifGlobalLimpios = value;
            }
        }
    }
}
