using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace istat.Tests
{
    /// <summary>
    /// Starts the main window as Program.Main does, on its own STA thread, and answers its modal
    /// windows in the order the test queued the answers. A modal window with no answer left is
    /// closed with Cancel and reported in Komunikaty. The data files that the program writes are
    /// put back afterwards.
    /// </summary>
    public class Okno
    {
        public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        /// <summary>
        /// The tests' own files, in a folder with no pictures: Mono's file dialog makes thumbnails
        /// of pictures on another thread, and a dialog closed meanwhile can hang.
        /// </summary>
        public static readonly string Tymczasowy = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "istat-testy")).FullName;

        public DeklF F;
        public readonly List<string> Komunikaty = new List<string>();
        readonly Queue<Action<Form>> odpowiedzi = new Queue<Action<Form>>();
        readonly HashSet<Form> odpowiadane = new HashSet<Form>();

        public static void Uruchom(string[] args, Action<Okno> test)
        {
            // istat.csproj makes these beside istat.exe; this output folder is the tests' own. They
            // start empty, so no save asks to overwrite.
            foreach (string d in new[] { "Roboczy", "Deklaracje" })
            {
                if (Directory.Exists(Path.Combine(Folder, d))) Directory.Delete(Path.Combine(Folder, d), true);
                Directory.CreateDirectory(Path.Combine(Folder, d));
            }
            Dictionary<string, byte[]> kopie = new[] { "ustawienia.xml", "ini.xml" }
                .Where(p => File.Exists(Path.Combine(Folder, p)))
                .ToDictionary(p => p, p => File.ReadAllBytes(Path.Combine(Folder, p)));
            Exception blad = null;
            Thread watek = new Thread(() =>
            {
                Okno o = new Okno();
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 300 };
                t.Tick += (s, e) => o.Odpowiedz();
                t.Start();
                try
                {
                    o.F = Start(args);
                    test(o);
                }
                catch (Exception e) { blad = e; }
                finally
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f is DeklF) typeof(DeklF).GetField("zmiana", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, false);
                        f.Close();
                        f.Dispose();
                    }
                    o.F?.Dispose();
                    t.Stop();
                }
            });
            watek.SetApartmentState(ApartmentState.STA);
            watek.Start();
            watek.Join();
            foreach (var k in kopie)
                File.WriteAllBytes(Path.Combine(Folder, k.Key), k.Value);
            if (blad != null)
                throw new Exception(blad.Message, blad);
        }

        /// <summary>
        /// The command line goes through ConsoleParams.Parse into Program.ConsoleParams, then the
        /// window is built, as in Program.Main.
        /// </summary>
        public static DeklF Start(params string[] args)
        {
            Program.ConsoleParams = ConsoleParams.Parse(args);
            return new DeklF();
        }

        /// <summary>
        /// Shows the window and lets it handle its events, so Load and Shown run.
        /// </summary>
        public void Pokaz()
        {
            F.Show();
            Czekaj(500);
        }

        public static void Czekaj(int ms)
        {
            DateTime koniec = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < koniec)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// A header that passes the checks: import declaration for 05.2026, filled in on
        /// 2026-06-10.
        /// </summary>
        public void Naglowek()
        {
            Pole<RadioButton>("typDekl_P").Checked = true;
            Pole<NumericUpDown>("P1_2").Value = 2026;
            Pole<NumericUpDown>("P1_1").Value = 5;
            Pole<TextBox>("P1_3").Text = "3";
            Pole<TextBox>("P1_4").Text = "1";
            Pole<TextBox>("email").Text = "intrastat@firma.pl";
            Pole<TextBox>("nrWlasny2").Text = "ABC1";
            Pole<TextBox>("P4_1").Text = "Firma Sp. z o.o.";
            Pole<TextBox>("P4_2").Text = "Długa 1";
            Pole<TextBox>("P4_3").Text = "31-000";
            Pole<TextBox>("P4_4").Text = "Kraków";
            Pole<TextBox>("P4_5").Text = "1234563218";
            Pole<TextBox>("P4_6").Text = "123456785";
            Pole<TextBox>("P21_1").Text = "Jan Kowalski";
            Pole<TextBox>("Miejscowosc").Text = "Kraków";
            Pole<MaskedTextBox>("Data").Text = "20260610";
        }

        /// <summary>
        /// The rows of the newest error window: position, field, description.
        /// </summary>
        public List<string[]> Bledy()
        {
            ListView lista = (ListView)Pole(Otwarte<BledyF>().Last(), "lista");
            return lista.Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray())
                .Where(r => r[1] != "").ToList();
        }

        public T Pole<T>(string nazwa)
        {
            return (T)Pole(F, nazwa);
        }

        public static object Pole(object o, string nazwa)
        {
            FieldInfo fi = o.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            return fi.GetValue(o);
        }

        public void Ustaw(string nazwa, object wartosc)
        {
            typeof(DeklF).GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(F, wartosc);
        }

        public object Wywolaj(string metoda, params object[] args)
        {
            MethodInfo mi = typeof(DeklF).GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            try { return mi.Invoke(F, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>
        /// Clicks a menu item or a navigator button of the main window.
        /// </summary>
        public void Klik(string nazwa)
        {
            Pole<ToolStripItem>(nazwa).PerformClick();
        }

        /// <summary>
        /// Types into a field of the main window and leaves it, so its Validating and Validated
        /// handlers run as when the focus moves on.
        /// </summary>
        public void Wpisz(string pole, string tekst)
        {
            Control c = Pole<Control>(pole);
            c.Text = tekst;
            CancelEventArgs e = new CancelEventArgs();
            typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
            if (!e.Cancel)
                typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Queues the answer for the next modal window.
        /// </summary>
        public void Potem(Action<Form> odpowiedz)
        {
            odpowiedzi.Enqueue(odpowiedz);
        }

        /// <summary>
        /// The default button: Yes of a question, Open or Save of a file dialog with the file
        /// name that is already set, OK of the program's own dialogs.
        /// </summary>
        public void PotemOk()
        {
            Potem(f =>
            {
                if (f.AcceptButton != null) f.AcceptButton.PerformClick();
                else f.DialogResult = DialogResult.OK;
            });
        }

        public List<T> Otwarte<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().ToList();
        }

        void Odpowiedz()
        {
            // A dialog object shows the same window again next time.
            odpowiadane.RemoveWhere(f => !f.Visible);
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !odpowiadane.Contains(f)).ToList())
            {
                odpowiadane.Add(f);
                FieldInfo tekst = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (tekst != null)
                    Komunikaty.Add((string)tekst.GetValue(f));
                Action<Form> odpowiedz = f2 => f2.DialogResult = DialogResult.Cancel;
                if (odpowiedzi.Count > 0)
                    odpowiedz = odpowiedzi.Dequeue();
                else if (tekst == null)
                    Komunikaty.Add("okno bez odpowiedzi: " + f.GetType().Name + " " + f.Text);
                // Answered from the message loop, so a window that the answer opens in turn is
                // answered by a later tick.
                f.BeginInvoke((MethodInvoker)(() => odpowiedz(f)));
            }
        }
    }
}
