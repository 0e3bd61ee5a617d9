namespace Grafy
{
    partial class HranaVlastnostiForm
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
            this.ohodnoceniLabel = new System.Windows.Forms.Label();
            this.ohodnoceniTextBox = new System.Windows.Forms.TextBox();
            this.nazevTextBox = new System.Windows.Forms.TextBox();
            this.pocVrcholTextBox = new System.Windows.Forms.TextBox();
            this.koncVrcholTextBox = new System.Windows.Forms.TextBox();
            this.koncVrcholLabel = new System.Windows.Forms.Label();
            this.pocVrcholLabel = new System.Windows.Forms.Label();
            this.zmenaOrientaceButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // stornoButton
            // 
            this.stornoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.stornoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stornoButton.Location = new System.Drawing.Point(226, 31);
            this.stornoButton.Name = "stornoButton";
            this.stornoButton.Size = new System.Drawing.Size(75, 23);
            this.stornoButton.TabIndex = 3;
            this.stornoButton.Text = "Storno";
            this.stornoButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(226, 5);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "Přidat";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // nazevLabel
            // 
            this.nazevLabel.AutoSize = true;
            this.nazevLabel.Location = new System.Drawing.Point(12, 9);
            this.nazevLabel.Name = "nazevLabel";
            this.nazevLabel.Size = new System.Drawing.Size(70, 13);
            this.nazevLabel.TabIndex = 3;
            this.nazevLabel.Text = "Název hrany:";
            // 
            // ohodnoceniLabel
            // 
            this.ohodnoceniLabel.AutoSize = true;
            this.ohodnoceniLabel.Location = new System.Drawing.Point(12, 36);
            this.ohodnoceniLabel.Name = "ohodnoceniLabel";
            this.ohodnoceniLabel.Size = new System.Drawing.Size(70, 13);
            this.ohodnoceniLabel.TabIndex = 4;
            this.ohodnoceniLabel.Text = "Ohodnocení:";
            // 
            // ohodnoceniTextBox
            // 
            this.ohodnoceniTextBox.Location = new System.Drawing.Point(88, 33);
            this.ohodnoceniTextBox.Name = "ohodnoceniTextBox";
            this.ohodnoceniTextBox.Size = new System.Drawing.Size(132, 20);
            this.ohodnoceniTextBox.TabIndex = 1;
            // 
            // nazevTextBox
            // 
            this.nazevTextBox.Location = new System.Drawing.Point(88, 7);
            this.nazevTextBox.Name = "nazevTextBox";
            this.nazevTextBox.Size = new System.Drawing.Size(132, 20);
            this.nazevTextBox.TabIndex = 0;
            // 
            // pocVrcholTextBox
            // 
            this.pocVrcholTextBox.Location = new System.Drawing.Point(88, 59);
            this.pocVrcholTextBox.Name = "pocVrcholTextBox";
            this.pocVrcholTextBox.ReadOnly = true;
            this.pocVrcholTextBox.Size = new System.Drawing.Size(132, 20);
            this.pocVrcholTextBox.TabIndex = 5;
            // 
            // koncVrcholTextBox
            // 
            this.koncVrcholTextBox.Location = new System.Drawing.Point(88, 85);
            this.koncVrcholTextBox.Name = "koncVrcholTextBox";
            this.koncVrcholTextBox.ReadOnly = true;
            this.koncVrcholTextBox.Size = new System.Drawing.Size(132, 20);
            this.koncVrcholTextBox.TabIndex = 6;
            // 
            // koncVrcholLabel
            // 
            this.koncVrcholLabel.AutoSize = true;
            this.koncVrcholLabel.Location = new System.Drawing.Point(12, 88);
            this.koncVrcholLabel.Name = "koncVrcholLabel";
            this.koncVrcholLabel.Size = new System.Drawing.Size(70, 13);
            this.koncVrcholLabel.TabIndex = 8;
            this.koncVrcholLabel.Text = "Konc. vrchol:";
            // 
            // pocVrcholLabel
            // 
            this.pocVrcholLabel.AutoSize = true;
            this.pocVrcholLabel.Location = new System.Drawing.Point(18, 62);
            this.pocVrcholLabel.Name = "pocVrcholLabel";
            this.pocVrcholLabel.Size = new System.Drawing.Size(64, 13);
            this.pocVrcholLabel.TabIndex = 7;
            this.pocVrcholLabel.Text = "Poč. vrchol:";
            // 
            // zmenaOrientaceButton
            // 
            this.zmenaOrientaceButton.Location = new System.Drawing.Point(226, 61);
            this.zmenaOrientaceButton.Name = "zmenaOrientaceButton";
            this.zmenaOrientaceButton.Size = new System.Drawing.Size(75, 39);
            this.zmenaOrientaceButton.TabIndex = 9;
            this.zmenaOrientaceButton.Text = "Změnit orientaci";
            this.zmenaOrientaceButton.UseVisualStyleBackColor = true;
            this.zmenaOrientaceButton.Click += new System.EventHandler(this.zmenaOrientaceButton_Click);
            // 
            // HranaVlastnostiForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.stornoButton;
            this.ClientSize = new System.Drawing.Size(313, 116);
            this.Controls.Add(this.zmenaOrientaceButton);
            this.Controls.Add(this.koncVrcholLabel);
            this.Controls.Add(this.pocVrcholLabel);
            this.Controls.Add(this.pocVrcholTextBox);
            this.Controls.Add(this.koncVrcholTextBox);
            this.Controls.Add(this.nazevTextBox);
            this.Controls.Add(this.ohodnoceniTextBox);
            this.Controls.Add(this.ohodnoceniLabel);
            this.Controls.Add(this.nazevLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.stornoButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HranaVlastnostiForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "HranaVlastnostiForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button stornoButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label nazevLabel;
        private System.Windows.Forms.Label ohodnoceniLabel;
        private System.Windows.Forms.TextBox ohodnoceniTextBox;
        private System.Windows.Forms.TextBox nazevTextBox;
        private System.Windows.Forms.TextBox pocVrcholTextBox;
        private System.Windows.Forms.TextBox koncVrcholTextBox;
        private System.Windows.Forms.Label koncVrcholLabel;
        private System.Windows.Forms.Label pocVrcholLabel;
        private System.Windows.Forms.Button zmenaOrientaceButton;
    }
}
