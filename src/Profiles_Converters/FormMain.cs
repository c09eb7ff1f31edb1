using System.Windows.Forms;

namespace Profiles_Converters
{
    /// <summary>
    /// The converter window that Main.Start shows as a top-most dialog.
    /// </summary>
    public class FormMain : Form
    {
    }
}
