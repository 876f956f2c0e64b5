using System.Collections;

namespace TrialSimulator.Dominio 
{
	///// Summary description for Paciente.
	public class Paciente
	{
		/// <summary>
		/// Assigned group: 0 is control, 1 is the other group. grupoFinal is the group after any
		/// crossover.
		/// </summary>
		private int grupo; // 0 -- control, 1 -- lo que el nuevo(la variable en estudio de acuerdo a la enfermedad)
		private int grupoFinal;
		private ArrayList perdidos; //si la posicion en el array es cero: perdido en el grupo 0, en 1 se perdio en el grupo 1
		private double logProbGrupoControl; // el log de la prob que el paciente pertenezca al grupo control:
											//sumamos los logaritmos de las probabilidades variables YA ASIGNADAS y le sumamos el logaritmo
											// del P0 que es la probabilidad de que ocurra el evento en determinada variable
											//luego en la seccion calibracion calculamos el P0 que mejor ajusta
		private double probGrupoControl;	//este valor es igual al del campo superior pero sin calcular logaritmos
		private ArrayList eventosPorGrupos;
		private	Randomizador rand;
		private bool cruzado;
		private ArrayList variables;
		private Estudio estudio;
        private ArrayList probGrupos;
        private int posLostToFollowsUp;
        private double probLostToFollowsUp;
        private bool sePerdio;
	
		/// <summary>
		/// constructor para el paciente
		/// </summary>
		/// <param name="est">estudio para completar grupos de variables</param>
		/// <param name="random">randomizador del ensayo, se crea 1 por ensayo y se le pasa a pacientes subordinados</param>
		public Paciente(Estudio est, Randomizador random)
		{
			estudio = est;
            variables = est.Modelo.Variables;
			rand = random;
            probGrupos = new ArrayList();
            eventosPorGrupos = new ArrayList();
            perdidos = new ArrayList();
            // Needs at least one variable, or the index returned is -1.
            posLostToFollowsUp = doyIndiceVarLostTwoFollowsUp();
            // Reads groups 0 and 1 directly, so at least two groups are needed. The larger loss
            // rate of the two is kept.
            if (((GrupoTratamiento)estudio.Grupos[0]).ProbabilidadPerdidos > ((GrupoTratamiento)estudio.Grupos[1]).ProbabilidadPerdidos)
                probLostToFollowsUp =((GrupoTratamiento)estudio.Grupos[0]).ProbabilidadPerdidos;
            else
                probLostToFollowsUp =((GrupoTratamiento)estudio.Grupos[1]).ProbabilidadPerdidos;

            sePerdio = false;
		}//constructor

        /// <summary>
        /// cada ves que llamo a esta funcion le asigno los valores Discr. a cada una de las variables del modelo
        /// </summary>
        /// <param name="pac">indic. No. de Pac que esta randomizando</param>
        public void randomizarPaciente(int pac)
        {
            // Each call appends to the shared variables' ValoresAsignados lists. The first patient
            // of a trial empties them, so index pac holds this trial's patient pac.
            foreach (VariableDiscreta var in variables)
            {
                if (pac == 0)
                    var.ValoresAsignados.Clear();
                var.ValoresAsignados.Add( rand.randomizarValorDiscreto(var.Valores));
            }
        }

        /// <summary>
        /// Funcion que randomiza para ver si hubieron eventos en cada grupo de tratamiento
        /// segun la probabilidad del grupo control por el riesgo relativo del grupo
        /// </summary>
        public void calcularEventosPorGrupos()
        {
            eventosPorGrupos.Clear();
            double probilidadPorGrupos; // va a tomar valores riesgoRealtivo * probabilidadGrupoControl
            double riesgoRelativo;
            int tieneEvento;
            foreach (GrupoTratamiento g in estudio.Grupos)
            {
                riesgoRelativo = g.RiesgoRelativo;
                // The product is not capped. A value above 1 still works, because the draw returns
                // 1 whenever NextDouble is at or below it.
                probilidadPorGrupos = probGrupoControl * riesgoRelativo;
                tieneEvento = rand.randomizarNumeroCeroUno(probilidadPorGrupos);
                eventosPorGrupos.Add(tieneEvento);
            }
        }

        /// <summary>
        /// Se verifica que el paciente se haya o no perdido del grupo que se le asigno
        /// </summary>
        /// <param name="pac">numero del paciente para mas informacion</param>
        /// <param name="grupoPac">grupo al que pertenece el paciente envuelto en estudio o control</param>
        public void calcularPerdidaFinal(int pac, int grupoPac)
        {
            // Uses the loss rate of the patient's own group, not probLostToFollowsUp.
            sePerdio = rand.randomizarNumeroCeroUno(((GrupoTratamiento)estudio.Grupos[grupoPac]).ProbabilidadPerdidos) == 1;
        }//calcularPerdidaFinal

        public bool SePerdioFinalmente
        {
            get
            {
                return sePerdio;
            }
            set
            {
                
            }
        }

        /// <summary>
        /// Calculamos si el paciente fue cruzado o no
        /// </summary>
        /// <param name="probCruzamiento">la probavilidad de crizamiento de pacientes para ese grupo</param>
        public void calcularCruzamiento(double probCruzamiento)
        {
            cruzado = (rand.randomizarNumeroCeroUno(probCruzamiento) == 1);
            grupoFinal = grupo;
            if (cruzado)
                grupoFinal = (grupo + 1) % 2;
        }

        public int Grupo
        {
            get
            {
                return grupo;
            }
            set
            {
                grupo = value;
            }
        }

        /// <summary>
        /// Busca el indice de la variable de tipo l2fu, o la ultima si no la hay
        /// </summary>
        /// <returns></returns>
        public int doyIndiceVarLostTwoFollowsUp()
        {
            bool encontrada = false;
            int i=0;

            // Falls back to the last variable when none has Tipo "l2fu".
            int indice = variables.Count - 1;
            while(i < variables.Count && !encontrada)
            {
                if(((VariableDiscreta)variables[i]).Tipo == "l2fu")
                {
                    encontrada = true;
                    indice = i;
                }
                i++;
            }
            return indice;
        }
        /// <summary>
        /// Metodo que devuelve el log de la probabilidad del paciente de pertenecer al grupo de control
        /// </summary>
        public double LogProbGrupoControl
        {
            get
            {
                return logProbGrupoControl;
            }
            set
            {
                logProbGrupoControl = value;
            }
        }
        /// <summary>
        /// Probabilidad del paciente en el grupo control sin logaritmos
        /// </summary>
        public double ProbGrupoControl
        {
            get
            {
                return probGrupoControl;
            }
            set
            {
                probGrupoControl = value;
            }
        }

        public ArrayList ProbGrupos
        {
            get
            {
                return probGrupos;
            }
            set
            {
                probGrupos = value;
            }
        }

        public ArrayList EventosPorGrupos
        {
            get
            {
                return eventosPorGrupos;
            }
            set
            {
                eventosPorGrupos = value;
            }
        }

        public bool Cruzado
        {
            get
            {
                return cruzado;
            }
            set
            {
            }
        }

        /// <summary>
        /// Metodo que devielve el grupo final o sea donde cae efectivamente el paciente (cruzado/no cruzado)
        /// </summary>
        public int GrupoFinal
        {
            get
            {
                return grupoFinal;
            }
        }

        /// <summary>
        /// Returns the model's shared variable list, not a copy for this patient.
        /// </summary>
        public ArrayList VariablesYaAsignadas
        {
            get
            {
                return variables;
            }
            set
            {
                
            }
        }

	}

}
