using System.Windows.Forms;

namespace com._belbenex
{
    /// <summary>The base of the program's forms.</summary>
    public class CustomForm : Form
    {
    }
}
