/*
 * One subgroup of a Taylor treatment group, holding a name and four probabilities (outcome,
 * crossover, lost to follow-up, non-compliance) stored as passed and exposed read-only.
 */
namespace TrialSimulator.Dominio 
{
	///// Summary description for SubgrupoTratamientoTaylor.

	public class SubgrupoTratamientoTaylor
	{
		private string nombre;
        private double probOutcome;
        private double probFalsoPositivo;
        private double probFalsoNegativo;
        private double probCrossover;
        private double probLostToFollowsUp;
        private double probNonCompliance;
        private double probCointevention;


        /// <summary>
        /// Values are stored unscaled; chequeoWT expects outcome in (0, 1] and the other three in
        /// [0, 1].
        /// </summary>
        public SubgrupoTratamientoTaylor(string nom, int id, double probOut, double pCross, double l2fu, double nonComp)
        {
            // Subgroup names appear in chequeoWT error messages as group / subgroup.
            nombre = nom;
            probOutcome = probOut;
            probCrossover = pCross;
            probLostToFollowsUp = l2fu;
            probNonCompliance = nonComp;
        }

        public string Nombre
        {
            get
            {
                return nombre;
            }
        }

        /// <summary>
        /// No setters exist, so a subgroup's rates are fixed once constructed.
        /// </summary>
        public double ProbabilidadOutcome
        {
            get
            {
                return probOutcome;
            }
           
        }

        public double ProbabilidadCrossover
        {
            get
            {
                return probCrossover;
            }

        }

        public double ProbabilidadLostToFollowsUp
        {
            get
            {
                return probLostToFollowsUp;
            }

        }

        public double ProbabilidadNonCompilance
        {
            get
            {
                return probNonCompliance;
            }

        }

    }

}
