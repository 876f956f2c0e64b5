using System.Collections;
using System.Data;

namespace TrialSimulator.Dominio
{
	/// <summary>
	/// Esta clase se encarga de llevar a cabo la ejecucion del sistema
	/// </summary>
	public class Simulador
	{
		/// <summary>
		/// Constructor oculto, usar el patron singleton
		/// </summary>
		private	Simulador(){}
		
		/// <summary>
		/// One shared instance, created lazily. The creation is not guarded against threads.
		/// </summary>
		private static Simulador sim = null; //patron singleton
		
		//variables
		/// <summary>
		/// Holds a single study at a time. The methods below act on it and fail with a null
		/// reference if none has been created.
		/// </summary>
		private Estudio estudio = null;
		private	Motor mot = null;
		private AnalisisTrial analisis = null;
		private ChequeoDatosEntrada chequeo = new ChequeoDatosEntrada();
		private int fallidos = 0;
		
		/// <summary>
		/// Chequear que todos los datos ingresados del estudio actual sean correctos en el tipo Taylor
		/// </summary>
		public void chequearDatosEntradaWT()
		{
            chequeo.chequeoWT(estudio);
		}

        /// <summary>
        /// Chequear los datos ingresados del estudio actual en los tipos EEBB OPS
        /// </summary>
        public void chequearDatosEntradaEB()
        {
            chequeo.chequeoEB(estudio);
        }
        
        /// <summary>
		/// Metodo para almacenar una unica instancia de la clase Simulador.
		/// </summary>
		/// <returns></returns>
		public static Simulador obtenerInstancia()
		{
			if(sim == null)
				sim = new Simulador();
			return sim;
		}

        /// <summary>
        /// limpiar el estudio en el cual el usuario se encuentra trabajando
        /// </summary>
        public void limpiarEstudio()
        {
            estudio = null;
        }

		/// <summary>
		/// Devuelve el estudio con el que se esta trabajando
		/// </summary>
		/// <returns></returns>
		public Estudio obtenerEstudioActual()
		{
			return estudio; 
		}
		
		/// <summary>
		/// Crea un estudio dado datos del usuario
		/// </summary>
		/// <param name="nombre">nombre</param>
		/// <param name="resultadoPrimario">resultadoPrimario</param>
		/// <param name="comp">el modelo</param>
		/// <param name="grupos">grupos</param>
		/// <param name="cantSim">cant de sim</param>
		/// <param name="cantPac">cant de pac</param>
		/// <param name="autor">autor del ensayo hipotetico</param>
		/// <param name="tipoModelo">tipo del modelo</param>
		public void crearEstudio(string nombre, string resultadoPrimario, ArrayList comp, ColeccionGrupoTratamiento grupos, int cantSim, int cantPac, string autor, string tipoModelo)
		{
			// An empty id makes Estudio use the current ticks. The date string passed in is
			// ignored.
			estudio = new Estudio("", nombre, resultadoPrimario, grupos, cantSim, cantPac, autor, "mm-dd-yyyy");
            estudio.Modelo = new Modelo(tipoModelo, comp);
		}

        /// <summary>
        /// Crea un estudio con Taylor
        /// </summary>
        /// <param name="id">identificador del estudio</param>
        /// <param name="nombre">nombre del calculo</param>
        /// <param name="resultadoPrimario">resultado primario</param>
        /// <param name="comp">grupos de tratamiento del modelo</param>
        /// <param name="cantSim">cant de sim</param>
        /// <param name="cantPac">cant de pac</param>
        /// <param name="creador">autor del ensayo hipotetico</param>
        public void crearEstudioTaylor(string id, string nombre, string resultadoPrimario, ArrayList comp, int cantSim, int cantPac, string creador)
        {
            estudio = new Estudio(id, nombre, resultadoPrimario, cantSim, cantPac, creador);
            // Taylor studies have no ColeccionGrupoTratamiento, so Grupos stays null. Calibration
            // and chequeoEB need groups and cannot run on them.
            estudio.Modelo = new Modelo("Taylor", comp);
        }

        /// <summary>
        /// Metodo que crea un nuevo grupo de tratamiento Taylor
        /// </summary>
        /// <param name="nom">nombre del grupo</param>
        /// <param name="id">id del grupo</param>
        /// <param name="probPac">probabilidad de pertenecer a ese grupo</param>
        /// <param name="probCnt">probabilidad de outcome en el grupo control</param>
        /// <param name="subgrupos">subgrupos del grupo</param>
        /// <param name="cantPac"> cantidad de pacientes en estudio</param>
        /// <returns></returns>
       public GrupoTratamientoTaylor crearNuevoGrupoTratamientoTaylor(string nom, int id, double probPac, double probCnt, ArrayList subgrupos, double cantPac)
        {
            return new GrupoTratamientoTaylor(nom, id, probPac, probCnt, subgrupos, cantPac);
        }

        /// <summary>
        /// Deja los datos del estudio sin cambios
        /// </summary>
        /// <returns>siempre verdadero</returns>
        public bool operacionesMatematicasAlEstudio()
        {
          // Always returns true without changing anything.
          return true;
         }

		/// <summary>
		/// crea un nuevo grupo obsoleto 
		/// </summary>
		/// <param name="nombre">nombre</param>
		/// <param name="id">id</param>
		/// <param name="porcPert">porcPert</param>
		/// <param name="porcOcurrControl">porcOcurrControl</param>
		/// <param name="porcOcuGrupo">porcOcuGrupo</param>
		/// <param name="porcL2FU">porcL2FU</param>
		/// <param name="porcCruzamiento">porcCruz</param>
		/// <param name="esCon">esCon</param>
		/// <returns></returns>
		public GrupoTratamiento creaNuevoGrupo(string nombre, int id, double porcPert, double porcOcurrControl, double porcOcuGrupo, double porcL2FU, double porcCruzamiento, bool esCon)
		{
			return new GrupoTratamiento(nombre, id, porcPert, porcOcurrControl, porcOcuGrupo, porcL2FU, porcCruzamiento, esCon);
		}

		/// <summary>
		/// crear una variable discreta
		/// </summary>
		/// <param name="nombre">nombre del box</param>
		/// <param name="tipo">tipo de la variable</param>
		/// <param name="porcentajeProporcion">probabilidad de que pase</param>
		/// <param name="riesgoRelativo">"proporcion" como le llaman</param>
		/// <param name="cantPac">cantidad de pacientes</param>
		/// <returns></returns>
		public Variable crearNuevaVariable(string nombre, string tipo, double porcentajeProporcion, double riesgoRelativo, int cantPac)
		{
			return new VariableDiscreta(nombre, tipo, porcentajeProporcion, riesgoRelativo, cantPac);
		}
		
		/// <summary>
		/// Returns false when any leaf tried during calibration reached a probability of 1 or more.
		/// </summary>
		public bool correrCalibracion()
		{
			return estudio.calibrar();
		}
		//correre la simulacion
		public DataSet correrSimulacion()
		{
			fallidos = 0;
			mot = new Motor(estudio);
			// This object is replaced straight away by the one the Motor returns.
			analisis = new AnalisisTrial(estudio);
			analisis = mot.correrSimulacion();
			// Only valid after correrSimulacion; before that it stays 0.
			fallidos = analisis.CantidadDeFallidos;
			return analisis.Resultado; //para que las viejas simulaciones funcinen
		}

		public int cantidadFallidos()
		{
			return fallidos;
		}

		public void obtenerSumario()
		{
			// Creates the object and does nothing else.
			Utilitario util = new Utilitario();
		}

		public double obtenerCalibracion()
		{
			return estudio.P0;
		}

		public int simulacionActual()
		{
			// Throws if no simulation has been started, because mot is null until then.
			return mot.SimulacionActual;
		}

        /// <summary>
        /// Metodo para crear subgrupos de las grillas
        /// </summary>
        /// <param name="nombre"></param>
        /// <param name="id"></param>
        /// <param name="probOut"></param>
        /// <param name="probCross"></param>
        /// <param name="probL2FU"></param>
        /// <param name="probNonComp"></param>
        /// <returns></returns>
        public SubgrupoTratamientoTaylor creaNuevoSubgrupoTratamientoTaylor(string nombre, int id, double probOut, double probCross, double probL2FU, double probNonComp)
        {
            return new SubgrupoTratamientoTaylor(nombre, id, probOut, probCross, probL2FU, probNonComp);
        }
	}//end class Simulador: Singleton
}//end namespace Dominio
