/*
 * A text box that filters typed characters by a selectable mask, limits length, moves focus by key
 * or when full, and tracks whether its text changed during a visit. Each key press goes through
 * TextBoxMejorado_KeyPress, which checks the length limit and calls VerificarMascara. That method
 * picks a per-mask check that returns an empty string for an allowed character or a message
 * otherwise; the message is shown through an ErrorProvider and reported by the Error event.
 * TextChanged then checks the whole text, clears it if any character falls outside the mask's set,
 * truncates it to Largo and may jump to the next control. Enter stores the text and Leave compares
 * against it to set CambioTexto.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace org.clap.smd.graficos.controles
{
	#region Clases y enumeradores
	
	/// <summary>
	/// Payload of the Salto event: whether the jump came from a full field, whether it came from
	/// the keyboard, and its direction. The only construction in this code passes Completo false
	/// and Teclado true, along with the direction of the move.
	/// </summary>
	public class SaltoEventArgs : EventArgs
	{
		private bool                            varCompleto;
		private bool                            varTeclado;
		private bool                            varHaciaAdelante;

		public SaltoEventArgs           (
			bool                                in_completo,
			bool                                in_teclado,
			bool                                in_haciaAdelante)
		{
			this.varCompleto                             =    in_completo;
			this.varTeclado                              =    in_teclado;
			this.varHaciaAdelante                        =    in_haciaAdelante;
		}
		
		#region Propiedades

		public bool                             Completo
		{
			get 
			{
				return varCompleto;
			}
		}

		public bool                             Teclado
		{
			get 
			{
				return varTeclado;
			}
		}

		public bool                             HaciaAdelante
		{
			get 
			{
				return varHaciaAdelante;
			}
		}

		#endregion

	}

	/// <summary>
	/// Payload of the Error event; Tipo is always 0, because the only constructor sets it and there
	/// is no setter.
	/// </summary>
	public class ErrorEventArgs : EventArgs
	{
		private int								varTipo;

		public ErrorEventArgs                                   ()
		{
			varTipo                                      =        0;
		}

		#region Propiedades

		public int                              Tipo
		{
			get 
			{
				return varTipo;
			}
		}

		#endregion

	}

	#endregion

	#region Delegados

	public delegate void SaltoEventHandler      (object sender, SaltoEventArgs e);
	public delegate void ErrorEventHandler      (object sender, ErrorEventArgs e);

	#endregion

	/// <summary>
	/// Summary description for TextBoxMejorado.
	/// </summary>
	public class TextBoxMejorado : System.Windows.Forms.TextBox
	{

		/// <summary>
		/// Selects which character set VerificarMascara and VerificarTexto apply. None accepts
		/// every character, because neither switch has a case for it and the message stays empty.
		/// </summary>
		public enum mascara
		{
			None                                                =        0,
			Decimal                                             =        1,
			Numero                                              =        2,
			Alfabetico                                          =        3,
			Alfanumerico                                        =        4,
			AlfanumericoBasico                                  =        5,
			Fecha                                               =        6,
			Hora                                                =        7,
			FechaHora                                           =        8
		}

		public const string         validos_numero                             =                       
			"0123456789";
		/// <summary>
		/// MascaraDecimal looks for this in the whole current Text to allow only one point.
		/// </summary>
		public const string         separador_decimales                        =                 ".";
		public const string         validos_minusculas                         =                       
			"abcdefghijklmnñopqrstuvwxyz";
		public const string         validos_mayusculas                         =                       
			"ABCDEFGHIJKLMNÑOPQRSTUVWXYZ";
		public const string         validos_acentos                            =                       
			"áéíóúÁÉÍÓÚäëïöüÄËÏÖÜ";
		public const string         validos_especiales                         =                               "-/";
		public const string         separador_fecha                            =                                "/";
		public const string         separador_hora                             =                                ":";

		private mascara             m_mascara;
		/// <summary>
		/// Maximum length; 0 means no limit, because every length check first tests largo != 0.
		/// </summary>
		private int                 largo;
		private int                 decimales;
		/// <summary>
		/// When true, TextChanged moves focus forward once the caret reaches position largo with
		/// nothing selected.
		/// </summary>
		private bool                saltoCompleto;
		/// <summary>
		/// Enables focus moves with Up, PageUp, Down, PageDown and Enter in KeyDown; SaltoEnter
		/// exposes the same field.
		/// </summary>
		private bool                saltoTeclado;
		private ContainerControl    contenedor;
		private bool                seleccionarAlEntrar;
		private bool                cambioTexto;
		/// <summary>
		/// Text at the last focus entry or the last assignment through Texto; OnLeave compares it
		/// with the current text.
		/// </summary>
		private string              textoAnterior;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		/// <summary>
		/// Raised by CambiarDeControl after a successful focus move.
		/// </summary>
		public  event SaltoEventHandler                     Salto;
		/// <summary>
		/// Raised for each rejected key, each failed whole-text check and each key refused because
		/// the field is full.
		/// </summary>
		public  event ErrorEventHandler                     Error;

		/// <summary>
		/// Each validos_ string lists the characters a mask accepts, and the matching mensaje_
		/// string is the text shown when one falls outside it. The Numero mask uses the public
		/// constant validos_numero instead of a field.
		/// </summary>
		private string              mensaje_Numero                             =
			"Ingrese sólo números";
		/// <summary>
		/// Includes a space, so Alfabetico accepts words separated by blanks.
		/// </summary>
		private string              validos_Alfabetico                         =
			"ABCDEFGHIJKLMNÑOPQRSTUVWXYZabcdefghijklmnñopqrstuvwxyzáéíóúÁÉÍÓÚäëïöüÄËÏÖÜ ";
		private string              mensaje_Alfabetico                         =
			"Ingrese sólo letras";
		private string              validos_Alfanumerico                       =
			".0123456789ABCDEFGHIJKLMNÑOPQRSTUVWXYZabcdefghijklmnñopqrstuvwxyzáéíóúÁÉÍÓÚäëïöüÄËÏÖÜ-/ ";
		private string              mensaje_Alfanumerico                       =
			"Ingrese sólo números, letras, espacios o caracteres áéíóúÁÉÍÓÚäëïöüÄËÏÖÜ-/";
		/// <summary>
		/// Unlike validos_Alfanumerico, this set has no space, point, hyphen, slash or accented
		/// letters.
		/// </summary>
		private string              validos_AlfanumericoBasico                 =
			"0123456789ABCDEFGHIJKLMNÑOPQRSTUVWXYZabcdefghijklmnñopqrstuvwxyz";
		private string              mensaje_AlfanumericoBasico                 =
			"Ingrese sólo números o letras";
		private string              validos_Decimal                            =
			"0123456789.";
		private string              mensaje_Decimal                            =
			"Ingrese sólo números o punto decimal";
		private string              validos_Fecha                              =
			"0123456789/";
		private string              mensaje_Fecha                              =
			"Ingrese sólo números y la barra como separador en el formato dd/mm/aa";
		private string              validos_Hora                               =
			"0123456789:";
		private string              mensaje_Hora                               =
			"Ingrese sólo números y los dos puntos como separador en el formato hh:mm";
		/// <summary>
		/// The Fecha and Hora sets plus a space, so a date and a time can be typed as one value;
		/// the layout is not checked for this mask.
		/// </summary>
		private string              validos_FechaHora                          =
			"0123456789/: ";
		private string              mensaje_FechaHora                          =
			"Ingrese sólo números, espacio, dos puntos o barra";

		private System.ComponentModel.Container components = null;

		#region Constructores y destructores
		
		public TextBoxMejorado                  ()
		{
			InitializeComponent();

			if  (Mascara                 !=            mascara.None)
				m_mascara                             =              Mascara;
								
			if  (Contenedor              ==                   null)
				contenedor                            =  
				 (ContainerControl)(this.Parent);
			
			cambioTexto                              =                   false;
			textoAnterior                            =                      "";
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.errorProvider1                       =  
			 new System.Windows.Forms.ErrorProvider();
			this.errorProvider1.BlinkStyle            =   
			 System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider1.DataMember            =                 null;
			this.KeyDown                             +=  
			 new System.Windows.Forms.KeyEventHandler
			 (this.TextBoxMejorado_KeyDown);
			this.KeyPress                            +=  
			 new System.Windows.Forms.KeyPressEventHandler
			 (this.TextBoxMejorado_KeyPress);
			this.TextChanged                         +=  
			 new System.EventHandler(this.TextBoxMejorado_TextChanged);
			this.Leave                               +=                  
			 new EventHandler(OnLeave);
			this.Enter                               +=                  
			 new EventHandler(OnEnter);
			this.m_mascara                            =
			 TextBoxMejorado.mascara.None;
		}
		#endregion

		#endregion

		#region Métodos Exclusivos

		#region Generales

		/// <summary>
		/// Uses Contenedor when set and the parent otherwise. SelectNextControl counts only tab
		/// stops, enters nested containers and wraps at the ends, and Salto is raised only when it
		/// reports that another control was activated.
		/// </summary>
		private void CambiarDeControl(bool                  haciaAdelante)
		{
			// Salto de foco al control siguiente segun Numero de Orden (TabIndex).
			if  (this.contenedor             !=                     null)
			{
				if  (contenedor.SelectNextControl           (this,
					 haciaAdelante, true, true, true))
					OnSalto                                  (new
					 SaltoEventArgs			(false, true, haciaAdelante));
			}
			else
			{ 
				if  (Parent.SelectNextControl               (this,
					 haciaAdelante, true, true, true))
					OnSalto                                  (new
					 SaltoEventArgs			(false, true, haciaAdelante));
			}
		}

		#endregion

		#region Validación de Máscaras y formularios

		/// <summary>
		/// Checks one typed character, as a one-character string, before it is inserted, so
		/// this.Text in the mask methods is still the text before the key. An empty result means
		/// valid. With activarError the result goes to the ErrorProvider, where an empty string
		/// clears any earlier message. A non-empty result raises Error and returns false, which the
		/// key handler turns into Handled so the character is dropped.
		/// </summary>
		private bool VerificarMascara(string caracter, bool          activarError)
		{
			string             validar              =                          "";

			switch                                   (m_mascara)
			{
				case  mascara.Decimal:
					validar                          =
					 MascaraDecimal                  (caracter);
					break;
				case  mascara.Numero:
					validar                          =
					 MascaraNumero                   (caracter);
					break;
				case  mascara.Alfabetico:
					validar                          =
					 MascaraAlfabetico               (caracter);
					break;
				case  mascara.Alfanumerico:
					validar                          =
					 MascaraAlfanumerico             (caracter);
					break;
				case  mascara.AlfanumericoBasico:
					validar                          =
					 MascaraAlfanumericoBasico       (caracter);
					break;
				case  mascara.Fecha:
					validar                          =
					 MascaraFecha                    (caracter);
					break;
				case  mascara.Hora:
					validar                          =
					 MascaraHora                     (caracter);
					break;
				case  mascara.FechaHora:
					validar                          =
					 MascaraFechaHora                (caracter);
					break;
			}

			if  (activarError)
				errorProvider1.SetError(this, validar);
			
			if  (validar                     !=                          "")
			{ 
				OnError                                  (new
					 ErrorEventArgs                  ());
				return                                                false;
			}
			else
				return                                                 true;
		}

		private string MascaraNumero    (string caracter)
		{
			string             validos              =                         
				validos_numero;

			
			if  (validos.IndexOf                       (caracter)    >=     0)
			   return                                                     "";
			else
			   return          mensaje_Numero;
		}

		private string MascaraAlfabetico(string caracter)
		{
			string varValidos                                    =     
			  this.validos_Alfabetico;

			if  (varValidos.IndexOf            (caracter)         >=     0)
			   return                                             "";
			else
			   return   mensaje_Alfabetico;
		}

		private string MascaraAlfanumerico              (string caracter)
		{
			string             validos              =  
			 this.validos_Alfanumerico;

			
			if  (validos.IndexOf                       (caracter)    >=     0)
				return                                                      "";
			else
				return               mensaje_Alfanumerico;
		}

		private string MascaraAlfanumericoBasico        (string caracter)
		{
			string             validos              =
			 this.validos_AlfanumericoBasico;

			
			if  (validos.IndexOf                       (caracter)    >=     0)
				return                                                      "";
			else
				return          mensaje_AlfanumericoBasico;
		}

		/// <summary>
		/// Rejects a second point by looking for one anywhere in the current Text: with Text "3.1",
		/// typing "." returns the message, while with "31" it reaches the set check and passes.
		/// </summary>
		private string MascaraDecimal                   (string              caracter)
		{
			string             validos              =
			 this.validos_Decimal;

			
			// Only one decimal point is allowed in the number.
			if  (caracter                    ==       separador_decimales &&
				  this.Text.IndexOf          (separador_decimales)  != -1)
				return                       mensaje_Decimal;

			if  (validos.IndexOf                       (caracter)    >=     0)
				return                                                      "";
			else
				return                       mensaje_Decimal;
		}

		/// <summary>
		/// Accepts digits and '/' but refuses a third slash, and inserts slashes for the day and
		/// month. With Text "12" and the caret at 2, typing '3' first makes Text "12/" with the
		/// caret at 3; the returned empty string then lets the key insert '3', giving "12/3". The
		/// same happens at caret 5 with one slash, turning "12/05" into "12/05/" before the digit.
		/// </summary>
		private string MascaraFecha                     (string              caracter)
		{
			string             validos              =      
			 this.validos_Fecha;
			string             texto                =     
			 this.Text;

			if (validos.IndexOf                        (caracter)    >=     0)
			{
				// If the first and last slash sit at different positions, two slashes already
				// exist, so another is refused; with one slash or none it is allowed.
				if (caracter                 == "/" && 
								texto.IndexOf            ("/") !=
				 texto.LastIndexOf                       ("/"))
					return            mensaje_Fecha;
				else
				{
					// Cuando se escribe solo DD la mascara coloca la barra, se
					// podria cambiar asi se queda solo con el primer digito.
					if (caracter               != "/" &&
								this.cantidadApariciones                (texto,      "/")
					 == 0 && this.SelectionStart == 2)
					{
						// The slash is appended at the end of Text, not at the caret. This
						// assignment raises TextChanged, which checks the whole text before the
						// key's own character is inserted.
						this.Text                        +=
						 "/";
						this.SelectionStart              = 3;
					}

					if (caracter               != "/" &&
								this.cantidadApariciones                (texto,      "/")
					 == 1 && this.SelectionStart == 5)
					{
						this.Text                        +=
						 "/";
						this.SelectionStart              = 6;
					}
					return "";
				}
			}
			else
				return                       mensaje_Fecha;
		}

		/// <summary>
		/// Allows one colon and inserts it after two characters: "09" with the caret at 2 plus '3'
		/// becomes "09:" and then "09:3". A ':' is refused when one is already present.
		/// </summary>
		private string MascaraHora      (string caracter)
		{
			string             validos              =
			 this.validos_Hora;
			string             texto                =
			 this.Text;

			if  (validos.IndexOf                       (caracter)    >=     0)
			{
				if  (caracter                    ==                       ":" && 
					  texto.IndexOf              (":")                  != -1)
					return                       mensaje_Hora;
				else
				{
					// Cuando se escribe solo HH la mascara coloca el separador,
					// se podria cambiar asi se queda solo con el primer
					// digito.
					if  (caracter          !=       ":"                   &&  
						  texto.IndexOf    (":")  ==       -1             &&
						  this.SelectionStart                        ==    2)
					{
						this.Text                        +=                                                ":";
						this.SelectionStart              =                                              3;
					}
					
					return                                                      "";
				}
			}
			else
				return                       mensaje_Hora;
		}

		/// <summary>
		/// Only the character set is checked; unlike Fecha and Hora, no separators are counted or
		/// inserted.
		/// </summary>
		private string MascaraFechaHora                 (string              caracter)
		{
			string             validos              =
			 this.validos_FechaHora;
			
			if  (validos.IndexOf                       (caracter)    >=     0)
				return                                                      "";
			else
				return                   mensaje_FechaHora;
		}

		/// <summary>
		/// Checks a whole string against the mask's character set; used after every text change and
		/// by TextoValido. Only set membership is checked, so the single-point and separator rules
		/// of the key path do not apply: "1.2.3" passes for Decimal. Like VerificarMascara, it
		/// updates the ErrorProvider only with activarError but raises Error on any invalid result.
		/// </summary>
		private bool VerificarTexto(string               texto, bool activarError)
		{
			string             validar              =
			 "";
			
			switch                                   (m_mascara)
			{
				case  mascara.Decimal:
					validar                          =                         
						VerificarTexto               (texto,
						 validos_Decimal,
						 mensaje_Decimal);
					break;
				case  mascara.Numero:
					validar                          =                          VerificarTexto
						(texto, validos_numero,
						 mensaje_Numero);
					break;
				case  mascara.Alfabetico:
					validar                          =                          VerificarTexto (texto,
						validos_Alfabetico,
						 mensaje_Alfabetico);
					break;
				case  mascara.Alfanumerico:
					validar                          =
						VerificarTexto               (texto,
						 validos_Alfanumerico,
						 mensaje_Alfanumerico);
					break;
				case  mascara.AlfanumericoBasico:
					validar                          =                         
						VerificarTexto               (texto,
						 validos_AlfanumericoBasico,
						 mensaje_AlfanumericoBasico);
					break;
				case  mascara.Fecha:
					validar                          =
						VerificarTexto               (texto,
						 validos_Fecha,
						 mensaje_Fecha);
					break;
				case  mascara.Hora:
					validar                          =
						VerificarTexto               (texto,
						 validos_Hora,
						 mensaje_Hora);
					break;
				case  mascara.FechaHora:
					validar                          =
						VerificarTexto               (texto,
						 validos_FechaHora,
						 mensaje_FechaHora);
					break;
			}

			if  (activarError)
				errorProvider1.SetError(this, validar);
			
			if  (validar                     !=                    "")
			{ 
				OnError                                 (new
					 ErrorEventArgs             ());
				return                                            false;
			}
			else
				return                                            true;
		}


		// Verifica que el texto corresponda a los caracteres válidos indicados
		// en 'validos'.
		private string VerificarTexto(string texto,string validos,
		 string mensaje_Error)
		{
			string             caracter;
			string             retorno              =
			 "";

			// Stops at the first character outside validos; an empty texto returns an empty
			// message and so counts as valid.
			for(int i = 0; i < texto.Length && retorno == ""; i++)
			{
				caracter                             =
				 texto.Substring(i, 1);
				if (validos.IndexOf(caracter) == -1)
					retorno                          =
					 mensaje_Error;
			}
			return retorno;
		}

		#endregion

		#endregion

		#region Propiedades Exclusivas

		public  string                           Texto
		{
			get
			{
				return  this.Text;
			}
			set
			{
				// Assigning Text runs TextChanged first, which may clear or truncate the value, so
				// the baseline read back on the next line holds the result.
				this.Text                        =  value;
				this.cambioTexto                 =  false;
				// Moving the baseline means a value set by code while the box has focus does not
				// make CambioTexto true on the next Leave.
				this.textoAnterior               =  this.Text;
			}
		}

		public  mascara                          Mascara
		{
			get
			{
				return   this.m_mascara;
			}
			set
			{
				// The current text is not checked again; the new mask applies from the next key or
				// text change.
				this.m_mascara                   =  value;
			}
		}

		public  int                              Largo
		{
			get
			{
				return  this.largo;
			}
			set
			{
				// 0 turns off both the key-press limit and the truncation in TextChanged.
				this.largo                       =  value;
			}
		}

		public  int                              Decimales
		{
			get
			{
				return  this.decimales;
			}
			set
			{
				this.decimales                   =  value;
			}
		}

		public  bool                             SaltoCompleto
		{
			get
			{
				return  this.saltoCompleto;
			}
			set
			{
				this.saltoCompleto               =  value;
			}
		}

		public  bool                             SaltoTeclado
		{
			get
			{
				return  this.saltoTeclado;
			}
			set
			{
				this.saltoTeclado                =  value;
			}
		}

		/// <summary>
		/// Shares the saltoTeclado field with SaltoTeclado, so setting either one sets both.
		/// </summary>
		public  bool                             SaltoEnter
		{
			get
			{
				return  this.saltoTeclado;
			}
			set
			{
				this.saltoTeclado                =  value;
			}
		}

		public  bool                             SeleccionarAlEntrar
		{
			get
			{
				return  this.seleccionarAlEntrar;
			}
			set
			{
				this.seleccionarAlEntrar         =  value;
			}
		}

		public  ContainerControl                 Contenedor
		{
			get
			{
				return  this.contenedor;
			}
			set
			{
				this.contenedor                  =  value;
			}
		}

		public  bool                             CambioTexto
		{
			get
			{
				// Updated only in OnLeave.
				return  cambioTexto;
			}
		}


		public  string                           TextoAnterior
		{
			get
			{
				return  this.textoAnterior;
			}
		}

		public  bool                             TextoValido
		{
			get
			{
				// Does not touch the ErrorProvider, but an invalid text still raises the Error
				// event through VerificarTexto.
				return  this.VerificarTexto(this.Text, false);
			}
		}

		#endregion

		#region Métodos visibles

		/// <summary>
		/// Exceptions while raising the event are swallowed, including the one from calling an
		/// event with no subscribers.
		/// </summary>
		protected virtual void OnSalto(SaltoEventArgs e)       { try {Salto(this, e);} catch {}}
		protected virtual void OnError(ErrorEventArgs e)       { try {Error(this, e);} catch {}}
		
		#endregion

		#region Eventos

		/// <summary>
		/// Saves the text for the change check on Leave, then selects it all when
		/// SeleccionarAlEntrar is set, so typing replaces the old value.
		/// </summary>
		private void OnEnter(object sender, System.EventArgs e)
		{
			this.textoAnterior          =            this.Text;
			TextBoxMejorado						textboxmejorado;

			textboxmejorado             =            (TextBoxMejorado)sender;
			if  (textboxmejorado.seleccionarAlEntrar)
				textboxmejorado.SelectAll();

		}

		private void OnLeave(object sender, System.EventArgs e)
		{
			cambioTexto                 =            !(textoAnterior == this.Text);
			// Clears any mask or length message as focus leaves.
			errorProvider1.SetError(this, "");
		}

		private void TextBoxMejorado_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			TextBoxMejorado                        textboxmejorado;
			
			textboxmejorado                        =                (TextBoxMejorado)sender;

			// Keys.Prior and Keys.PageUp share a value, as do Keys.Next and Keys.PageDown. Up and
			// PageUp move focus back; Enter, Down and PageDown move it forward; both only when
			// SaltoTeclado is on. Handled stops the text box from also acting on the key.
			if  (e.KeyCode == System.Windows.Forms.Keys.Prior ||
				  e.KeyCode ==
				System.Windows.Forms.Keys.PageUp ||
				  e.KeyCode ==
				System.Windows.Forms.Keys.Up)
			{
				if  (textboxmejorado.SaltoTeclado)
				{
					e.Handled              = true;
					this.CambiarDeControl                                                       (false);
				}
			}
			else if  (e.KeyCode            ==
					 System.Windows.Forms.Keys.Enter ||
						e.KeyCode           ==
						System.Windows.Forms.Keys.Next ||
						e.KeyCode           ==
						System.Windows.Forms.Keys.PageDown ||
						e.KeyCode           ==
						System.Windows.Forms.Keys.Down)
			{
				if  (textboxmejorado.SaltoTeclado)
				{
					e.Handled               =            true;
					this.CambiarDeControl                                                     (true);
				}
			}
			// CTRL + V se pega una sola vez, en KeyPress. Mono pegaria tambien al bajar la tecla.
			else if  (e.KeyData            ==
					 (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V))
				e.Handled                   =            true;
		}

		/// <summary>
		/// Runs for each typed character before the text box inserts it; setting Handled to true
		/// discards the character.
		/// </summary>
		private void TextBoxMejorado_KeyPress(object          sender,
		 System.Windows.Forms.KeyPressEventArgs e)
		{
			TextBoxMejorado       textboxmejorado;
			string                character;
			character             =               e.KeyChar.ToString();
			textboxmejorado       =              (TextBoxMejorado)
			 sender;

			// Si se presiona CTLR + X, el texto seleccionado se corta.
			if  (e.KeyChar.ToString().CompareTo("\x18") == 0 &&
				 textboxmejorado.SelectionLength                                   >           0)
				textboxmejorado.Cut();
			
			// Si se presiona CTLR + C, el texto seleccionado se copia.
			else if  (e.KeyChar.ToString().CompareTo
				 ("\x03") == 0 &&
						 textboxmejorado.SelectionLength >                                                0)
					textboxmejorado.Copy();

			// Si se presiona CTLR + V, se pega el contenido del clipboard. La tecla queda
			// procesada para que el control no vuelva a pegarlo.
			else if  (e.KeyChar.ToString().CompareTo
				 ("\x16") == 0 &&
						 Clipboard.GetDataObject().GetDataPresent                                                 (
						 System.Windows.Forms.DataFormats.Text))
			{
					// Paste changes Text, so TextChanged checks the pasted text as a whole and
					// clears it if any character fails the mask.
					textboxmejorado.Paste();
					e.Handled                                =                                                  true;
			}

			// En el caso de presionar ENTER, no registra esa pulsacion.
			else if  (character.Equals("\r"))
				e.Handled                                =                                                  true;

			// Se acepta el retroceso sin verificación de máscara.
			else if  (e.KeyChar                      !=                                                   '\b')
			{
				// Si se presiona algún caracter que no sea un borrado, hay que
				// verificar si se ha llegado al largo maximo, o si ya no se
				// puede seguir ingresando texto (estaria seleccionado todo el
				// texto).
				if  ((textboxmejorado.largo                                                    !=        0 &&
					 textboxmejorado.Text.Length                                                 == 
					 textboxmejorado.largo - 1) || textboxmejorado.SelectionLength != 0)
				{ 
					// Two cases reach the mask check here: with largo 5 and Text "1234" the key
					// would fill the last slot, and with a selection the key replaces it, so the
					// length does not grow past largo.
					e.Handled                            =          
					 !this.VerificarMascara                           (character,              true);
				}
				else if  (textboxmejorado.largo         !=                                                    0 &&
							  textboxmejorado.Text.Length                ==  textboxmejorado.largo &&
							  textboxmejorado.SelectionLength            ==                        0)
				{
					// The field is already full and nothing is selected: with largo 5 and Text
					// "12345" the key is refused and the limit is reported.
					errorProvider1.SetError                          (this, 
						"El máximo de caracteres permitido es " +
						 this.largo);
					OnError                                          (
						 new ErrorEventArgs());
					e.Handled                            =                     true;
				}
				else
				{
					// Below the limit, or with no limit, only the mask decides.
					e.Handled                            =
					 !this.VerificarMascara                           (character,              true);
				}
			}
		}

		/// <summary>
		/// Runs after every change, including paste and assignments from code; its own assignments
		/// to Text run it again with the new value.
		/// </summary>
		private void TextBoxMejorado_TextChanged(object                             sender,              System.EventArgs e)
		{
			TextBoxMejorado         textboxmejorado;
				
			// A text with even one character outside the mask's set is cleared completely, not
			// filtered. Then a text longer than largo is cut: with largo 3, a paste of "12345"
			// under Numero gives "123". Finally, with SaltoCompleto, a caret at position largo
			// with nothing selected moves focus forward.
			textboxmejorado                =  (TextBoxMejorado)                            sender;

			// Verificar que el texto no contenga caracteres no válidos.
			if  (textboxmejorado.Text.Length    >                0
				  && !this.VerificarTexto                                                  (this.Text,  true))
				textboxmejorado.Text           =  "";

			// Verificar la longitud máxima del campo
			if  (textboxmejorado.largo         !=                0 &&
				  textboxmejorado.Text.Length > textboxmejorado.largo)
				textboxmejorado.Text           =                                               textboxmejorado.Text.Substring
				 (0, textboxmejorado.largo);

			// Cursor al final del textbox?
			if  (textboxmejorado.Text.Length    !=                0 &&
				  textboxmejorado.SelectionLength                   ==                0 &&
				  textboxmejorado.saltoCompleto                     &&
					 textboxmejorado.SelectionStart                                        ==   textboxmejorado.largo)
				this.CambiarDeControl(true);
		}

		#endregion

		/// <summary>
		/// Counts matches of a one-character string: "12/05" with "/" gives 1. MascaraFecha uses
		/// this to decide where to insert slashes.
		/// </summary>
		private int cantidadApariciones(string texto, string caracter)
		{
			int ret                  =  0;

			for (int i = 0; i < texto.Length; i++)
			{
				if (texto.Substring(i,1) == caracter)
					ret++;
			}

			return ret;
		}
	}
}
