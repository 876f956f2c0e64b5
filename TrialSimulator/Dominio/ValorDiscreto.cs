/*
 * Holds one possible value of a discrete variable with its label, occurrence probability and
 * relative risk. Only Etiqueta can change after construction; the other setters discard the
 * assigned value.
 */
using System;

namespace TrialSimulator.Dominio
{
    public class ValorDiscreto
    {
        private int valor;
        private double probabilidad;
        private double rrRelativo;
        private String etiqueta;

        /// <summary>
        /// The arguments come in the order value, label, probability, relative risk.
        /// </summary>
        public ValorDiscreto( int val,String eti, double prob,  double rrRel)
        {
            valor = val;
            probabilidad = prob;
            rrRelativo = rrRel;
            etiqueta = eti;
        }

        public string Etiqueta
        {
            get { return etiqueta; }
            set { etiqueta = value; }
        }
        public double Probabilidad
        {
            set { }
            get { return probabilidad; }
        }
        public double RiesgoRelativo
        {
            set { }
            get { return rrRelativo; }
        }
        public int Valor
        {
            set {}
            get { return valor; }
        }
    }
}
