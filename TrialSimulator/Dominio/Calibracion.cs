using System;
using System.Collections;
namespace TrialSimulator.Dominio 
{
	
	///<summary>
	/// Clase que calcula la calibracion por si solo.
	/// Finds the base event risk p0 so that the model's mean event probability over every
	/// combination of variable values matches the control group rate.
	///</summary>
	public class Calibracion
	{
		private Modelo modelo;
		private double pesoMedio; //promedio de las densidades de los casos invalidos
		private double probGrupoControl;//probabilidad de que el grupo control tenga el evento elegido en algun component del modelo logistico
		private double p0; //probabilidad de que ocurra el evento si el paciente en cuestion pertenece al grupo de control
		private int invalidado; //si es mayor a cero el modelo es invalido
		private ArrayList variables; //variables del modelo
		/// <summary>
		/// Constructor de calibracion
		/// </summary>
		/// <param name="mod">el modelo en cuestion</param>
		/// <param name="probGrupoCont">probabilidad de que ocurra el grupo control</param>
		public Calibracion(Modelo mod, double probGrupoCont)
		{
			modelo = mod;
			pesoMedio = 0.0;
			probGrupoControl = probGrupoCont;
			// p0 starts just above zero because Math.Log(0) is negative infinity.
			p0 = 0.00001;
			invalidado = 0;
			variables = mod.Variables;
		}
		/// <summary>
		/// recCompurarPy es la funcion recursiva que desciende en el arbol generado por
		/// el modelo logistico. Recorriendo todas las combinaciones llega a calcular las ultimas
		/// ramas con todas sus PRCs y peso, sumando si es valido o si no acumula peso medio e invalidados
		/// </summary>
		/// <param name="dim">dimencion en la que se encuentra el recorrido. El arbol tiene como maximo variables.Count de dimensiones</param>
		/// <param name="logPy">logaritmo de la probabilidad de ocurrencia del evento en cuestion ya calculado</param>
		/// <param name="peso">peso de la hoja acumulado hasta el momento </param>
		/// <returns>lleva acumulado la sumatoria de los pesos de las hojas</returns>
		public double recComputarPy(int dim, double logPy, double peso)
		{
			double cond;
			ArrayList valor;
			// At a leaf the chance is p0 times the product of the relative risks on the path. Logs
			// are added so the product is built one step at a time.
			if(dim == variables.Count)//es una hoja
			{
				logPy += Math.Log(p0);
				// logPy >= 0 means the leaf chance is 1 or more. It is counted as invalid and
				// capped at 1 so the mean stays usable.
				if(logPy >= 0)//invalido
				{
					invalidado++;
					cond = 1.0;
				}
				else//valido
					cond = Math.Exp(logPy);
				// Leaf weight is the product of the value probabilities on the path. Example:
				// values with chances 0.3 and 0.5 and a leaf chance of 0.2 add 0.03.
				pesoMedio += cond * peso;
			}
			else
			{
				valor = ((VariableDiscreta)variables[dim]).Valores;
				// Work grows as the product of the value counts: three variables with four values
				// each give 64 leaves.
				foreach(ValorDiscreto val in valor)
					recComputarPy( dim + 1, logPy + Math.Log(val.RiesgoRelativo), peso * val.Probabilidad);
			}
			// The accumulated total lives in the field, so callers must reset pesoMedio before the
			// top call, as calcularPy does.
			return pesoMedio;
		}//recComputarPy
		
		/// <summary>
		/// Calcula la probabilidad media del evento
		/// Usando recComputarPy
		/// </summary>
		/// <returns>double</returns>
		public double calcularPy()
		{ //iniciamos las variables y lo llamamos a la recursiva
			int dim;
			double logPy, peso;
			
			dim=0;
			logPy=0.0;
			peso= 1.0;
			
			// Invalid leaves are not reset here, so they keep adding up across every p0 that is
			// tried.
			pesoMedio=0.0;
			
			
			return recComputarPy(dim, logPy, peso);
		}
		/// <summary>
		/// Metodo que aumenta p0 en pasos de presi / 100 hasta que la probabilidad calculada
		/// difiera de la del grupo control en menos de presi / 10, o p0 llegue a 1
		/// </summary>
		/// <param name="presi">La precision con la que quiere calibrar (0.1, 0.01, 0.001)
		/// </param>
		public void elegirP0(double presi)
		{
			double sP;
			sP= 0.0;
			// sP starts at 0, so the loop always runs at least once unless the control rate is
			// below presi/10. It stops at p0 >= 1 even when no match was found.
			while(p0 < 1 && Math.Abs(sP - probGrupoControl) >= ( presi / 10  ))//la calibracion la consideramos bien hecha si la diferencia es menor a presi / 10
			{
				// Example: with presi 0.01, p0 rises by 0.0001 each step and the target tolerance
				// is 0.001.
				p0 = p0 + presi / 100 ;
				sP = calcularPy();
			}
		}//elegirP0
		/// <summary>
		/// El metodo que es llamado para calcular calibracion
		/// Reduce el tiempo de cpu llamando a elegirP0 con precision creciente
		/// </summary>
		public void eligirP001P0()
		{/* queremos hacer esta funcion lo mas eficiente posible: empezamos por lo menos preciso (p = 0.1),
retrocedemos y reiniciamos con mayor precision, hasta 0.001.
La validez de la calibracion se verifica luego mediante invalidado. Si tiene el valor 0, esta calibrada.
*/ 	
			double p;
			p = 0.1;
			elegirP0(p);
			
			// Steps back by a fixed margin of 0.2, twice the 0.1 precision, so the finer pass
			// starts below the match it must find again.
			p0 = p0 - 0.2;
			if(p0 < 0)
				p0 = 0.00001;
			
			p = 0.01;
			elegirP0(p);
			
			// Same step back for the 0.01 pass before the final 0.001 pass.
			p0 = p0 - 0.02;
			if(p0 < 0)
				p0 = 0.00001;
			p = 0.001;
			elegirP0(p);
		}
		
		/// <summary>
		/// Getter y setter de la variable p0 de calibracion
		/// </summary>
		public double P0
		{
			get
			{
				return p0;
			}
			// The setter does nothing, so P0 can only change through calibration.
			set
			{
			}
		}
		
		///<summary>
		///Getter y setter para la variable invalidado de calibracion
		///</summary>
		public int Invalidado
		{
			get
			{
				return invalidado;
			}
			
			set
			{
			}
		}
	}
}//namespace
