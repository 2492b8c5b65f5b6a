/*
 * Lists the current user's personal-store certificates that have a private key and, on OK, puts
 * the chosen one in the static cert for the caller to read once ShowDialog returns OK. The
 * constructor fills the list after InitializeComponent, because lista exists only from then on.
 * Load switches the captions between Polish and English by DeklF.pl. Cancel gets its result from
 * btAnuluj's DialogResult and leaves cert as it was.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace istat
{
    /// <summary>
    /// Lets the user pick the signing certificate for "Save with electronic signature". Only
    /// certificates with a private key from the current user's personal store are listed. OK sets
    /// the static cert and returns DialogResult.OK; Cancel leaves cert unchanged.
    /// </summary>
    public class certForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so it outlives the dialog and keeps the last chosen certificate for later
        /// dialogs; this class assigns it only in btOk_Click.
        /// </summary>
        public static X509Certificate2 cert;

        IContainer components;
        ListView lista;
        ColumnHeader chWystawionyDla;
        ColumnHeader chWystawca;
        ColumnHeader chWazny;
        Button btOk;
        Button btAnuluj;

        public certForm()
            : base()
        {
            InitializeComponent();

            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            foreach (X509Certificate2 c in store.Certificates)
            {
                // A certificate without a private key cannot sign, so it is not offered.
                if (!c.HasPrivateKey) continue;
                // GetNameInfo with false gives the subject's simple name and with true the
                // issuer's, matching the columns Issued to and Issued by.
                ListViewItem li = new ListViewItem(c.GetNameInfo(X509NameType.SimpleName, false));
                li.SubItems.Add(c.GetNameInfo(X509NameType.SimpleName, true));
                li.SubItems.Add(c.NotAfter.ToShortDateString());
                // Tag keeps the certificate object itself, so OK hands it back without another
                // store lookup, even after the store is closed.
                li.Tag = c;
                lista.Items.Add(li);
            }
            store.Close();
            // Preselecting the first row lets Enter, through AcceptButton, accept at once; an
            // empty list leaves nothing selected, and OK then shows a message.
            if (lista.Items.Count > 0)
                lista.Items[0].Selected = true;
        }

        private void certForm_Load(object sender, EventArgs e)
        {
            if (DeklF.pl)
            {
                Text = "ist@t 2 - wybór certyfikatu do podpisu";
                chWystawionyDla.Text = "Wystawiony dla";
                chWystawca.Text = "Wystawiony przez";
                chWazny.Text = "Ważny do";
                btAnuluj.Text = "Anuluj";
            }
            else
            {
                Text = "ist@t 2 - choose the signing certificate";
                chWystawionyDla.Text = "Issued to";
                chWystawca.Text = "Issued by";
                chWazny.Text = "Valid to";
                btAnuluj.Text = "Cancel";
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected; returning here keeps the dialog
            // open.
            if (lista.SelectedItems.Count == 0)
            {
                if (DeklF.pl) MessageBox.Show("Nie wybrano certyfikatu");
                else MessageBox.Show("No certificate is selected");
                return;
            }
            cert = (X509Certificate2)lista.SelectedItems[0].Tag;
            // btOk has no DialogResult of its own, so the check above can keep the dialog open;
            // setting it here closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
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
            this.lista = new System.Windows.Forms.ListView();
            this.chWystawionyDla = new System.Windows.Forms.ColumnHeader();
            this.chWystawca = new System.Windows.Forms.ColumnHeader();
            this.chWazny = new System.Windows.Forms.ColumnHeader();
            this.btOk = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lista
            // 
            this.lista.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chWystawionyDla,
            this.chWystawca,
            this.chWazny});
            this.lista.FullRowSelect = true;
            this.lista.HideSelection = false;
            this.lista.Location = new System.Drawing.Point(12, 12);
            this.lista.MultiSelect = false;
            this.lista.Name = "lista";
            this.lista.Size = new System.Drawing.Size(560, 200);
            this.lista.TabIndex = 0;
            this.lista.View = System.Windows.Forms.View.Details;
            // 
            // chWystawionyDla
            // 
            this.chWystawionyDla.Text = "Wystawiony dla";
            this.chWystawionyDla.Width = 220;
            // 
            // chWystawca
            // 
            this.chWystawca.Text = "Wystawiony przez";
            this.chWystawca.Width = 220;
            // 
            // chWazny
            // 
            this.chWazny.Text = "Ważny do";
            this.chWazny.Width = 100;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(416, 222);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 1;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAnuluj.Location = new System.Drawing.Point(497, 222);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 2;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            // 
            // certForm
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(584, 257);
            this.Controls.Add(this.lista);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "certForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ist@t 2 - wybór certyfikatu do podpisu";
            this.Load += new System.EventHandler(this.certForm_Load);
            this.ResumeLayout(false);

        }
    }
}
