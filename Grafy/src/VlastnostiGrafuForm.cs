/*
 * Shows a fixed-size summary of one GrafDP in a single auto-sized label: name, orientation, vertex
 * and edge counts, and the values that the static VlastnostiGrafu methods compute, with each
 * yes/no result written as "ano" or "ne" by anoNe. Its only button is both AcceptButton and
 * CancelButton and returns DialogResult.OK, so Enter, Esc and a click all close the dialog the
 * same way.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Grafy
{
    /// <summary>
    /// Dialogové okno s vlastnostmi grafu
    /// </summary>
    class VlastnostiGrafuForm : Form
    {
        private IContainer components;
        private Label vlastnostiLabel;
        private Button zavritButton;

        /// <summary>
        /// Konstruktor, vypíše vlastnosti zadaného grafu
        /// </summary>
        /// <param name="graf">Graf, jehož vlastnosti se zobrazí</param>
        public VlastnostiGrafuForm(GrafDP graf)
        {
            // InitializeComponent creates vlastnostiLabel, so it must run before the label text is
            // set; the caption it sets is then replaced by one that quotes the graph name.
            InitializeComponent();
            Text = "Vlastnosti grafu \"" + graf.Nazev + "\"";
            vlastnostiLabel.Text = "Název: " + graf.Nazev +
                "\r\nOrientovaný graf: " + anoNe(graf.OrientovanyGraf) +
                "\r\nPočet vrcholů: " + graf.PocetVrcholu +
                "\r\nPočet hran: " + graf.PocetHran +
                "\r\nSkóre grafu: " + VlastnostiGrafu.SkoreGrafu(graf) +
                "\r\nStrom: " + anoNe(VlastnostiGrafu.JeStrom(graf)) +
                "\r\nEulerův graf: " + anoNe(VlastnostiGrafu.JeEuleruvGraf(graf)) +
                "\r\nPočet komponent: " + VlastnostiGrafu.PocetKomponent(graf);
        }

        private static string anoNe(bool hodnota)
        {
            return hodnota ? "ano" : "ne";
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.vlastnostiLabel = new System.Windows.Forms.Label();
            this.zavritButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // vlastnostiLabel
            // 
            this.vlastnostiLabel.AutoSize = true;
            this.vlastnostiLabel.Location = new System.Drawing.Point(12, 12);
            this.vlastnostiLabel.Name = "vlastnostiLabel";
            this.vlastnostiLabel.Size = new System.Drawing.Size(0, 13);
            this.vlastnostiLabel.TabIndex = 1;
            // 
            // zavritButton
            // 
            this.zavritButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.zavritButton.Location = new System.Drawing.Point(197, 135);
            this.zavritButton.Name = "zavritButton";
            this.zavritButton.Size = new System.Drawing.Size(75, 23);
            this.zavritButton.TabIndex = 0;
            this.zavritButton.Text = "Zavřít";
            this.zavritButton.UseVisualStyleBackColor = true;
            // 
            // VlastnostiGrafuForm
            // 
            this.AcceptButton = this.zavritButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.zavritButton;
            this.ClientSize = new System.Drawing.Size(284, 170);
            this.Controls.Add(this.zavritButton);
            this.Controls.Add(this.vlastnostiLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VlastnostiGrafuForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vlastnosti grafu";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
