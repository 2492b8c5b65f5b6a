/*
 * Shows the About window with the program's name and DeklF.wersja, its captions switched at Load
 * between Polish and English by DeklF.pl. OK closes it through its DialogResult.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace istat
{
    /// <summary>
    /// The About window: the program's name and DeklF.wersja.
    /// </summary>
    public class oprogramieF : System.Windows.Forms.Form
    {
        IContainer components;
        Label lbNazwa;
        Label lbWersja;
        Button btOk;

        public oprogramieF()
            : base()
        {
            InitializeComponent();
        }

        private void oprogramieF_Load(object sender, System.EventArgs e)
        {
            if (DeklF.pl)
            {
                Text = "ist@t 2 - o programie";
                lbNazwa.Text = "ist@t 2 - Deklaracja Intrastat";
                // The designer sets no text for lbWersja, so the version appears only once Load
                // runs.
                lbWersja.Text = "Wersja " + DeklF.wersja;
            }
            else
            {
                Text = "ist@t 2 - about";
                lbNazwa.Text = "ist@t 2 - Intrastat Declaration";
                lbWersja.Text = "Version " + DeklF.wersja;
            }
        }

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
            this.lbNazwa = new System.Windows.Forms.Label();
            this.lbWersja = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbNazwa
            // 
            this.lbNazwa.AutoSize = true;
            this.lbNazwa.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lbNazwa.Location = new System.Drawing.Point(20, 20);
            this.lbNazwa.Name = "lbNazwa";
            this.lbNazwa.TabIndex = 0;
            this.lbNazwa.Text = "ist@t 2";
            // 
            // lbWersja
            // 
            this.lbWersja.AutoSize = true;
            this.lbWersja.Location = new System.Drawing.Point(22, 55);
            this.lbWersja.Name = "lbWersja";
            this.lbWersja.TabIndex = 1;
            // 
            // btOk
            // 
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(145, 90);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            // 
            // oprogramieF
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 130);
            this.Controls.Add(this.lbNazwa);
            this.Controls.Add(this.lbWersja);
            this.Controls.Add(this.btOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "oprogramieF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ist@t 2 - o programie";
            this.Load += new System.EventHandler(this.oprogramieF_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
