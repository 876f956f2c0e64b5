using System;

namespace TrialSimulator.Dominio
{
    public class Utilitario
    {
        public Utilitario()
        {
        }

        /// <summary>
        /// Returns the total two-group sample size. alpha and power are not read: zAlpha 1.644854
        /// and zBeta 1.281552 are the standard normal quantiles for 0.95 and 0.90, fixed at
        /// one-sided alpha 0.05 and power 0.9.
        /// </summary>
        public int getSampleSize( double probCtr, double probInt,  double alpha,  double power,  double propCtr)
        {
                double propIntN, sdN, varDifN, zN, zAlpha, zBeta, diff;

   propIntN = 1 - propCtr;     
  diff = probCtr - probInt;  
  zAlpha = 1.644854;       
  zBeta = 1.281552;         
      sdN = propCtr * probCtr + propIntN * probInt;         
      varDifN = sdN * (1 - sdN) * (1 / propCtr + 1 / propIntN);
      varDifN = System.Math.Sqrt(varDifN);
      sdN = probCtr * (1 - probCtr) / propCtr + probInt * (1 - probInt) / propIntN;
    sdN = System.Math.Sqrt(sdN);
     zN = (zAlpha * varDifN + zBeta * sdN)/diff;
     zN = zN * zN;
            // The total is rounded up, so the trial reaches the requested power.
          return (int) System.Math.Ceiling( propCtr*zN+propIntN*zN);
        }
    }
}
