/*
 * Previews how a CSV file of goods will be read and lets the user pick the encoding and whether
 * the first non-empty line is a header. The caller sets Plik, Kodowanie and maNaglowek before
 * showing it. Load copies them into the controls; each change of the combo box or check box writes
 * back to its field and runs podglad again. After the dialog closes, the caller reads the same
 * public fields.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace istat
{
    /// <summary>
    /// Import wizard shown before a CSV file is read. The caller sets Plik and afterwards reads
    /// Kodowanie (an encoding name for Encoding.GetEncoding) and maNaglowek (the first non-empty
    /// line is a header and is skipped). The preview shows the first lines as they will be read.
    /// </summary>
    public class formKreatotImportu : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must name a readable file before Load; otherwise the preview shows the exception message
        /// instead of lines.
        /// </summary>
        public string Plik = "";
        /// <summary>
        /// Load selects it only if it equals one of the combo box items; any other name leaves no
        /// item selected but is still used for the preview.
        /// </summary>
        public string Kodowanie = "utf-8";
        public bool maNaglowek = false;

        IContainer components;
        Label lbKodowanie;
        ComboBox cbKodowanie;
        CheckBox chNaglowek;
        Label lbPodglad;
        ListBox lbWiersze;
        Button btOk;

        public formKreatotImportu()
            : base()
        {
            InitializeComponent();
        }

        private void formKreatotImportu_Load(object sender, EventArgs e)
        {
            if (DeklF.pl)
            {
                Text = "ist@t 2 - import danych towarów";
                lbKodowanie.Text = "Kodowanie znaków pliku";
                chNaglowek.Text = "Pierwszy wiersz zawiera nagłówek (pomiń go)";
                lbPodglad.Text = "Wiersze, które zostaną wczytane:";
            }
            else
            {
                Text = "ist@t 2 - goods data import";
                lbKodowanie.Text = "Character encoding of the file";
                chNaglowek.Text = "The first line is a header (skip it)";
                lbPodglad.Text = "Lines to be read:";
            }
            // These assignments can raise SelectedIndexChanged or CheckedChanged, which already
            // call podglad; the explicit call below covers the case where neither event fires.
            cbKodowanie.SelectedItem = Kodowanie;
            chNaglowek.Checked = maNaglowek;
            podglad();
        }

        /// <summary>
        /// Reads up to ten non-empty lines the way the import does: with the chosen encoding and
        /// without the header line when maNaglowek is set.
        /// </summary>
        private void podglad()
        {
            lbWiersze.Items.Clear();
            try
            {
                using (StreamReader input = new StreamReader(Plik, Encoding.GetEncoding(Kodowanie)))
                {
                    string str;
                    bool pierwszy = true;
                    // The count is tested after ReadLine, so the loop ends once ten rows are
                    // shown.
                    while ((str = input.ReadLine()) != null && lbWiersze.Items.Count < 10)
                    {
                        // Blank lines are neither shown nor taken as the header, so the header is
                        // the first non-empty line. Example: lines "", "kod;masa", "84713000;2"
                        // with maNaglowek set show only "84713000;2".
                        if (str.Trim() == "") continue;
                        if (pierwszy && maNaglowek)
                        {
                            pierwszy = false;
                            continue;
                        }
                        pierwszy = false;
                        lbWiersze.Items.Add(str);
                    }
                }
            }
            catch (Exception er)
            {
                // A missing file or an encoding name that cannot be resolved becomes one row
                // instead of an exception, so the dialog stays usable.
                lbWiersze.Items.Add(er.Message);
            }
        }

        private void cbKodowanie_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The style is DropDownList, so Text is always one of the listed encoding names.
            Kodowanie = cbKodowanie.Text;
            podglad();
        }

        private void chNaglowek_CheckedChanged(object sender, EventArgs e)
        {
            maNaglowek = chNaglowek.Checked;
            podglad();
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
            this.lbKodowanie = new System.Windows.Forms.Label();
            this.cbKodowanie = new System.Windows.Forms.ComboBox();
            this.chNaglowek = new System.Windows.Forms.CheckBox();
            this.lbPodglad = new System.Windows.Forms.Label();
            this.lbWiersze = new System.Windows.Forms.ListBox();
            this.btOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbKodowanie
            // 
            this.lbKodowanie.AutoSize = true;
            this.lbKodowanie.Location = new System.Drawing.Point(12, 15);
            this.lbKodowanie.Name = "lbKodowanie";
            this.lbKodowanie.TabIndex = 0;
            this.lbKodowanie.Text = "Kodowanie znaków pliku";
            // 
            // cbKodowanie
            // 
            this.cbKodowanie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKodowanie.Items.AddRange(new object[] {
            "utf-8",
            "windows-1250",
            "iso-8859-2",
            "ibm852"});
            this.cbKodowanie.Location = new System.Drawing.Point(200, 12);
            this.cbKodowanie.Name = "cbKodowanie";
            this.cbKodowanie.Size = new System.Drawing.Size(150, 21);
            this.cbKodowanie.TabIndex = 1;
            this.cbKodowanie.SelectedIndexChanged += new System.EventHandler(this.cbKodowanie_SelectedIndexChanged);
            // 
            // chNaglowek
            // 
            this.chNaglowek.AutoSize = true;
            this.chNaglowek.Location = new System.Drawing.Point(15, 45);
            this.chNaglowek.Name = "chNaglowek";
            this.chNaglowek.TabIndex = 2;
            this.chNaglowek.Text = "Pierwszy wiersz zawiera nagłówek (pomiń go)";
            this.chNaglowek.UseVisualStyleBackColor = true;
            this.chNaglowek.CheckedChanged += new System.EventHandler(this.chNaglowek_CheckedChanged);
            // 
            // lbPodglad
            // 
            this.lbPodglad.AutoSize = true;
            this.lbPodglad.Location = new System.Drawing.Point(12, 75);
            this.lbPodglad.Name = "lbPodglad";
            this.lbPodglad.TabIndex = 3;
            this.lbPodglad.Text = "Wiersze, które zostaną wczytane:";
            // 
            // lbWiersze
            // 
            this.lbWiersze.HorizontalScrollbar = true;
            this.lbWiersze.Location = new System.Drawing.Point(15, 95);
            this.lbWiersze.Name = "lbWiersze";
            this.lbWiersze.Size = new System.Drawing.Size(600, 160);
            this.lbWiersze.TabIndex = 4;
            // 
            // btOk
            // 
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(540, 265);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 5;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            // 
            // formKreatotImportu
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 300);
            this.Controls.Add(this.lbKodowanie);
            this.Controls.Add(this.cbKodowanie);
            this.Controls.Add(this.chNaglowek);
            this.Controls.Add(this.lbPodglad);
            this.Controls.Add(this.lbWiersze);
            this.Controls.Add(this.btOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formKreatotImportu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ist@t 2 - import danych towarów";
            this.Load += new System.EventHandler(this.formKreatotImportu_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
