/*
 * Shows a Bledy list in a details ListView, one row per error with its position, field and
 * description. An empty list gets a single message row instead. Window and column texts follow
 * DeklF.pl when the window loads.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace istat
{
    /// <summary>
    /// Non-modal window listing the errors of a check or an import: position, field and
    /// description. Position 0 is the declaration header.
    /// </summary>
    public class BledyF : System.Windows.Forms.Form
    {
        IContainer components;
        ListView lista;
        ColumnHeader chPozycja;
        ColumnHeader chPole;
        ColumnHeader chOpis;

        public BledyF(Bledy bledy)
            : base()
        {
            InitializeComponent();

            foreach (Blad b in bledy)
            {
                // Position 0 is shown as "-".
                ListViewItem li = new ListViewItem(b.pozycja == 0 ? "-" : b.pozycja.ToString());
                li.SubItems.Add(b.pole);
                li.SubItems.Add(b.opis);
                lista.Items.Add(li);
            }
            // An empty list still gets one row, with the message in the description column so the
            // window is not blank.
            if (bledy.Count == 0)
                lista.Items.Add(new ListViewItem(new string[] { "", "", DeklF.pl ? "Nie znaleziono błędów" : "No errors found" }));
        }

        private void BledyF_Load(object sender, System.EventArgs e)
        {
            // InitializeComponent sets the Polish texts; Load overwrites them for either language.
            if (DeklF.pl)
            {
                Text = "ist@t 2 - błędy";
                chPozycja.Text = "Pozycja";
                chPole.Text = "Pole";
                chOpis.Text = "Opis błędu";
            }
            else
            {
                Text = "ist@t 2 - errors";
                chPozycja.Text = "Item";
                chPole.Text = "Field";
                chOpis.Text = "Description";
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

        /// <summary>
        /// TopMost keeps the window above others; the list fills the whole 640 by 300 client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.lista = new System.Windows.Forms.ListView();
            this.chPozycja = new System.Windows.Forms.ColumnHeader();
            this.chPole = new System.Windows.Forms.ColumnHeader();
            this.chOpis = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lista
            // 
            this.lista.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chPozycja,
            this.chPole,
            this.chOpis});
            this.lista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lista.FullRowSelect = true;
            this.lista.Location = new System.Drawing.Point(0, 0);
            this.lista.Name = "lista";
            this.lista.Size = new System.Drawing.Size(640, 300);
            this.lista.TabIndex = 0;
            this.lista.View = System.Windows.Forms.View.Details;
            // 
            // chPozycja
            // 
            this.chPozycja.Text = "Pozycja";
            this.chPozycja.Width = 60;
            // 
            // chPole
            // 
            this.chPole.Text = "Pole";
            this.chPole.Width = 50;
            // 
            // chOpis
            // 
            this.chOpis.Text = "Opis błędu";
            this.chOpis.Width = 520;
            // 
            // BledyF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 300);
            this.Controls.Add(this.lista);
            this.Name = "BledyF";
            this.Text = "ist@t 2 - błędy";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.BledyF_Load);
            this.ResumeLayout(false);

        }
    }
}
