using System.Windows.Forms;

namespace Telvotia.Dialogs
{
    /// <summary>
    /// Asks for one line of text: the licence number, and the grid's search and filter texts.
    /// </summary>
    public partial class TekstDialog : Form
    {
        public TekstDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The text entered, or null when the user cancels.
        /// </summary>
        public static string Pobierz(string strTytul, string strOpis)
        {
            using (TekstDialog dlg = new TekstDialog())
            {
                dlg.Text = strTytul;
                dlg.lblOpis.Text = strOpis;
                return dlg.ShowDialog() == DialogResult.OK ? dlg.txtTekst.Text : null;
            }
        }
    }
}
