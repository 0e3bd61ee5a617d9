namespace Grafy
{
    partial class VrcholVlastnostiForm
    {
        /// <summary>
        /// Vyžaduje se proměnná návrháře.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Uvolní všechny používané prostředky.
        /// </summary>
        /// <param name="disposing">hodnota true, když by seměly spravované prostředky uvolnit; jinak false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód generovaný pomocí Návrháře systému Windows Form

        /// <summary>
        /// Metoda vyžadovaná pro podporu Návrháře - neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.stornoButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.nazevLabel = new System.Windows.Forms.Label();
            this.nazevTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // stornoButton
            // 
            this.stornoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stornoButton.Location = new System.Drawing.Point(226, 31);
            this.stornoButton.Name = "stornoButton";
            this.stornoButton.Size = new System.Drawing.Size(75, 23);
            this.stornoButton.TabIndex = 2;
            this.stornoButton.Text = "Storno";
            this.stornoButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(226, 5);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "Přidat";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // nazevLabel
            // 
            this.nazevLabel.AutoSize = true;
            this.nazevLabel.Location = new System.Drawing.Point(12, 10);
            this.nazevLabel.Name = "nazevLabel";
            this.nazevLabel.Size = new System.Drawing.Size(74, 13);
            this.nazevLabel.TabIndex = 3;
            this.nazevLabel.Text = "Název vrcholu:";
            // 
            // nazevTextBox
            // 
            this.nazevTextBox.Location = new System.Drawing.Point(88, 7);
            this.nazevTextBox.Name = "nazevTextBox";
            this.nazevTextBox.Size = new System.Drawing.Size(132, 20);
            this.nazevTextBox.TabIndex = 0;
            // 
            // VrcholVlastnostiForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.stornoButton;
            this.ClientSize = new System.Drawing.Size(313, 62);
            this.Controls.Add(this.nazevTextBox);
            this.Controls.Add(this.nazevLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.stornoButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VrcholVlastnostiForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VrcholVlastnostiForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button stornoButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label nazevLabel;
        private System.Windows.Forms.TextBox nazevTextBox;
    }
}
