using System;
using TrialSimulator.Dominio.Exepciones;

namespace TrialSimulator.Dominio
{
	/// <summary>
	/// Summary description for ChequeoDatosEntrada.
	/// </summary>
	public class ChequeoDatosEntrada
	{
		public ChequeoDatosEntrada()
		{
			
		}

        /// <summary>
        /// Chequear que todos los datos ingresados sean correctos en el tipo Taylor
        /// </summary>
        /// <param name="est">Toma el estudio para saber que datos son los que debe chequear</param>
        public void chequeoWT(Estudio est)
        {
			//variables para diferenciar que datos a chequeado con diferentes valores
            string varGruEst = "";
            string varGruPacCntrl = "";
            string varSubGruOut = "";
            string varSubGruCross = "";
            string varSubGruL2fu = "";
            string varSubGruNonComp = "";
            string varSubGruOutSim = "";
            double sumaProbGru = 0.0;

			//chequea si no hay valores bajos
            if (est.Simulaciones <= 0)
                throw new ExepcionChequeo("You must enter 1 o more simulations");

			//chequea los valores ingresados en la grilla
            GrupoTratamientoTaylor g;
            SubgrupoTratamientoTaylor sub;
            for (int i = 0; i < est.Modelo.Grupos.Count; i++)
            {
                g = (GrupoTratamientoTaylor)est.Modelo.Grupos[i];
                sumaProbGru += g.ProbabilidadPacEnEstudio;

                //si patients in study esta mal guardo el nombre del grupo para avisar
                if (g.ProbabilidadPacEnEstudio <= 0 || g.ProbabilidadPacEnEstudio > 1)
                    varGruEst = g.Nombre;

                //si patients controll untreated esta mal guardo el nombre del grupo para avisar
                if (g.ProbabilidadPacControl <= 0 || g.ProbabilidadPacControl > 1)
                    varGruPacCntrl = g.Nombre;

                for (int k = 0; k < g.Subgrupos.Count; k++)
                {
                    sub = (SubgrupoTratamientoTaylor)g.Subgrupos[k];
                    // The outcome rate must be above 0, but crossover, loss and non-compliance may
                    // be 0.
                    if ( sub.ProbabilidadOutcome <= 0 || sub.ProbabilidadOutcome > 1)
                        varSubGruOut = g.Nombre + " / " + sub.Nombre;

                    if (sub.ProbabilidadCrossover < 0 || sub.ProbabilidadCrossover > 1)
                        varSubGruCross = g.Nombre + " / " + sub.Nombre;

                    if (sub.ProbabilidadLostToFollowsUp < 0 || sub.ProbabilidadLostToFollowsUp > 1)
                        varSubGruL2fu = g.Nombre + " / " + sub.Nombre;

                    if (sub.ProbabilidadNonCompilance < 0 || sub.ProbabilidadNonCompilance > 1)
                        varSubGruNonComp = g.Nombre + " / " + sub.Nombre;

                }
            }

            // Rounding to 3 places lets small float errors through. Example: 0.333+0.333+0.334
            // rounds to 1.
            if (Math.Round(sumaProbGru,3) != 1)
                throw new ExepcionChequeo("The included subgroups probablities sum must be 100");

            if (varGruEst != "")
                throw new ExepcionChequeo("'Study patients (%)' must be > 0 and < 100. Check the subgroup '" + varGruEst + "'");

            if (varGruPacCntrl != "")
                throw new ExepcionChequeo("'Outcame rate if untreated (%)' must be > 0 and < 100. Check the subgroup '" + varGruPacCntrl + "'");

            // Nothing in this method sets varSubGruOutSim, so this check never throws.
            if (varSubGruOutSim != "")
                throw new ExepcionChequeo(varSubGruOutSim);

            if (varSubGruOut != "")
                throw new ExepcionChequeo("'Outcome rate (%)' must be > 0 and < 100. Check the subgroup '" + varSubGruOut + "'");

            if (varSubGruCross != "")
                throw new ExepcionChequeo("'Crossover (%)' must be > 0 and < 100. Check the subgroup '" + varSubGruCross + "'");

            if (varSubGruL2fu != "")
                throw new ExepcionChequeo("'Lost to follow-up (%)' must be > 0 and < 100. Check the subgroup '" + varSubGruL2fu + "'");

            if (varSubGruNonComp != "")
                throw new ExepcionChequeo("'Non-compliance (%)' must be > 0 and < 100. Check the subgroup '" + varSubGruNonComp + "'");
        }

        /// <summary>
        /// Chequear los datos ingresados en los tipos EEBB OPS
        /// </summary>
        /// <param name="est">Toma el estudio para saber que datos chequea</param>
        public void chequeoEB(Estudio est)
        {
            string varGruEst = "";
            string varSubGruOut = "";
            string varSubGruL2fu = "";
            string varSubGruCross = "";
            double sumaProbGru = 0.0;

            //toma los grupos de tratamientos e itera chequeando el valor de las probabilidades
            GrupoTratamiento g;
            // Reads est.Grupos, not est.Modelo.Grupos as in chequeoWT.
            for (int i = 0; i < est.Grupos.Count; i++)
            {
                g = (GrupoTratamiento)est.Grupos[i];
                sumaProbGru += g.Probabilidad;

                //si no es valida la probabilidad de que pertenesca guardo el nombre del grupo para avisar
                if ( g.Probabilidad <= 0 || g.Probabilidad > 1)
                    varGruEst = g.Nombre;

                //si no es valido el porcentaje de ocurrencia guardo el nombre del grupo para avisar
                if (g.PorcentajeDeOcurrencia <= 0 || g.PorcentajeDeOcurrencia > 100)
                    varSubGruOut = g.Nombre;
                if (g.ProbabilidadPerdidos < 0 || g.ProbabilidadPerdidos > 1)
                    varSubGruL2fu = g.Nombre;
                if (g.ProbabilidadCruzamiento < 0 || g.ProbabilidadCruzamiento > 1)
                    varSubGruCross = g.Nombre;
            }

            // As in chequeoWT, the sum rounded to 3 places must be 1.
            if (Math.Round(sumaProbGru,3) != 1)
                throw new ExepcionChequeo("The probablities sum must be 100");

            if (varGruEst != "")
                throw new ExepcionChequeo("'Study patients (N)' must have values greater than zero. Check the group '" + varGruEst + "'");

            if (varSubGruOut != "")
                throw new ExepcionChequeo("'Outcame rate (%)' must be > 0 and < 100. Check the group '" + varSubGruOut + "'");
            
            if(varSubGruL2fu != "")
                throw new ExepcionChequeo("'Lost (%)' must have values between 0 and 100. Check the group '" + varSubGruL2fu + "'");

            if(varSubGruCross != "")
                throw new ExepcionChequeo("'Crossover (%)' must have values between 0 and 100. Check the group '" + varSubGruCross + "'");
        }
	}
}
