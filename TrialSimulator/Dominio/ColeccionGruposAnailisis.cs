/*
 * A list, presized for one entry per simulation, that also carries totals of patients and events
 * and two ratio values; nothing here computes them, so callers set and read them through the
 * properties.
 */
using System.Collections;

namespace TrialSimulator.Dominio 
{
    ///<summary>
    ///Summary description for ColeccionGruposAnailisis.
    ///</summary>
    public class ColeccionGruposAnailisis : ArrayList
    {
        private int cantPac;
        private int cantEve;
        private double rr;
        private double rrr;

        /// <summary>
        /// cantSim only sets the initial capacity: the list starts empty and grows past it, and a
        /// negative count makes the base constructor throw.
        /// </summary>
        public ColeccionGruposAnailisis(int cantSim)
            : base(cantSim)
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
    }
}
