using System;
using System.Collections;

namespace TrialSimulator.Dominio
{
	///// Summary description for Randomizador.
	public class Randomizador
	{
		private Random aleat;

		public Randomizador()
		{
			// A new Random seeded from the clock. Randomizers made in quick succession can repeat
			// the same sequence.
			aleat = new Random();
		}

        /// <summary>
        /// Picks a value by walking the cumulative probabilities. If the draw is at or below the
        /// first value's probability, the first value is kept at once.
        /// </summary>
        public int randomizarValorDiscreto(ArrayList val)
        {
            int indice,
                anterior,
                valorDevuelto;
            //ahno que ahnade para ir sumando las probabilidades de que sea
            //cada valor
            double anho = 0.0;

			//calculo un No. aleatorio
            double numeroR = 0.0;
            numeroR = aleat.NextDouble();
            
            anterior = ((ValorDiscreto)val[0]).Valor; //para inicializarla variable

            int limite = val.Count;
            anho = 0.0; //valor acumulado de la probabilidad
			indice = 0; //indice de recorrerl el array de valores discretos desde el comienzo
			valorDevuelto = anterior;
			// Each loop step records the current value before adding its probability, so the value
			// returned is the first one whose running sum reaches the draw. Example: chances 0.2
			// and 0.8 with a draw of 0.5 give the second value.
			while(indice < limite  && numeroR > anho && numeroR > ((ValorDiscreto)val[0]).Probabilidad)
			{
				valorDevuelto = ((ValorDiscreto)val[indice]).Valor;

				anho += ((ValorDiscreto)val[indice]).Probabilidad;
				indice++;
			}//while

			return valorDevuelto;
        }

		public int randomizarGrupo(ColeccionGrupoTratamiento grupo)
		{
			int indice,
                anterior,
                valorDevuelto;
			double anho = 0.0;
			double numeroR = 0.0;
			numeroR = aleat.NextDouble();
			
			anterior = ((GrupoTratamiento)grupo[0]).IdGrupo; //para inicializarla variable

			valorDevuelto = anterior;

			int limite = grupo.Count;
			anho = 0.0; //valor acumulado de la probabilidad
			// The same cumulative walk over group shares, returning IdGrupo. When the shares sum
			// below the draw, the last group is returned.
			for(indice = 0; indice < limite && numeroR > anho && numeroR > ((GrupoTratamiento)grupo[0]).Probabilidad; indice ++)
			{
				valorDevuelto = ((GrupoTratamiento)grupo[indice]).IdGrupo;

				anho += ((GrupoTratamiento)grupo[indice]).Probabilidad;
			}//for
			
			return valorDevuelto;
		}

        public int randomizarGrupoTaylor(ArrayList grupo)
        {
            int indice,
                anterior,
                valorDevuelto;
            double anho = 0.0;
            double numeroR = 0.0;
            numeroR = aleat.NextDouble();

            anterior = ((GrupoTratamientoTaylor)grupo[0]).IdGrupo; //para inicializarla variable

            valorDevuelto = anterior;

            int limite = grupo.Count;
            anho = 0.0; //valor acumulado de la probabilidad
            // The same walk using ProbabilidadPacEnEstudio, which chequeoWT checks sums to 1.
            for (indice = 0; indice < limite && numeroR > anho && numeroR > ((GrupoTratamientoTaylor)grupo[0]).ProbabilidadPacEnEstudio; indice++)
            {
                valorDevuelto = ((GrupoTratamientoTaylor)grupo[indice]).IdGrupo;

                anho += ((GrupoTratamientoTaylor)grupo[indice]).ProbabilidadPacEnEstudio;
            }//for

            return valorDevuelto;
        }

		/// <summary>
		/// Metodo que dependiendo de la probabilidad del evento que se le pase como parametro
		/// devuelve 1 o 0. Siendo 1 que se produzca el evento
		/// </summary>
		/// <param name="probQueSeaUno">la probabilidad de que sea uno</param>
		/// <returns></returns>
		public int randomizarNumeroCeroUno(double probQueSeaUno)
		{
            // A probability of 0 always gives 0. Without this check a draw of exactly 0.0 would
            // count as an event.
            if (probQueSeaUno == 0)
            {
                return 0;
            }
            else
            {
                double numRandom = aleat.NextDouble();
                // The test is <=, so a probability of 1 or more always gives 1.
                if (numRandom <= probQueSeaUno)
                    return 1;
                else
                    return 0;
            }
		}
	}//class
}
