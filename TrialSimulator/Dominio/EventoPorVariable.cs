/*
 * Plain record of per-variable tallies: events (plain and Limpios), patients, and patients lost,
 * crossed, non-compliant, or both crossed and non-compliant, plus two outcome values. Every member
 * except PorcentajeEventos is a get/set pair that stores the value unchanged, so callers own
 * accumulation and all fields start at zero.
 */
namespace TrialSimulator.Dominio 
{
    ///<summary>
    /// Summary description for EventoPorVariable.
    ///</summary>
    public class EventoPorVariable
    {
        /// <summary>
        /// Event and patient counts are ints; callers add to them through the properties, so sums
        /// must fit in int.
        /// </summary>
        private int eventos;
        private int eventosLimpios;
        private int pacientes;
        private double porcentajeEventos;
        private int pacPerdidos;
        private int pacCross;
        private int pacNonComp;
        /// <summary>
        /// pacCrossNonComp is a separate counter; nothing here keeps it consistent with pacCross or
        /// pacNonComp.
        /// </summary>
        private int pacCrossNonComp;
        /// <summary>
        /// outcome and outcomeLimpios are doubles set directly by callers; no rate is computed from
        /// the counts here.
        /// </summary>
        private double outcome;
        private double outcomeLimpios;

        /// <summary>
        /// All counts begin at 0 and outcomes at 0.0.
        /// </summary>
        public EventoPorVariable()
        {

        }
        public int Eventos
        {
            get
            {
                return eventos;
            }
            set
            {
                eventos = value;
            }
        }
        /// <summary>
        /// EventosLimpios is stored separately from Eventos; no relation between them is enforced.
        /// </summary>
        public int EventosLimpios
        {
            get
            {
                return eventosLimpios;
            }
            set
            {
                eventosLimpios = value;
            }
        }
        public int Pacientes
        {
            get
            {
                return pacientes;
            }
            set
            {
                pacientes = value;
            }
        }

        /// <summary>
        /// The setter does nothing and nothing assigns the field, so this reads 0.
        /// </summary>
        public double PorcentajeEventos
        {
            get
            {
                return porcentajeEventos;
            }
            set
            {
            }
        }
        public int PacientesPerdidos
        {
            get
            {
                return pacPerdidos;
            }
            set
            {
                pacPerdidos = value;
            }
        }
        
        public int PacientesCruzados
        {
            get
            {
                return pacCross;
            }
            set
            {
                pacCross = value;
            }
        }
        
        public int PacientesNonComp
        {
            get
            {
                return pacNonComp;
            }
            set
            {
                pacNonComp = value;
            }
        }

        public int PacientesCrossNonComp
        {
            get
            {
                return pacCrossNonComp;
            }
            set
            {
                pacCrossNonComp = value;
            }
        }

        public double Outcome
        {
            get
            {
                return outcome;
            }
            set
            {
                outcome = value;
            }
        }

        public double OutcomeLimpios
        {
            get
            {
                return outcomeLimpios;
            }
            set
            {
                outcomeLimpios = value;
            }
        }

    }
}
