/*
 * Lets the user edit an edge's name and weight while its endpoints are shown read-only. Closing
 * with any result other than Cancel checks the fields and parses the weight into the value
 * returned by Ohodnoceni. In a directed graph the orientation button toggles a flag and swaps the
 * displayed endpoints.
 */
using System.Windows.Forms;

namespace Grafy
{
    public partial class HranaVlastnostiForm : Form
    {
        /// <summary>
        /// Filled only by TryParse in OnClosing, so reading Ohodnoceni before the dialog closes
        /// gives 0, not the constructor argument.
        /// </summary>
        private double ohodnoceni;
        private bool zmenenaOrientace = false;
        private string pocVrchol;
        private string koncVrchol;

        public HranaVlastnostiForm(string nazev, double ohodnoceni, string pocVrchol, string koncVrchol, string popisek, bool upravit, bool orientovanyGraf)
        {
            InitializeComponent();
            Text = popisek;
            if (upravit)
            {
                okButton.Text = "Změnit";
            }
            nazevTextBox.Text = nazev;
            // The shown weight is rounded to Konstanty.Zaokrouhlovani places, so confirming
            // without edits stores the rounded value.
            ohodnoceniTextBox.Text = System.Math.Round(ohodnoceni, Konstanty.Zaokrouhlovani).ToString();
            this.pocVrchol = pocVrchol;
            this.koncVrchol = koncVrchol;
            pocVrcholTextBox.Text = pocVrchol;
            koncVrcholTextBox.Text = koncVrchol;
            // For an undirected graph the button is disabled, so ZmenenaOrientace stays false.
            if (!orientovanyGraf)
            {
                zmenaOrientaceButton.Enabled = false;
            }
        }

        public string Nazev
        {
            get
            {
                return nazevTextBox.Text;
            }
        }

        public double Ohodnoceni
        {
            get
            {
                return ohodnoceni;
            }
        }

        public bool ZmenenaOrientace
        {
            get
            {
                return zmenenaOrientace;
            }
        }

        
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            // Both checks run even if the first fails, so two messages can appear; e.Cancel keeps
            // the dialog open. TryParse uses the current culture's number format.
            if (DialogResult != DialogResult.Cancel)
            {
                if (nazevTextBox.Text.Length == 0)
                {
                    MessageBox.Show("Bylo špatně zadáno pole název. Pole nesmí být prázdné!", "Chyba!", MessageBoxButtons.OK, MessageBoxIcon.Error);  
                    e.Cancel = true;
                }
                if (!double.TryParse(ohodnoceniTextBox.Text, out ohodnoceni))
                {
                    MessageBox.Show("Bylo špatně zadáno pole ohodnocení. Pole musí obsahovat reálné číslo!", "Chyba!", MessageBoxButtons.OK, MessageBoxIcon.Error);  
                    e.Cancel = true;
                }
            }
        }

        private void zmenaOrientaceButton_Click(object sender, System.EventArgs e)
        {
            // The original names stay in pocVrchol and koncVrchol, so a second click restores the
            // initial display.
            zmenenaOrientace = !zmenenaOrientace;
            if (zmenenaOrientace)
            {
                pocVrcholTextBox.Text = koncVrchol;
                koncVrcholTextBox.Text = pocVrchol;
            }
            else
            {
                pocVrcholTextBox.Text = pocVrchol;
                koncVrcholTextBox.Text = koncVrchol;
            }
        }
    }
}
