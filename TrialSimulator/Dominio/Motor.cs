namespace TrialSimulator.Dominio
{
	///// Summary description for Motor.
	public class Motor
	{

		private Estudio estudio;
		private AnalisisTrial analisisTrial;
		private int simulacionActual;

		public Motor(Estudio est)
		{
			estudio = est;
			analisisTrial = new AnalisisTrial(est);
		}
		/// <summary>
		/// correrSimulacion() para cada una de las iteraciones genera un ensayo
		/// Que a su vez guarda los resultados necesarios en un analisis de ensayo
		/// que devolvemos con los calculos siguientes para el usuario
		/// </summary>
		/// <returns>AnalisisTrial</returns>
		public AnalisisTrial correrSimulacion()
		{
			Trial trial = new Trial(estudio, analisisTrial);
            // Any model type other than "Logistico" runs the Taylor path.
            if (estudio.Modelo.TipoModelo == "Logistico")
            {
                // The same Trial object is reused for every simulation.
                for (int i = 0; i < estudio.Simulaciones; i++) // y ya realizamos el TRial que quueremos
                {
                    trial.correrTrialLogistico(i);
                    analisisTrial.guardarResultadosTrial(i);
                    // Set after each run so another thread can read progress. It holds the index
                    // of the last finished simulation.
                    this.SimulacionActual = i;
                }

                // Final results are worked out once, after all runs.
                analisisTrial.guardarResultadosFinales();//guaordarmos en el objeto analisisTrial los resuiltados del ensayo luego de realizar las corridas
            }
            else
            {
                for (int i = 0; i < estudio.Simulaciones; i++) // y ya realizamos el TRial que quueremos
                {
                    trial.correrTrialTaylor(i);
                    analisisTrial.guardarResultadosTrialTaylor(i);
                    this.SimulacionActual = i;
                }

                analisisTrial.guardarResultadosFinalesTaylor();//guaordarmos en el objeto analisisTrial los resuiltados del ensayo luego de realizar las corridas
            }
            return analisisTrial;
		}//correrSimulacion()

		public int SimulacionActual
		{
			get
			{
				return simulacionActual;
			}
			set
			{
				simulacionActual = value;
			}
		}
	}
}//namespace
