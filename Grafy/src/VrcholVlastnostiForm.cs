/*
 * Dialog for entering a vertex name. The constructor sets the caption and prefills the text box,
 * and when upravit is true it relabels the confirm button from "Přidat" to "Změnit"; Nazev returns
 * whatever the box holds at the moment it is read.
 */
using System.Windows.Forms;

namespace Grafy
{
    public partial class VrcholVlastnostiForm : Form
    {
        public VrcholVlastnostiForm(string nazev, string popisek, bool upravit)
        {
            InitializeComponent();
            Text = popisek;
            if (upravit)
            {
                okButton.Text = "Změnit";
            }
            nazevTextBox.Text = nazev;
        }

        public string Nazev
        {
            get
            {
                return nazevTextBox.Text;
            }
        }

        /// <summary>
        /// As in HranaVlastnostiForm, every close except Cancel is validated and an empty name
        /// keeps the dialog open.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            // Only Cancel, from Storno or Esc, skips the check; the test is Length == 0, so a name
            // made only of spaces passes.
            if (DialogResult != DialogResult.Cancel && nazevTextBox.Text.Length == 0)
            {
                MessageBox.Show("Bylo špatně zadáno pole název. Pole nesmí být prázdné!", "Chyba!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }
    }
}
