/*
 * A list, presized to the number of variables, that also stores aggregate counts (patients, lost,
 * crossed, events) and ratio figures. Each figure is a plain field behind a get/set property with
 * no checks, so the values are whatever callers last assigned and start at zero.
 */
using System.Collections;

namespace TrialSimulator.Dominio 
{
    ///<summary>
    ///Summary description for ColeccionVariablesAnailisis.
    ///</summary>
    public class ColeccionVariablesAnailisis : ArrayList
    {
        /// <summary>
        /// Counts are int, so totals summed across patients or simulations must fit in int range.
        /// </summary>
        private int cantPac;
        private int cantEve;
        private int cantPacPerdidos;
        private int cantPacCruzados;
        private double rr;
        private double rrr;
        /// <summary>
        /// The Limpios fields form a second set beside Eventos, RR and RRR; nothing here ties their
        /// values to the unsuffixed ones.
        /// </summary>
        private int cantEveLimpios;
        private double rrLimpios;
        private double rrrLimpios;
        /// <summary>
        /// aDif and nb_aDif are independent doubles with no setter logic; no relation between them
        /// is enforced here.
        /// </summary>
        private double aDif;
        private double nb_aDif;

        /// <summary>
        /// cantVariables sets only the initial capacity; Count stays 0 until items are added.
        /// </summary>
        public ColeccionVariablesAnailisis(int cantVariables) : base(cantVariables)
        {
        }
        
        public int Pacientes
        {
            get
            {
                return cantPac;
            }
            set
            {
                cantPac = value;
            }
        }

        public int PacientesPerdidos
        {
            get
            {
                return cantPacPerdidos;
            }
            set
            {
                cantPacPerdidos = value;
            }
        }

        public int PacientesCruzados
        {
            get
            {
                return cantPacCruzados;
            }
            set
            {
                cantPacCruzados = value;
            }
        }

        public int Eventos
        {
            get
            {
                return cantEve;
            }
            set
            {
                cantEve = value;
            }
        }

        public int EventosLimpios
        {
            get
            {
                return cantEveLimpios;
            }
            set
            {
                cantEveLimpios = value;
            }
        }
        /// <summary>
        /// RR and RRR are stored as given; no division, and so no guard against zero, happens in
        /// this class.
        /// </summary>
        public double RR
        {
            get
            {
                return rr;
            }
            set
            {
                rr = value;
            }
        }

        public double RRLimpios
        {
            get
            {
                return rrLimpios;
            }
            set
            {
                rrLimpios = value;
            }
        }

        public double RRR
        {
            get
            {
                return rrr;
            }
            set
            {
                rrr = value;
            }
        }

        public double RRRLimpios
        {
            get
            {
                return rrrLimpios;
            }
            set
            {
                rrrLimpios = value;
            }
        }

        public double ADif
        {
            get
            {
                return aDif;
            }
            set
            {
                aDif = value;
            }
        }

        public double Nb_ADif
        {
            get
            {
                return nb_aDif;
            }
            set
            {
                nb_aDif = value;
            }
        }

    }
}
