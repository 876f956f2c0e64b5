/*
 * Base type carrying only a name that can be changed; VariableDiscreta adds its values.
 */
using System;

namespace TrialSimulator.Dominio
{
    public class Variable
    {
        private String nombre;

        public Variable(String nom)
        {
            nombre = nom;
        }
        public String Nombre
        {
            set { nombre = value; }
            get { return nombre; }
        }
    }
}
