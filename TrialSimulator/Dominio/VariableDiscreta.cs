/*
 * A discrete variable holds a list of ValorDiscreto options and a per-patient list of assigned
 * values, which starts empty and is read by index. Values are looked up by number through
 * obtenerValorDiscreto.
 */
using System;
using System.Collections;

namespace TrialSimulator.Dominio
{
    public class VariableDiscreta : Variable
    {
        
        private ArrayList valoresAsignados;
        private String tipo;
        private ArrayList valores;

        public VariableDiscreta(string nombre, String tip, ArrayList valores):
            base(nombre)
        {
            this.valores = valores;
            tipo = tip;
            valoresAsignados = new ArrayList();
        }


    /// <summary>
    /// Builds a binary variable from a percentage: value 0 is labeled NN with relative risk 1.0,
    /// and value 1 is named after the variable with relative risk rR. Example: 30 gives
    /// probabilities 0.7 and 0.3.
    /// </summary>
    public VariableDiscreta(String nombre, string tip,double porcentajeDeOcurr, double rR, int cantPac):
            base(nombre)
        {
            valores = new ArrayList();
           
            ValorDiscreto vd = new ValorDiscreto(0 , "NN" ,  1 - porcentajeDeOcurr / 100.0 , 1.0 );
            valores.Add(vd);
            
            ValorDiscreto vd2 = new ValorDiscreto(1 , nombre , porcentajeDeOcurr / 100.0 , rR);
            valores.Add(vd2);
            
            tipo = tip;
            valoresAsignados = new ArrayList();
        }

        #region Metodos
        /// <summary>
        /// A linear search returns the first value whose Valor equals i, or null when none matches.
        /// </summary>
        public ValorDiscreto obtenerValorDiscreto(int i)
        {
            foreach (ValorDiscreto v in valores)
                if (v.Valor == i)
                    return v;

            return null;
        }
        
        #endregion
        #region Set y Get
        /// <summary>
        /// The getters return the stored lists themselves, and the setters ignore assignments.
        /// </summary>
        public ArrayList Valores
        {
            get { return valores; }
            set { }
        
        }
        public ArrayList ValoresAsignados
        {
            get { return valoresAsignados; }
            set {}
        }
        public String Tipo
        {
            get { return tipo; }
            set { }
        }
        #endregion
    }
}
