/*
 * A group box that treats its radio buttons as a set of numbered options and reports whether the
 * selection changed while it had focus. Each radio button's position comes from the number after
 * the last underscore in its name. valoresSeleccionadosBinario turns the checked states into a
 * string of '0' and '1' characters ordered by that position, and marcarSeleccionados reads such a
 * string back. On Enter the string is saved, and on Leave it is compared to produce CambioValor.
 * OpcionesNoExcluyentes turns off automatic checking, so CambiarRadio can toggle options
 * independently.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace org.clap.smd.graficos.controles
{
	#region Delegados y clases

	/// <summary>
	/// Signature of the Salto event; the shown code passes a plain new Exception as the payload,
	/// not as a report of a failure.
	/// </summary>
	public delegate void SaltoGBMEventHandler       (object sender, Exception e);
	
	#endregion

	/// <summary>
	/// Summary description for GroupBoxMejorado.
	/// </summary>
	public class GroupBoxMejorado : System.Windows.Forms.GroupBox
	{

		/// <summary>
		/// Container used to move focus to the next control; when it is null, the parent is used
		/// instead.
		/// </summary>
		private ContainerControl        	contenedor;
		private string                      valorAnterior;
		/// <summary>
		/// Set only on Leave, so it reflects the last completed visit, not changes still in
		/// progress.
		/// </summary>
		private bool                        cambioValor;
		private bool                        opcionesNoExcluyentes;
		public event SaltoGBMEventHandler                     Salto;

		public GroupBoxMejorado()
		{
			this.InitializeComponent();
			
			if  (Contenedor              == null)
				contenedor                         =                  (ContainerControl)(this.Parent);
						
			valorAnterior                               =                                                "";
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.valorAnterior                                    =                               "";
			this.Leave                               +=  new  EventHandler(OnLeave);
			this.Enter                               +=  new  EventHandler(OnEnter);
		}
		#endregion

		public  ContainerControl                 Contenedor
		{
			get
			{
				return  this.contenedor;
			}
			set
			{
				this.contenedor                            =               value;
			}
		}

		public  bool                             CambioValor
		{
			get
			{
				return  cambioValor;
			}
		}


		public  string ValorAnterior
		{
			get
			{
				return  this.valorAnterior;
			}
		}
		
		public  bool OpcionesNoExcluyentes
		{
			get
			{
				return  this.opcionesNoExcluyentes;
			}
			set
			{
				this.opcionesNoExcluyentes = value;

				Control					control;
				RadioButton				radiobutton;

				for  (int i                          =              0; i < this.Controls.Count; i++)
				{
					control                          =  this.Controls[i];
					// Matching the exact runtime type name means subclasses of RadioButton are not
					// affected, here and in every loop of this class.
					if  (control.GetType().ToString()=="System.Windows.Forms.RadioButton")
					{
						radiobutton                  =  (RadioButton)control;
						// With AutoCheck off, clicking a radio button no longer checks it or
						// unchecks its siblings, so several can stay checked and the state changes
						// only through code such as CambiarRadio.
						radiobutton.AutoCheck        = !this.opcionesNoExcluyentes;
					}
				}
			}
		}


		#region Controles y saltos

		private void CambiarDeControl(bool                  haciaAdelante)
		{
			// Salto de foco al control siguiente segun Numero de Orden (TabIndex).
			if  (this.contenedor             !=        null)
			{
				// SelectNextControl moves in tab order among tab stops, enters nested containers
				// and wraps at the ends; Salto is raised only when it reports that a control was
				// activated.
				if  (contenedor.SelectNextControl              (this, haciaAdelante, true, true, true))
					OnSalto                                                             (new Exception());
			}
			else
			{ 
				if  (Parent.SelectNextControl                  (this, haciaAdelante, true, true, true))
					OnSalto                                                             (new Exception());
			}
		}

		/// <summary>
		/// Returns the first radio button in Controls order, which is z-order and not necessarily
		/// tab order, or null when there is none.
		/// </summary>
		public RadioButton darPrimerRB()
		{
			Control				control;
			RadioButton			radiobutton                          =                           null;

			for  (int i                                    =                                         0; 
					(i < this.Controls.Count) && (radiobutton == null);
					 i++)
			{
				control                          =  this.Controls[i];
				if  (control.GetType().ToString()=="System.Windows.Forms.RadioButton")
				{
					radiobutton              =  (RadioButton)control;
				}
			}
			return radiobutton;
		}

		public int cantidadOpciones()
		{
			Control				control;
			int					retorno                              =                          0;

			for  (int i                                    =                                         0; 
					i                        < this.Controls.Count;
					i                                                =                          i + 1)
			{
				control                          =  this.Controls[i];
				if  (control.GetType().ToString()=="System.Windows.Forms.RadioButton")
				{
					retorno                          =  retorno + 1;
				}
			}
			return retorno;
		}

		/// <summary>
		/// With automatic checking on, normally at most one is checked, so this is 0 or 1; in
		/// non-exclusive mode any number can be.
		/// </summary>
		public int cantidadSeleccionadas()
		{
			RadioButton			radiobutton;
			Control				control;
			int					retorno                              =                          0;

			for  (int i                                    =                                         0; 
					i                        < this.Controls.Count;
					i                                                =                          i + 1)
			{
				control                          =  this.Controls[i];
				if  (control.GetType().ToString()=="System.Windows.Forms.RadioButton")
				{
					radiobutton                  =  (RadioButton)control;
					if (radiobutton.Checked)
						retorno                          =  retorno + 1;
				}
			}
			return retorno;
		}
		
		/// <summary>
		/// Builds one character per radio button at the position given by its name suffix, counted
		/// from 1. Example: rb_1, rb_2 and rb_3 with rb_2 checked give "010". A suffix that is not
		/// a number, or a position of 0 or less, throws inside the try and that button is skipped.
		/// A position above the count is ignored.
		/// </summary>
		public string valoresSeleccionadosBinario()
		{
			RadioButton			radiobutton;
			Control				control;
			string				varCodigo;
			int					varPosicion;
			int					indice;

			int cantidad                                   =
			 this.cantidadOpciones();
			// Starts as all zeros, so positions that no button names stay '0'.
			string retorno                                 =                                          "";
			retorno                                        =
			 retorno.PadLeft(cantidad, '0');

			for  (int j                                    =                                         0;
					j                        < this.Controls.Count;
					j                                                = j + 1)
			{
				control = this.Controls[j];
				if (control.GetType().ToString() ==
				 "System.Windows.Forms.RadioButton")
				{
					radiobutton = (RadioButton)control;
					varCodigo = radiobutton.Name;
					varPosicion = varCodigo.LastIndexOf("_");
					if (varPosicion != -1 && varPosicion < varCodigo.Length)
					{
						try
						{
							indice = Convert.ToInt32(varCodigo.Substring
							 (varPosicion + 1, varCodigo.Length - varPosicion - 1));
							if (indice <= cantidad)
							{
								// Replaces only the character at indice-1: for indice 2 and a
								// count of 3, one character is kept before it and one after.
								if (radiobutton.Checked)
									retorno = retorno.Substring(0, indice -
									 1) + "1" + retorno.Substring(indice, cantidad -
									 indice);
								else
									retorno = retorno.Substring(0, indice -
									 1) + "0" + retorno.Substring(indice, cantidad -
									 indice);
							}
						}
						catch
						{
						}
					}
				}
			}
			return retorno;
		}

		/// <summary>
		/// Sets each radio button from the character of valor at its name's position, the reverse
		/// of valoresSeleccionadosBinario: with valor "010", rb_2 is checked and rb_1 and rb_3 are
		/// cleared. A button whose position lies past the end of valor is cleared. There is no
		/// catch here, so a non-numeric suffix or a position of 0 throws out of this method.
		/// </summary>
		public void marcarSeleccionados(string valor)
		{
			RadioButton                        radiobutton;
			Control                            control;
			string                             varCodigo;
			int                                varPosicion;
			int                                indice;
			
			for  (int i                                    =                                         0; 
					i                        < this.Controls.Count;
					i                                                =                          i + 1)
				{
					control                          =  this.Controls[i];
					if  (control.GetType().ToString()=="System.Windows.Forms.RadioButton")
					{
						radiobutton                  =  (RadioButton)control;
						
						// Recupero el valor numerico a partir del nombre del
						// radiobutton.
						varCodigo                    = radiobutton.Name;
						varPosicion                  = varCodigo.LastIndexOf ("_");
						if  (varPosicion != -1 && varPosicion < varCodigo.Length)
						{
							indice                   = Convert.ToInt32(
								varCodigo.Substring(
									varPosicion + 1, 
									varCodigo.Length - varPosicion - 1));

							// Solo marco si existe un caracter en la posicion
							// del radiobutton.
							if (valor.Length < indice)
								radiobutton.Checked  = false;
							else
								radiobutton.Checked  = (valor.Substring(
															indice - 1, 1) =="1");
						}
					}
				}

		}

		/// <summary>
		/// Toggles only in non-exclusive mode, where AutoCheck is off; in exclusive mode the call
		/// does nothing.
		/// </summary>
		public void CambiarRadio(RadioButton rb)
		{
			if  (this.opcionesNoExcluyentes)
				rb.Checked                           = !rb.Checked;

		}

		#endregion
		
		/// <summary>
		/// Any exception while raising Salto is swallowed, including the one thrown when no handler
		/// is subscribed.
		/// </summary>
		protected  virtual void OnSalto(Exception                        e)      { try {Salto(this, e);} catch {}}


		#region Eventos

		/// <summary>
		/// Snapshot taken on focus entry; its length follows the radio button count at that moment.
		/// </summary>
		private void OnEnter(object sender, System.EventArgs e)
		{
			this.valorAnterior                               =
			 this.valoresSeleccionadosBinario();
		}

		private void OnLeave(object sender, System.EventArgs e)
		{
			// True when the pattern on leaving differs from the snapshot, for example "010" on
			// entry and "001" on leave.
			this.cambioValor                                 =
			 !(this.valorAnterior == this.valoresSeleccionadosBinario());
		}

		
		#endregion 

	}
}
