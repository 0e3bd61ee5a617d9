/*
 * Collects the name, canvas width, canvas height and directed flag for a new graph. The
 * constructor fills the controls from caller-supplied defaults. When the form closes with any
 * result other than Cancel, the FormClosing handler parses width and height into the backing
 * fields and keeps the dialog open if either value is not a number, is below 300, or the name is
 * empty. Callers read the accepted values through the read-only properties once the dialog has
 * closed.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Grafy
{
    /// <summary>
    /// Dialogové okno vytvoření nového grafu
    /// </summary>
    public class GrafDialogForm : Form
    {
        private IContainer components;
        private Button stornoButton;
        private Button okButton;
        private Label nazevLabel;
        private TextBox nazevTextBox;
        private TextBox sirkaTextBox;
        private Label sirkaLabel;
        private TextBox vyskaTextBox;
        private Label vyskaLabel;
        private CheckBox orientovanyGrafCheckBox;

        public string NazevGrafu
        {
            get { return nazevTextBox.Text; }
        }

        public double VyskaPlatna
        {
            get { return vyskaPlatna; }
        }

        public double SirkaPlatna
        {
            get { return sirkaPlatna; }
        }

        public bool OrientovanyGraf
        {
            get { return orientovanyGrafCheckBox.Checked; }
        }

        /// <summary>
        /// These backing values for the canvas size are set by the constructor and then overwritten
        /// directly by TryParse on every non-Cancel close attempt. If the text is not a number, the
        /// field holds 0 until a valid value is entered.
        /// </summary>
        private double vyskaPlatna;
        private double sirkaPlatna;

        /// <summary>
        /// Konstruktor, inicializuje komponenty a naplní je výchozí hodnotou
        /// </summary>
        /// <param name="nazev">Název dialogu</param>
        /// <param name="sirkaPlatna">Počáteční šířka platna grafu</param>
        /// <param name="vyskaPlatna">Počáteční výška platna grafu</param>
        /// <param name="orientovanyGraf">True - orientovaný graf</param>
        public GrafDialogForm(string nazev, double sirkaPlatna, double vyskaPlatna, bool orientovanyGraf)
        {
            InitializeComponent();
            this.sirkaPlatna = sirkaPlatna;
            this.vyskaPlatna = vyskaPlatna;


            // The default ToString formats in the current culture, which is the same culture
            // double.TryParse uses when it reads the text back on close.
            sirkaTextBox.Text = sirkaPlatna.ToString();
            vyskaTextBox.Text = vyskaPlatna.ToString();
            nazevTextBox.Text = nazev;
            orientovanyGrafCheckBox.Checked = orientovanyGraf;
        }

        /// <summary>
        /// Událost zavírání dialogového okna, validace dat
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NovyGrafDialogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close with Cancel skips all validation, so the values stay as they are. The Storno
            // button produces Cancel, and it is also bound as CancelButton for the Esc key.
            if (DialogResult != DialogResult.Cancel)
            {
                if (!double.TryParse(vyskaTextBox.Text, out vyskaPlatna))
                {
                    MessageBox.Show("Bylo špatně zadáno pole výška. Pole musí obsahovat číselnou hodnotu!", "Chyba!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Setting e.Cancel keeps the dialog open. The remaining checks still run, so
                    // each invalid field shows its own message box.
                    e.Cancel = true;
                }
                else if (double.Parse(vyskaTextBox.Text) < 300)
                {
                    // A value below the minimum, for example 250, is replaced by "300" in the box
                    // and the close is refused. Pressing OK again then accepts 300. Meanwhile
                    // vyskaPlatna still holds 250 from TryParse until that next attempt.
                    vyskaTextBox.Text = "300";
                    MessageBox.Show("Bylo špatně zadáno pole výška. Minimální povolená hodnota je 300.", "Chyba!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
                if (!double.TryParse(sirkaTextBox.Text, out sirkaPlatna))
                {
                    MessageBox.Show("Bylo špatně zadáno pole šířka. Pole musí obsahovat číselnou hodnotu!", "Chyba!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
                else if (double.Parse(sirkaTextBox.Text) < 300)
                {
                    // The width gets the same treatment as the height: a value below 300 is
                    // replaced with "300" and the close is refused, so the next OK passes the
                    // check.
                    sirkaTextBox.Text = "300";
                    MessageBox.Show("Bylo špatně zadáno pole šířka. Minimální povolená hodnota je 300.", "Chyba!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
                // Only a zero-length name is rejected; a name made only of spaces passes.
                if (nazevTextBox.Text.Length == 0)
                {
                    MessageBox.Show("Bylo špatně zadáno pole název. Pole nesmí být prázdné!", "Chyba!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inicializuje komponenty
        /// </summary>
        private void InitializeComponent()
        {
            this.stornoButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.nazevLabel = new System.Windows.Forms.Label();
            this.nazevTextBox = new System.Windows.Forms.TextBox();
            this.sirkaTextBox = new System.Windows.Forms.TextBox();
            this.sirkaLabel = new System.Windows.Forms.Label();
            this.vyskaTextBox = new System.Windows.Forms.TextBox();
            this.vyskaLabel = new System.Windows.Forms.Label();
            this.orientovanyGrafCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // stornoButton
            // 
            this.stornoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stornoButton.Location = new System.Drawing.Point(197, 41);
            this.stornoButton.Name = "stornoButton";
            this.stornoButton.Size = new System.Drawing.Size(75, 23);
            this.stornoButton.TabIndex = 5;
            this.stornoButton.Text = "Storno";
            this.stornoButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(197, 12);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // nazevLabel
            // 
            this.nazevLabel.AutoSize = true;
            this.nazevLabel.Location = new System.Drawing.Point(12, 17);
            this.nazevLabel.Name = "nazevLabel";
            this.nazevLabel.Size = new System.Drawing.Size(41, 13);
            this.nazevLabel.TabIndex = 2;
            this.nazevLabel.Text = "Název:";
            // 
            // nazevTextBox
            // 
            this.nazevTextBox.Location = new System.Drawing.Point(59, 14);
            this.nazevTextBox.Name = "nazevTextBox";
            this.nazevTextBox.Size = new System.Drawing.Size(132, 20);
            this.nazevTextBox.TabIndex = 0;
            // 
            // sirkaTextBox
            // 
            this.sirkaTextBox.Location = new System.Drawing.Point(59, 43);
            this.sirkaTextBox.Name = "sirkaTextBox";
            this.sirkaTextBox.Size = new System.Drawing.Size(132, 20);
            this.sirkaTextBox.TabIndex = 1;
            this.sirkaTextBox.Text = "0";
            // 
            // sirkaLabel
            // 
            this.sirkaLabel.AutoSize = true;
            this.sirkaLabel.Location = new System.Drawing.Point(12, 46);
            this.sirkaLabel.Name = "sirkaLabel";
            this.sirkaLabel.Size = new System.Drawing.Size(37, 13);
            this.sirkaLabel.TabIndex = 4;
            this.sirkaLabel.Text = "Šířka:";
            // 
            // vyskaTextBox
            // 
            this.vyskaTextBox.Location = new System.Drawing.Point(59, 72);
            this.vyskaTextBox.Name = "vyskaTextBox";
            this.vyskaTextBox.Size = new System.Drawing.Size(132, 20);
            this.vyskaTextBox.TabIndex = 2;
            this.vyskaTextBox.Text = "0";
            // 
            // vyskaLabel
            // 
            this.vyskaLabel.AutoSize = true;
            this.vyskaLabel.Location = new System.Drawing.Point(12, 75);
            this.vyskaLabel.Name = "vyskaLabel";
            this.vyskaLabel.Size = new System.Drawing.Size(39, 13);
            this.vyskaLabel.TabIndex = 6;
            this.vyskaLabel.Text = "Výška:";
            // 
            // orientovanyGrafCheckBox
            // 
            this.orientovanyGrafCheckBox.AutoSize = true;
            this.orientovanyGrafCheckBox.Location = new System.Drawing.Point(59, 98);
            this.orientovanyGrafCheckBox.Name = "orientovanyGrafCheckBox";
            this.orientovanyGrafCheckBox.Size = new System.Drawing.Size(104, 17);
            this.orientovanyGrafCheckBox.TabIndex = 3;
            this.orientovanyGrafCheckBox.Text = "Orientovaný graf";
            this.orientovanyGrafCheckBox.UseVisualStyleBackColor = true;
            // 
            // GrafDialogForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.stornoButton;
            this.ClientSize = new System.Drawing.Size(284, 122);
            this.Controls.Add(this.orientovanyGrafCheckBox);
            this.Controls.Add(this.vyskaTextBox);
            this.Controls.Add(this.vyskaLabel);
            this.Controls.Add(this.sirkaTextBox);
            this.Controls.Add(this.sirkaLabel);
            this.Controls.Add(this.nazevTextBox);
            this.Controls.Add(this.nazevLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.stornoButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GrafDialogForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nový graf";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NovyGrafDialogForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
