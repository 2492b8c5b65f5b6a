/*
 * Shows read-only help text in a window. In its constructor it loads pomoc.rtf or help.rtf from
 * the given folder into a rich text box, choosing the file by DeklF.pl, and it sets the matching
 * title on Load.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;


namespace istat
{
    public class pomocF : System.Windows.Forms.Form
    {
        IContainer components;
        RichTextBox rtb;

        public pomocF(string dir)
            : base()
        {


            InitializeComponent();

            // The file is loaded in the constructor, so a missing or unreadable file makes
            // constructing the form throw. The path is built with a backslash separator.
            if (DeklF.pl)
                rtb.LoadFile(dir+"\\pomoc.rtf");
            else
                rtb.LoadFile(dir+"\\help.rtf");


        }

        private void pomocF_Load(object sender, System.EventArgs e)
        {
            if (DeklF.pl)
                Text = "ist@t 2 - pomoc";
            else
                Text = "ist@t 2 - help";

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
            this.rtb = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // rtb
            // 
            this.rtb.BackColor = System.Drawing.SystemColors.Info;
            this.rtb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb.Location = new System.Drawing.Point(0, 0);
            this.rtb.Name = "rtb";
            this.rtb.ReadOnly = true;
            this.rtb.Size = new System.Drawing.Size(735, 561);
            this.rtb.TabIndex = 0;
            this.rtb.Text = "";
            // 
            // pomocF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 561);
            this.Controls.Add(this.rtb);
            this.Name = "pomocF";
            this.Text = "ist@t 2 - pomoc";
            this.Load += new System.EventHandler(this.pomocF_Load);
            this.ResumeLayout(false);

        }
    }
}
