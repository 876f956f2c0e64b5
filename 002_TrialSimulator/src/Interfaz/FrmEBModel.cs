using System.Windows.Forms;
namespace TrialSimulator.Interfaz
{
	// ESQUELETO: a completar
	public class FrmEBModel : Form
	{
	}
}
