using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace istat {
	partial class DeklF {
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		
		private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DeklF));
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.dlgPrintPreview = new PrintPreviewDialog();
            this.hint = new ToolTip( this.components );
            this.dolnyP = new Panel();
            this.BS = new BindingSource( this.components );
            this.timer1 = new Timer( this.components );
            this.openCSVDlg = new OpenFileDialog();
            this.saveCSVDlg = new SaveFileDialog();
            this.otworzIstDlg = new OpenFileDialog();
            this.otworzFvDlg = new OpenFileDialog();
            this.zapiszIstDlg = new SaveFileDialog();
            this.zapiszFvDlg = new SaveFileDialog();
            this.pb = new ProgressBar();
            this.plikToolStripMenuItem = new ToolStripMenuItem();
            this.nowyToolStripMenuItem = new ToolStripMenuItem();
            this.otworzFV = new ToolStripMenuItem();
            this.zapiszFV = new ToolStripMenuItem();
            this.zapiszJako = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.importujDaneTowarówToolStripMenuItem = new ToolStripMenuItem();
            this.eksportujDaneTowarówToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.ustawToolStripMenuItem = new ToolStripMenuItem();
            this.ustawPrógStatystycznyFirmyToolStripMenuItem = new ToolStripMenuItem();
            this.przekroczony = new ToolStripMenuItem();
            this.nieprzekroczony = new ToolStripMenuItem();
            this.toolStripMenuItem6 = new ToolStripMenuItem();
            this.ebInidir = new ToolStripTextBox();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.koniecToolStripMenuItem = new ToolStripMenuItem();
            this.xMLToolStripMenuItem = new ToolStripMenuItem();
            this.sprawdźToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripSeparator();
            this.otwórzDoKorektyToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripSeparator();
            this.wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem = new ToolStripMenuItem();
            this.zapiszIST = new ToolStripMenuItem();
            this.zPodpisemElektronicznymToolStripMenuItem = new ToolStripMenuItem();
            this.bezPodpisuElektronicznegoToolStripMenuItem = new ToolStripMenuItem();
            this.stronaInternetowaDlaObsługiDeklaracjiToolStripMenuItem = new ToolStripMenuItem();
            this.drukujToolStripMenuItem = new ToolStripMenuItem();
            this.podglądWydrukuToolStripMenuItem = new ToolStripMenuItem();
            this.flagaUE = new ToolStripMenuItem();
            this.tenProgramJestFinansowanyZeŚrodkówUniiEuropejskiejToolStripMenuItem = new ToolStripMenuItem();
            this.pomocToolStripMenuItem = new ToolStripMenuItem();
            this.pomocToolStripMenuItem1 = new ToolStripMenuItem();
            this.oProgramieToolStripMenuItem = new ToolStripMenuItem();
            this.changeToolStripMenuItem = new ToolStripMenuItem();
            this.menu = new MenuStrip();
            this.DeklaracjaTab = new TabPage();
            this.panel1 = new Panel();
            this.dgv = new DataGridView();
            this.cp9 = new DataGridViewTextBoxColumn();
            this.cp10 = new DataGridViewTextBoxColumn();
            this.cp11 = new DataGridViewTextBoxColumn();
            this.cp12 = new DataGridViewTextBoxColumn();
            this.cp13 = new DataGridViewTextBoxColumn();
            this.cp14 = new DataGridViewTextBoxColumn();
            this.cp15 = new DataGridViewTextBoxColumn();
            this.cp16 = new DataGridViewTextBoxColumn();
            this.cp17 = new DataGridViewTextBoxColumn();
            this.cp18 = new DataGridViewTextBoxColumn();
            this.cp19 = new DataGridViewTextBoxColumn();
            this.cp20 = new DataGridViewTextBoxColumn();
            this.cp22 = new DataGridViewTextBoxColumn();
            this.PanelPodsumowania = new Panel();
            this.label39 = new Label();
            this.p8 = new TextBox();
            this.label38 = new Label();
            this.p6 = new TextBox();
            this.label37 = new Label();
            this.p7 = new TextBox();
            this.TowarTab = new TabPage();
            this.gbTowar = new Panel();
            this.lbP22 = new Label();
            this.p22 = new TextBox();
            this.rbNotatki = new RichTextBox();
            this.jednostka = new Label();
            this.lbLadowanie = new Label();
            this.p11 = new ComboBox();
            this.taryfaBtn = new Button();
            this.p15 = new ComboBox();
            this.p10 = new TextBox();
            this.label6 = new Label();
            this.label11 = new Label();
            this.label5 = new Label();
            this.label1 = new Label();
            this.p14 = new TextBox();
            this.label10 = new Label();
            this.label7 = new Label();
            this.p16 = new ComboBox();
            this.lbNotatki = new Label();
            this.label9 = new Label();
            this.p17 = new TextBox();
            this.label2 = new Label();
            this.label4 = new Label();
            this.label8 = new Label();
            this.p18 = new TextBox();
            this.p12 = new ComboBox();
            this.p13 = new ComboBox();
            this.p20 = new TextBox();
            this.p19 = new TextBox();
            this.label3 = new Label();
            this.panel3 = new Panel();
            this.BN = new BindingNavigator( this.components );
            this.bindingNavigatorAddNewItem = new ToolStripButton();
            this.bindingNavigatorCountItem = new ToolStripLabel();
            this.bindingNavigatorDeleteItem = new ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new ToolStripButton();
            this.bindingNavigatorSeparator = new ToolStripSeparator();
            this.bindingNavigatorPositionItem = new ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new ToolStripButton();
            this.bindingNavigatorMoveLastItem = new ToolStripButton();
            this.bindingNavigatorSeparator2 = new ToolStripSeparator();
            this.bindingNavigatorAddNewItemCopy = new ToolStripButton();
            this.panel2 = new Panel();
            this.gbKorekta = new GroupBox();
            this.anulowanieCb = new CheckBox();
            this.korektaCb = new CheckBox();
            this.DeklTab = new TabPage();
            this.pictureIST = new PictureBox();
            this.nrWlasny1 = new TextBox();
            this.Miejscowosc = new TextBox();
            this.email = new TextBox();
            this.nrWlasny2 = new TextBox();
            this.Data = new MaskedTextBox();
            this.label36 = new Label();
            this.label35 = new Label();
            this.groupBox7 = new GroupBox();
            this.label24 = new Label();
            this.label25 = new Label();
            this.label26 = new Label();
            this.label27 = new Label();
            this.P5_3 = new MaskedTextBox();
            this.label28 = new Label();
            this.label29 = new Label();
            this.P5_5 = new TextBox();
            this.P5_4 = new TextBox();
            this.P5_6 = new TextBox();
            this.P5_2 = new TextBox();
            this.P5_1 = new TextBox();
            this.groupBox6 = new GroupBox();
            this.label23 = new Label();
            this.label22 = new Label();
            this.label21 = new Label();
            this.label20 = new Label();
            this.label19 = new Label();
            this.label18 = new Label();
            this.P4_5 = new TextBox();
            this.P4_4 = new TextBox();
            this.P4_3 = new TextBox();
            this.P4_6 = new TextBox();
            this.P4_2 = new TextBox();
            this.P4_1 = new TextBox();
            this.groupBox5 = new GroupBox();
            this.P21_5 = new TextBox();
            this.label34 = new Label();
            this.label33 = new Label();
            this.label32 = new Label();
            this.label31 = new Label();
            this.label30 = new Label();
            this.P21_4 = new TextBox();
            this.P21_3 = new TextBox();
            this.P21_2 = new TextBox();
            this.P21_1 = new TextBox();
            this.groupBox4 = new GroupBox();
            this.typDekl_W = new RadioButton();
            this.typDekl_P = new RadioButton();
            this.groupBox3 = new GroupBox();
            this.label40 = new Label();
            this.p3 = new ComboBox();
            this.groupBox2 = new GroupBox();
            this.P2_3 = new RadioButton();
            this.P2_2 = new RadioButton();
            this.P2_1 = new RadioButton();
            this.label13 = new Label();
            this.label12 = new Label();
            this.groupBox1 = new GroupBox();
            this.label15 = new Label();
            this.label17 = new Label();
            this.label16 = new Label();
            this.label14 = new Label();
            this.P1_2 = new NumericUpDown();
            this.P1_4 = new TextBox();
            this.P1_1 = new NumericUpDown();
            this.P1_3 = new TextBox();
            this.Tab = new TabControl();
            ((ISupportInitialize)(this.BS)).BeginInit();
            this.menu.SuspendLayout();
            this.DeklaracjaTab.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.dgv)).BeginInit();
            this.PanelPodsumowania.SuspendLayout();
            this.TowarTab.SuspendLayout();
            this.gbTowar.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.BN)).BeginInit();
            this.BN.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbKorekta.SuspendLayout();
            this.DeklTab.SuspendLayout();
            ((ISupportInitialize)(this.pictureIST)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.P1_2)).BeginInit();
            ((ISupportInitialize)(this.P1_1)).BeginInit();
            this.Tab.SuspendLayout();
            this.SuspendLayout();
            // 
            // dlgPrintPreview
            // 
            this.dlgPrintPreview.AutoScrollMargin = new Size( 0, 0 );
            this.dlgPrintPreview.AutoScrollMinSize = new Size( 0, 0 );
            this.dlgPrintPreview.ClientSize = new Size( 400, 300 );
            this.dlgPrintPreview.Enabled = true;
            this.dlgPrintPreview.Icon = ((Icon)(resources.GetObject( "dlgPrintPreview.Icon" )));
            this.dlgPrintPreview.Name = "dlgPrintPreview";
            this.dlgPrintPreview.Visible = false;
            // 
            // dolnyP
            // 
            this.dolnyP.Dock = DockStyle.Bottom;
            this.dolnyP.Location = new Point( 0, 568 );
            this.dolnyP.Name = "dolnyP";
            this.dolnyP.Size = new Size( 736, 10 );
            this.dolnyP.TabIndex = 0;
            // 
            // BS
            // 
            this.BS.AddingNew += new AddingNewEventHandler( this.BS_AddingNew );
            this.BS.CurrentChanged += new EventHandler( this.BS_CurrentChanged );
            this.BS.PositionChanged += new EventHandler( this.BS_PositionChanged );
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new EventHandler( this.timer1_Tick );
            // 
            // openCSVDlg
            // 
            this.openCSVDlg.Filter = "pliki csv|*.csv|wszystkie pliki|*.*";
            // 
            // saveCSVDlg
            // 
            this.saveCSVDlg.Filter = "plik csv | *.csv";
            // 
            // otworzIstDlg
            // 
            this.otworzIstDlg.Filter = "pliki XML|*.xml";
            this.otworzIstDlg.InitialDirectory = ".\\Deklaracje";
            // 
            // otworzFvDlg
            // 
            this.otworzFvDlg.Filter = "pliki XML i XST|*.xml;*.xst";
            this.otworzFvDlg.InitialDirectory = ".\\Roboczy";
            // 
            // zapiszIstDlg
            // 
            this.zapiszIstDlg.Filter = "pliki XML|*.xml";
            this.zapiszIstDlg.InitialDirectory = ".\\Deklaracje";
            // 
            // zapiszFvDlg
            // 
            this.zapiszFvDlg.Filter = "pliki XST|*.xst";
            this.zapiszFvDlg.InitialDirectory = ".\\Roboczy";
            // 
            // pb
            // 
            this.pb.Location = new Point( 240, 1 );
            this.pb.Name = "pb";
            this.pb.Size = new Size( 270, 23 );
            this.pb.Step = 1;
            this.pb.TabIndex = 3;
            this.pb.Visible = false;
            // 
            // plikToolStripMenuItem
            // 
            this.plikToolStripMenuItem.DropDownItems.AddRange( new ToolStripItem[] {
            this.nowyToolStripMenuItem,
            this.otworzFV,
            this.zapiszFV,
            this.zapiszJako,
            this.toolStripMenuItem3,
            this.importujDaneTowarówToolStripMenuItem,
            this.eksportujDaneTowarówToolStripMenuItem,
            this.toolStripMenuItem1,
            this.ustawToolStripMenuItem,
            this.ustawPrógStatystycznyFirmyToolStripMenuItem,
            this.toolStripMenuItem6,
            this.toolStripMenuItem2,
            this.koniecToolStripMenuItem} );
            this.plikToolStripMenuItem.Name = "plikToolStripMenuItem";
            this.plikToolStripMenuItem.Size = new Size( 126, 26 );
            this.plikToolStripMenuItem.Text = "Plik - dane źródłowe";
            // 
            // nowyToolStripMenuItem
            // 
            this.nowyToolStripMenuItem.Name = "nowyToolStripMenuItem";
            this.nowyToolStripMenuItem.Size = new Size( 232, 22 );
            this.nowyToolStripMenuItem.Text = "Nowy";
            this.nowyToolStripMenuItem.Click += new EventHandler( this.nowyToolStripMenuItem_Click );
            // 
            // otworzFV
            // 
            this.otworzFV.Image = global::istat.Properties.Resources.i_open;
            this.otworzFV.Name = "otworzFV";
            this.otworzFV.ShortcutKeys = ((Keys)((Keys.O | Keys.Control)));
            this.otworzFV.Size = new Size( 232, 22 );
            this.otworzFV.Text = "Otwórz";
            this.otworzFV.Click += new EventHandler( this.otworzFV_Click );
            // 
            // zapiszFV
            // 
            this.zapiszFV.Image = global::istat.Properties.Resources.i_save;
            this.zapiszFV.Name = "zapiszFV";
            this.zapiszFV.ShortcutKeys = ((Keys)((Keys.S | Keys.Control)));
            this.zapiszFV.Size = new Size( 232, 22 );
            this.zapiszFV.Text = "Zapisz";
            this.zapiszFV.Click += new EventHandler( this.zapiszFV_Click );
            // 
            // zapiszJako
            // 
            this.zapiszJako.Name = "zapiszJako";
            this.zapiszJako.Size = new Size( 232, 22 );
            this.zapiszJako.Text = "Zapisz jako ...";
            this.zapiszJako.Click += new EventHandler( this.zapiszJakoToolStripMenuItem_Click );
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new Size( 229, 6 );
            // 
            // importujDaneTowarówToolStripMenuItem
            // 
            this.importujDaneTowarówToolStripMenuItem.Image = global::istat.Properties.Resources.i_csv;
            this.importujDaneTowarówToolStripMenuItem.Name = "importujDaneTowarówToolStripMenuItem";
            this.importujDaneTowarówToolStripMenuItem.Size = new Size( 232, 22 );
            this.importujDaneTowarówToolStripMenuItem.Text = "-> Importuj dane towarów";
            this.importujDaneTowarówToolStripMenuItem.Click += new EventHandler( this.importujDaneTowarówToolStripMenuItem_Click );
            // 
            // eksportujDaneTowarówToolStripMenuItem
            // 
            this.eksportujDaneTowarówToolStripMenuItem.Image = global::istat.Properties.Resources.i_csv;
            this.eksportujDaneTowarówToolStripMenuItem.ImageAlign = ContentAlignment.MiddleRight;
            this.eksportujDaneTowarówToolStripMenuItem.Name = "eksportujDaneTowarówToolStripMenuItem";
            this.eksportujDaneTowarówToolStripMenuItem.Size = new Size( 232, 22 );
            this.eksportujDaneTowarówToolStripMenuItem.Text = "Eksportuj dane towarów ->";
            this.eksportujDaneTowarówToolStripMenuItem.Click += new EventHandler( this.eksportujDaneTowarówToolStripMenuItem_Click );
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size( 229, 6 );
            // 
            // ustawToolStripMenuItem
            // 
            this.ustawToolStripMenuItem.Name = "ustawToolStripMenuItem";
            this.ustawToolStripMenuItem.Size = new Size( 232, 22 );
            this.ustawToolStripMenuItem.Text = "Ustaw domyślne dane";
            this.ustawToolStripMenuItem.Click += new EventHandler( this.zapisz_ustawienia );
            // 
            // ustawPrógStatystycznyFirmyToolStripMenuItem
            // 
            this.ustawPrógStatystycznyFirmyToolStripMenuItem.DropDownItems.AddRange( new ToolStripItem[] {
            this.przekroczony,
            this.nieprzekroczony} );
            this.ustawPrógStatystycznyFirmyToolStripMenuItem.Name = "ustawPrógStatystycznyFirmyToolStripMenuItem";
            this.ustawPrógStatystycznyFirmyToolStripMenuItem.Size = new Size( 232, 22 );
            this.ustawPrógStatystycznyFirmyToolStripMenuItem.Text = "Ustaw próg statystyczny firmy";
            // 
            // przekroczony
            // 
            this.przekroczony.Checked = true;
            this.przekroczony.CheckOnClick = true;
            this.przekroczony.CheckState = CheckState.Checked;
            this.przekroczony.Name = "przekroczony";
            this.przekroczony.Size = new Size( 507, 22 );
            this.przekroczony.Text = "Szczegółowy (oznacza konieczność wypełniania pól 12, 15, 20 pozycji towarowych)";
            this.przekroczony.CheckedChanged += new EventHandler( this.przekroczony_CheckedChanged );
            this.przekroczony.Click += new EventHandler( this.przekroczony_Click );
            // 
            // nieprzekroczony
            // 
            this.nieprzekroczony.CheckOnClick = true;
            this.nieprzekroczony.Name = "nieprzekroczony";
            this.nieprzekroczony.Size = new Size( 507, 22 );
            this.nieprzekroczony.Text = "Podstawowy";
            this.nieprzekroczony.CheckedChanged += new EventHandler( this.nieprzekroczony_CheckedChanged );
            this.nieprzekroczony.Click += new EventHandler( this.nieprzekroczony_Click );
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.DropDownItems.AddRange( new ToolStripItem[] {
            this.ebInidir} );
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new Size( 232, 22 );
            this.toolStripMenuItem6.Text = "Ustaw folder domyślny";
            // 
            // ebInidir
            // 
            this.ebInidir.Name = "ebInidir";
            this.ebInidir.Size = new Size( 300, 23 );
            this.ebInidir.ToolTipText = "Tu wpisz ściezkę folderu domyślnego. Zmiana wymaga ponownego uruchomienia progra" +
                "mu ist@t2";
            this.ebInidir.TextChanged += new EventHandler( this.ebInidir_TextChanged );
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size( 229, 6 );
            // 
            // koniecToolStripMenuItem
            // 
            this.koniecToolStripMenuItem.Name = "koniecToolStripMenuItem";
            this.koniecToolStripMenuItem.Size = new Size( 232, 22 );
            this.koniecToolStripMenuItem.Text = "Koniec";
            this.koniecToolStripMenuItem.Click += new EventHandler( this.koniecToolStripMenuItem_Click );
            // 
            // xMLToolStripMenuItem
            // 
            this.xMLToolStripMenuItem.DropDownItems.AddRange( new ToolStripItem[] {
            this.sprawdźToolStripMenuItem,
            this.toolStripMenuItem5,
            this.otwórzDoKorektyToolStripMenuItem,
            this.toolStripMenuItem4,
            this.wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem,
            this.zapiszIST,
            this.stronaInternetowaDlaObsługiDeklaracjiToolStripMenuItem,
            this.drukujToolStripMenuItem,
            this.podglądWydrukuToolStripMenuItem} );
            this.xMLToolStripMenuItem.Name = "xMLToolStripMenuItem";
            this.xMLToolStripMenuItem.Size = new Size( 119, 26 );
            this.xMLToolStripMenuItem.Text = "Deklaracja Intrastat";
            // 
            // sprawdźToolStripMenuItem
            // 
            this.sprawdźToolStripMenuItem.Name = "sprawdźToolStripMenuItem";
            this.sprawdźToolStripMenuItem.Size = new Size( 337, 22 );
            this.sprawdźToolStripMenuItem.Text = "Sprawdź";
            this.sprawdźToolStripMenuItem.Click += new EventHandler( this.sprawdźToolStripMenuItem_Click );
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new Size( 334, 6 );
            // 
            // otwórzDoKorektyToolStripMenuItem
            // 
            this.otwórzDoKorektyToolStripMenuItem.Name = "otwórzDoKorektyToolStripMenuItem";
            this.otwórzDoKorektyToolStripMenuItem.Size = new Size( 337, 22 );
            this.otwórzDoKorektyToolStripMenuItem.Text = "Korekta deklaracji";
            this.otwórzDoKorektyToolStripMenuItem.Click += new EventHandler( this.otwórzDoKorektyToolStripMenuItem_Click );
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new Size( 334, 6 );
            // 
            // wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem
            // 
            this.wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem.Image = global::istat.Properties.Resources.internet;
            this.wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem.Name = "wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem";
            this.wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem.Size = new Size( 337, 22 );
            this.wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem.Text = "Wyślij deklarację do Administracji Celnej";
            this.wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem.Visible = false;
            this.wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem.Click += new EventHandler( this.wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem_Click );
            // 
            // zapiszIST
            // 
            this.zapiszIST.DropDownItems.AddRange( new ToolStripItem[] {
            this.zPodpisemElektronicznymToolStripMenuItem,
            this.bezPodpisuElektronicznegoToolStripMenuItem} );
            this.zapiszIST.Font = new Font( "Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (Byte)( 238 ) ) );
            this.zapiszIST.ForeColor = SystemColors.ControlText;
            this.zapiszIST.Image = global::istat.Properties.Resources.i_xml;
            this.zapiszIST.Name = "zapiszIST";
            this.zapiszIST.Size = new Size( 337, 22 );
            this.zapiszIST.Text = "Zapisz deklarację XML do wysłania przez portal PUESC";
            // 
            // zPodpisemElektronicznymToolStripMenuItem
            // 
            this.zPodpisemElektronicznymToolStripMenuItem.Image = ( (Image)( resources.GetObject( "zPodpisemElektronicznymToolStripMenuItem.Image" ) ) );
            this.zPodpisemElektronicznymToolStripMenuItem.Name = "zPodpisemElektronicznymToolStripMenuItem";
            this.zPodpisemElektronicznymToolStripMenuItem.Size = new Size( 209, 22 );
            this.zPodpisemElektronicznymToolStripMenuItem.Text = "Z podpisem elektronicznym";
            this.zPodpisemElektronicznymToolStripMenuItem.Click += new EventHandler( this.zapiszDeklaracjeZPodpisemElektronicznymClick );
            // 
            // bezPodpisuElektronicznegoToolStripMenuItem
            // 
            this.bezPodpisuElektronicznegoToolStripMenuItem.Name = "bezPodpisuElektronicznegoToolStripMenuItem";
            this.bezPodpisuElektronicznegoToolStripMenuItem.Size = new Size( 209, 22 );
            this.bezPodpisuElektronicznegoToolStripMenuItem.Text = "Bez podpisu elektronicznego";
            this.bezPodpisuElektronicznegoToolStripMenuItem.Click += new EventHandler( this.zapiszDeklaracjeBezPodpisuElektronicznegoClick );
            // 
            // stronaInternetowaDlaObsługiDeklaracjiToolStripMenuItem
            // 
            this.stronaInternetowaDlaObsługiDeklaracjiToolStripMenuItem.Font = new Font( "Tahoma", 8.25F, FontStyle.Underline );
            this.stronaInternetowaDlaObsługiDeklaracjiToolStripMenuItem.ForeColor = Color.Blue;
            this.stronaInternetowaDlaObsługiDeklaracjiToolStripMenuItem.Name = "stronaInternetowaDlaObsługiDeklaracjiToolStripMenuItem";
            this.stronaInternetowaDlaObsługiDeklaracjiToolStripMenuItem.Size = new Size( 337, 22 );
            this.stronaInternetowaDlaObsługiDeklaracjiToolStripMenuItem.Text = "Strona internetowa Służby Celnej dla obsługi deklaracji";
            this.stronaInternetowaDlaObsługiDeklaracjiToolStripMenuItem.Click += new EventHandler( this.stronaInternetowaDlaObsługiDeklaracjiToolStripMenuItem_Click );
            // 
            // drukujToolStripMenuItem
            // 
            this.drukujToolStripMenuItem.Image = global::istat.Properties.Resources.i_print;
            this.drukujToolStripMenuItem.Name = "drukujToolStripMenuItem";
            this.drukujToolStripMenuItem.Size = new Size( 337, 22 );
            this.drukujToolStripMenuItem.Text = "Drukuj";
            this.drukujToolStripMenuItem.Click += new EventHandler( this.drukuj_Click );
            // 
            // podglądWydrukuToolStripMenuItem
            // 
            this.podglądWydrukuToolStripMenuItem.Image = global::istat.Properties.Resources.i_print_prev;
            this.podglądWydrukuToolStripMenuItem.Name = "podglądWydrukuToolStripMenuItem";
            this.podglądWydrukuToolStripMenuItem.Size = new Size( 337, 22 );
            this.podglądWydrukuToolStripMenuItem.Text = "Podgląd wydruku";
            this.podglądWydrukuToolStripMenuItem.Click += new EventHandler( this.podglWydruku_Click );
            // 
            // flagaUE
            // 
            this.flagaUE.Alignment = ToolStripItemAlignment.Right;
            this.flagaUE.AutoToolTip = true;
            this.flagaUE.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.flagaUE.DropDownItems.AddRange( new ToolStripItem[] {
            this.tenProgramJestFinansowanyZeŚrodkówUniiEuropejskiejToolStripMenuItem} );
            this.flagaUE.Image = global::istat.Properties.Resources.UEflag_small25;
            this.flagaUE.ImageScaling = ToolStripItemImageScaling.None;
            this.flagaUE.Name = "flagaUE";
            this.flagaUE.Size = new Size( 45, 26 );
            this.flagaUE.ToolTipText = "Ten program jest finansowany ze środków Unii Europejskiej";
            // 
            // tenProgramJestFinansowanyZeŚrodkówUniiEuropejskiejToolStripMenuItem
            // 
            this.tenProgramJestFinansowanyZeŚrodkówUniiEuropejskiejToolStripMenuItem.Name = "tenProgramJestFinansowanyZeŚrodkówUniiEuropejskiejToolStripMenuItem";
            this.tenProgramJestFinansowanyZeŚrodkówUniiEuropejskiejToolStripMenuItem.Size = new Size( 385, 22 );
            this.tenProgramJestFinansowanyZeŚrodkówUniiEuropejskiejToolStripMenuItem.Text = "Ten program jest finansowany ze środków Unii Europejskiej";
            // 
            // pomocToolStripMenuItem
            // 
            this.pomocToolStripMenuItem.Alignment = ToolStripItemAlignment.Right;
            this.pomocToolStripMenuItem.DropDownItems.AddRange( new ToolStripItem[] {
            this.pomocToolStripMenuItem1,
            this.oProgramieToolStripMenuItem} );
            this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
            this.pomocToolStripMenuItem.Size = new Size( 57, 26 );
            this.pomocToolStripMenuItem.Text = "Pomoc";
            // 
            // pomocToolStripMenuItem1
            // 
            this.pomocToolStripMenuItem1.Name = "pomocToolStripMenuItem1";
            this.pomocToolStripMenuItem1.ShortcutKeys = ( (Keys)( Keys.F1 ) );
            this.pomocToolStripMenuItem1.Size = new Size( 141, 22 );
            this.pomocToolStripMenuItem1.Text = "Pomoc";
            this.pomocToolStripMenuItem1.Click += new EventHandler( this.pomocToolStripMenuItem1_Click );
            // 
            // oProgramieToolStripMenuItem
            // 
            this.oProgramieToolStripMenuItem.Name = "oProgramieToolStripMenuItem";
            this.oProgramieToolStripMenuItem.Size = new Size( 141, 22 );
            this.oProgramieToolStripMenuItem.Text = "O programie";
            this.oProgramieToolStripMenuItem.Click += new EventHandler( this.oProgramieToolStripMenuItem_Click );
            // 
            // changeToolStripMenuItem
            // 
            this.changeToolStripMenuItem.Alignment = ToolStripItemAlignment.Right;
            this.changeToolStripMenuItem.Font = new Font( "Tahoma", 7F, FontStyle.Regular, GraphicsUnit.Point, ( (Byte)( 238 ) ) );
            this.changeToolStripMenuItem.Image = global::istat.Properties.Resources.flagPL3;
            this.changeToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.changeToolStripMenuItem.Name = "changeToolStripMenuItem";
            this.changeToolStripMenuItem.Size = new Size( 118, 26 );
            this.changeToolStripMenuItem.Text = "Change language";
            this.changeToolStripMenuItem.Click += new EventHandler( this.changeToolStripMenuItem_Click );
            // 
            // menu
            // 
            this.menu.Items.AddRange( new ToolStripItem[] {
            this.plikToolStripMenuItem,
            this.xMLToolStripMenuItem,
            this.flagaUE,
            this.pomocToolStripMenuItem,
            this.changeToolStripMenuItem} );
            this.menu.Location = new Point( 0, 0 );
            this.menu.Name = "menu";
            this.menu.Padding = new Padding( 6, 1, 0, 1 );
            this.menu.Size = new Size( 736, 28 );
            this.menu.TabIndex = 1;
            this.menu.Text = "menuStrip1";
            // 
            // DeklaracjaTab
            // 
            this.DeklaracjaTab.Controls.Add( this.panel1 );
            this.DeklaracjaTab.Controls.Add( this.PanelPodsumowania );
            this.DeklaracjaTab.Location = new Point( 4, 22 );
            this.DeklaracjaTab.Name = "DeklaracjaTab";
            this.DeklaracjaTab.Size = new Size( 728, 514 );
            this.DeklaracjaTab.TabIndex = 2;
            this.DeklaracjaTab.Text = "Towary - deklaracja Intrastat";
            this.DeklaracjaTab.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add( this.dgv );
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point( 0, 0 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size( 728, 461 );
            this.panel1.TabIndex = 2;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = SystemColors.Control;
            dataGridViewCellStyle.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (Byte)( 238 ) ) );
            dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange( new DataGridViewColumn[] {
            this.cp9,
            this.cp10,
            this.cp11,
            this.cp12,
            this.cp13,
            this.cp14,
            this.cp15,
            this.cp16,
            this.cp17,
            this.cp18,
            this.cp19,
            this.cp20,
            this.cp22} );
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (Byte)( 238 ) ) );
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.Location = new Point( 0, 0 );
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersWidth = 20;
            this.dgv.RowTemplate.Height = 28;
            this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new Size( 728, 461 );
            this.dgv.TabIndex = 0;
            // 
            // cp9
            // 
            this.cp9.DataPropertyName = "scalanie";
            this.cp9.HeaderText = "Nr (wynik scalania pozycji)";
            this.cp9.Name = "cp9";
            this.cp9.ReadOnly = true;
            this.cp9.Width = 160;
            // 
            // cp10
            // 
            this.cp10.DataPropertyName = "P10";
            this.cp10.HeaderText = "P10";
            this.cp10.Name = "cp10";
            this.cp10.ReadOnly = true;
            // 
            // cp11
            // 
            this.cp11.DataPropertyName = "P11";
            this.cp11.HeaderText = "P11";
            this.cp11.Name = "cp11";
            this.cp11.ReadOnly = true;
            this.cp11.Width = 36;
            // 
            // cp12
            // 
            this.cp12.DataPropertyName = "P12";
            this.cp12.HeaderText = "P12";
            this.cp12.Name = "cp12";
            this.cp12.ReadOnly = true;
            this.cp12.Width = 36;
            // 
            // cp13
            // 
            this.cp13.DataPropertyName = "P13";
            this.cp13.HeaderText = "P13";
            this.cp13.Name = "cp13";
            this.cp13.ReadOnly = true;
            this.cp13.Width = 36;
            // 
            // cp14
            // 
            this.cp14.DataPropertyName = "p14";
            this.cp14.HeaderText = "p14";
            this.cp14.Name = "cp14";
            this.cp14.ReadOnly = true;
            this.cp14.Width = 72;
            // 
            // cp15
            // 
            this.cp15.DataPropertyName = "P15";
            this.cp15.HeaderText = "P15";
            this.cp15.Name = "cp15";
            this.cp15.ReadOnly = true;
            this.cp15.Width = 36;
            // 
            // cp16
            // 
            this.cp16.DataPropertyName = "P16";
            this.cp16.HeaderText = "P16";
            this.cp16.Name = "cp16";
            this.cp16.ReadOnly = true;
            this.cp16.Width = 36;
            // 
            // cp17
            // 
            this.cp17.DataPropertyName = "P17";
            this.cp17.HeaderText = "p17";
            this.cp17.Name = "cp17";
            this.cp17.ReadOnly = true;
            // 
            // cp18
            // 
            this.cp18.DataPropertyName = "P18";
            this.cp18.HeaderText = "P18";
            this.cp18.Name = "cp18";
            this.cp18.ReadOnly = true;
            // 
            // cp19
            // 
            this.cp19.DataPropertyName = "P19";
            this.cp19.HeaderText = "P19";
            this.cp19.Name = "cp19";
            this.cp19.ReadOnly = true;
            // 
            // cp20
            // 
            this.cp20.DataPropertyName = "P20";
            this.cp20.HeaderText = "P20";
            this.cp20.Name = "cp20";
            this.cp20.ReadOnly = true;
            // 
            // cp22
            // 
            this.cp22.DataPropertyName = "P22";
            this.cp22.HeaderText = "P22";
            this.cp22.Name = "cp22";
            this.cp22.ReadOnly = true;
            // 
            // PanelPodsumowania
            // 
            this.PanelPodsumowania.Controls.Add( this.label39 );
            this.PanelPodsumowania.Controls.Add( this.p8 );
            this.PanelPodsumowania.Controls.Add( this.label38 );
            this.PanelPodsumowania.Controls.Add( this.p6 );
            this.PanelPodsumowania.Controls.Add( this.label37 );
            this.PanelPodsumowania.Controls.Add( this.p7 );
            this.PanelPodsumowania.Dock = DockStyle.Bottom;
            this.PanelPodsumowania.Location = new Point( 0, 461 );
            this.PanelPodsumowania.Name = "PanelPodsumowania";
            this.PanelPodsumowania.Size = new Size( 728, 53 );
            this.PanelPodsumowania.TabIndex = 1;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new Point( 380, 7 );
            this.label39.Name = "label39";
            this.label39.Size = new Size( 120, 13 );
            this.label39.TabIndex = 1;
            this.label39.Text = "8. Łączna liczba pozycji";
            // 
            // p8
            // 
            this.p8.BackColor = SystemColors.Window;
            this.p8.Location = new Point( 383, 23 );
            this.p8.Name = "p8";
            this.p8.ReadOnly = true;
            this.p8.Size = new Size( 117, 20 );
            this.p8.TabIndex = 0;
            this.p8.TabStop = false;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new Point( 194, 7 );
            this.label38.Name = "label38";
            this.label38.Size = new Size( 156, 13 );
            this.label38.TabIndex = 1;
            this.label38.Text = "7. Łączna wartość statystyczna";
            // 
            // p6
            // 
            this.p6.BackColor = SystemColors.Window;
            this.p6.Location = new Point( 8, 23 );
            this.p6.Name = "p6";
            this.p6.ReadOnly = true;
            this.p6.Size = new Size( 153, 20 );
            this.p6.TabIndex = 0;
            this.p6.TabStop = false;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new Point( 5, 7 );
            this.label37.Name = "label37";
            this.label37.Size = new Size( 125, 13 );
            this.label37.TabIndex = 1;
            this.label37.Text = "6. Łączna wartość faktur";
            // 
            // p7
            // 
            this.p7.BackColor = SystemColors.Window;
            this.p7.Location = new Point( 197, 25 );
            this.p7.Name = "p7";
            this.p7.ReadOnly = true;
            this.p7.Size = new Size( 153, 20 );
            this.p7.TabIndex = 0;
            this.p7.TabStop = false;
            // 
            // TowarTab
            // 
            this.TowarTab.AutoScroll = true;
            this.TowarTab.Controls.Add( this.gbTowar );
            this.TowarTab.Controls.Add( this.panel3 );
            this.TowarTab.Controls.Add( this.panel2 );
            this.TowarTab.Location = new Point( 4, 22 );
            this.TowarTab.Name = "TowarTab";
            this.TowarTab.Padding = new Padding( 3 );
            this.TowarTab.Size = new Size( 728, 514 );
            this.TowarTab.TabIndex = 1;
            this.TowarTab.Text = "Towary - dane źródłowe";
            this.TowarTab.UseVisualStyleBackColor = true;
            // 
            // gbTowar
            // 
            this.gbTowar.AutoScroll = true;
            this.gbTowar.Controls.Add( this.lbP22 );
            this.gbTowar.Controls.Add( this.p22 );
            this.gbTowar.Controls.Add( this.rbNotatki );
            this.gbTowar.Controls.Add( this.jednostka );
            this.gbTowar.Controls.Add( this.lbLadowanie );
            this.gbTowar.Controls.Add( this.p11 );
            this.gbTowar.Controls.Add( this.taryfaBtn );
            this.gbTowar.Controls.Add( this.p15 );
            this.gbTowar.Controls.Add( this.p10 );
            this.gbTowar.Controls.Add( this.label6 );
            this.gbTowar.Controls.Add( this.label11 );
            this.gbTowar.Controls.Add( this.label5 );
            this.gbTowar.Controls.Add( this.label1 );
            this.gbTowar.Controls.Add( this.p14 );
            this.gbTowar.Controls.Add( this.label10 );
            this.gbTowar.Controls.Add( this.label7 );
            this.gbTowar.Controls.Add( this.p16 );
            this.gbTowar.Controls.Add( this.lbNotatki );
            this.gbTowar.Controls.Add( this.label9 );
            this.gbTowar.Controls.Add( this.p17 );
            this.gbTowar.Controls.Add( this.label2 );
            this.gbTowar.Controls.Add( this.label4 );
            this.gbTowar.Controls.Add( this.label8 );
            this.gbTowar.Controls.Add( this.p18 );
            this.gbTowar.Controls.Add( this.p12 );
            this.gbTowar.Controls.Add( this.p13 );
            this.gbTowar.Controls.Add( this.p20 );
            this.gbTowar.Controls.Add( this.p19 );
            this.gbTowar.Controls.Add( this.label3 );
            this.gbTowar.Dock = DockStyle.Fill;
            this.gbTowar.Location = new Point( 3, 30 );
            this.gbTowar.Name = "gbTowar";
            this.gbTowar.Size = new Size( 722, 430 );
            this.gbTowar.TabIndex = 26;
            // 
            // lbP22
            // 
            this.lbP22.AutoSize = true;
            this.lbP22.Location = new Point( 487, 293 );
            this.lbP22.Margin = new Padding( 2, 0, 2, 0 );
            this.lbP22.Name = "lbP22";
            this.lbP22.Size = new Size( 120, 13 );
            this.lbP22.TabIndex = 103;
            this.lbP22.Text = "22. Nr VAT kontrahenta";
            // 
            // p22
            // 
            this.p22.Location = new Point( 487, 309 );
            this.p22.Margin = new Padding( 2 );
            this.p22.MaxLength = 17;
            this.p22.Name = "p22";
            this.p22.Size = new Size( 215, 20 );
            this.p22.TabIndex = 102;
            this.p22.TextChanged += new EventHandler( this.p22_TextChanged );
            this.p22.Validating += new CancelEventHandler( this.p22_Validating );
            this.p22.Validated += new EventHandler( this.p22_Validated );
            // 
            // rbNotatki
            // 
            this.rbNotatki.Location = new Point( 431, 356 );
            this.rbNotatki.MaxLength = 1000;
            this.rbNotatki.Name = "rbNotatki";
            this.rbNotatki.Size = new Size( 270, 60 );
            this.rbNotatki.TabIndex = 17;
            this.rbNotatki.Text = "";
            this.rbNotatki.TextChanged += new EventHandler( this.rbNotatki_TextChanged );
            // 
            // jednostka
            // 
            this.jednostka.AutoSize = true;
            this.jednostka.Location = new Point( 233, 356 );
            this.jednostka.Name = "jednostka";
            this.jednostka.Size = new Size( 25, 13 );
            this.jednostka.TabIndex = 101;
            this.jednostka.Text = "      ";
            // 
            // lbLadowanie
            // 
            this.lbLadowanie.AutoSize = true;
            this.lbLadowanie.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ( (Byte)( 238 ) ) );
            this.lbLadowanie.Location = new Point( 162, 170 );
            this.lbLadowanie.Name = "lbLadowanie";
            this.lbLadowanie.Size = new Size( 173, 13 );
            this.lbLadowanie.TabIndex = 25;
            this.lbLadowanie.Text = "wyświetlanie drzewa taryfy ...";
            this.lbLadowanie.Visible = false;
            // 
            // p11
            // 
            this.p11.FormattingEnabled = true;
            this.p11.Location = new Point( 14, 22 );
            this.p11.MaxLength = 2;
            this.p11.Name = "p11";
            this.p11.Size = new Size( 400, 21 );
            this.p11.TabIndex = 2;
            this.p11.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.p11.Validating += new CancelEventHandler( this.p11_Validating );
            this.p11.Validated += new EventHandler( this.p11_Validated );
            // 
            // taryfaBtn
            // 
            this.taryfaBtn.Location = new Point( 120, 165 );
            this.taryfaBtn.Name = "taryfaBtn";
            this.taryfaBtn.Size = new Size( 26, 19 );
            this.taryfaBtn.TabIndex = 100;
            this.taryfaBtn.TabStop = false;
            this.taryfaBtn.Text = "...";
            this.taryfaBtn.UseVisualStyleBackColor = true;
            this.taryfaBtn.Click += new EventHandler( this.taryfaBtn_Click );
            // 
            // p15
            // 
            this.p15.FormattingEnabled = true;
            this.p15.Location = new Point( 14, 263 );
            this.p15.MaxLength = 2;
            this.p15.Name = "p15";
            this.p15.Size = new Size( 439, 21 );
            this.p15.TabIndex = 7;
            this.p15.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.p15.Validating += new CancelEventHandler( this.p15_Validating );
            this.p15.Validated += new EventHandler( this.p15_Validated );
            // 
            // p10
            // 
            this.p10.Location = new Point( 14, 213 );
            this.p10.MaxLength = 255;
            this.p10.Name = "p10";
            this.p10.Size = new Size( 694, 20 );
            this.p10.TabIndex = 6;
            this.p10.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.p10.Validating += new CancelEventHandler( this.p10_Validating );
            this.p10.Validated += new EventHandler( this.p10_Validated );
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point( 11, 248 );
            this.label6.Name = "label6";
            this.label6.Size = new Size( 108, 13 );
            this.label6.TabIndex = 12;
            this.label6.Text = "15. Rodzaj transportu";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point( 225, 382 );
            this.label11.Name = "label11";
            this.label11.Size = new Size( 155, 13 );
            this.label11.TabIndex = 22;
            this.label11.Text = "20. Wartość statystyczna (w zł)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point( 11, 147 );
            this.label5.Name = "label5";
            this.label5.Size = new Size( 79, 13 );
            this.label5.TabIndex = 10;
            this.label5.Text = "14. Kod towaru";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 11, 198 );
            this.label1.Name = "label1";
            this.label1.Size = new Size( 81, 13 );
            this.label1.TabIndex = 3;
            this.label1.Text = "10. Opis towaru";
            // 
            // p14
            // 
            this.p14.Location = new Point( 14, 163 );
            this.p14.MaxLength = 8;
            this.p14.Name = "p14";
            this.p14.Size = new Size( 100, 20 );
            this.p14.TabIndex = 5;
            this.p14.TextChanged += new EventHandler( this.p14_TextChanged );
            this.p14.KeyPress += new KeyPressEventHandler( this.numeric_KeyPress );
            this.p14.Leave += new EventHandler( this.p14_Leave );
            this.p14.Validating += new CancelEventHandler( this.p14_Validating );
            this.p14.Validated += new EventHandler( this.p14_Validated );
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point( 11, 383 );
            this.label10.Name = "label10";
            this.label10.Size = new Size( 129, 13 );
            this.label10.TabIndex = 21;
            this.label10.Text = "19. Wartość faktury (w zł)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point( 11, 293 );
            this.label7.Name = "label7";
            this.label7.Size = new Size( 107, 13 );
            this.label7.TabIndex = 14;
            this.label7.Text = "16. Kraj pochodzenia";
            // 
            // p16
            // 
            this.p16.FormattingEnabled = true;
            this.p16.Location = new Point( 14, 308 );
            this.p16.MaxLength = 2;
            this.p16.Name = "p16";
            this.p16.Size = new Size( 439, 21 );
            this.p16.TabIndex = 8;
            this.p16.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.p16.Validating += new CancelEventHandler( this.p16_Validating );
            this.p16.Validated += new EventHandler( this.p16_Validated );
            // 
            // lbNotatki
            // 
            this.lbNotatki.AutoSize = true;
            this.lbNotatki.Location = new Point( 429, 338 );
            this.lbNotatki.Name = "lbNotatki";
            this.lbNotatki.Size = new Size( 59, 13 );
            this.lbNotatki.TabIndex = 20;
            this.lbNotatki.Text = "99. Notatki";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point( 142, 336 );
            this.label9.Name = "label9";
            this.label9.Size = new Size( 183, 13 );
            this.label9.TabIndex = 20;
            this.label9.Text = "18. Ilość w uzupełniajacej jedn. miary";
            // 
            // p17
            // 
            this.p17.Location = new Point( 13, 352 );
            this.p17.MaxLength = 11;
            this.p17.Name = "p17";
            this.p17.Size = new Size( 113, 20 );
            this.p17.TabIndex = 9;
            this.p17.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.p17.KeyPress += new KeyPressEventHandler( this.numeric_KeyPress );
            this.p17.Validating += new CancelEventHandler( this.p17_Validating );
            this.p17.Validated += new EventHandler( this.p17_Validated );
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point( 11, 53 );
            this.label2.Name = "label2";
            this.label2.Size = new Size( 107, 13 );
            this.label2.TabIndex = 4;
            this.label2.Text = "12. Warunki dostawy";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point( 11, 98 );
            this.label4.Name = "label4";
            this.label4.Size = new Size( 109, 13 );
            this.label4.TabIndex = 8;
            this.label4.Text = "13.  Rodzaj transakcji";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point( 11, 338 );
            this.label8.Name = "label8";
            this.label8.Size = new Size( 113, 13 );
            this.label8.TabIndex = 19;
            this.label8.Text = "17. Masa netto (w  kg)";
            // 
            // p18
            // 
            this.p18.Location = new Point( 145, 352 );
            this.p18.MaxLength = 11;
            this.p18.Name = "p18";
            this.p18.Size = new Size( 84, 20 );
            this.p18.TabIndex = 10;
            this.p18.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.p18.KeyPress += new KeyPressEventHandler( this.numeric_KeyPress );
            this.p18.Validating += new CancelEventHandler( this.p18_Validating );
            this.p18.Validated += new EventHandler( this.p18_Validated );
            // 
            // p12
            // 
            this.p12.FormattingEnabled = true;
            this.p12.Location = new Point( 14, 68 );
            this.p12.MaxLength = 3;
            this.p12.Name = "p12";
            this.p12.Size = new Size( 494, 21 );
            this.p12.TabIndex = 3;
            this.p12.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.p12.Validating += new CancelEventHandler( this.p12_Validating );
            this.p12.Validated += new EventHandler( this.p12_Validated );
            // 
            // p13
            // 
            this.p13.FormattingEnabled = true;
            this.p13.Location = new Point( 13, 113 );
            this.p13.MaxLength = 2;
            this.p13.Name = "p13";
            this.p13.Size = new Size( 695, 21 );
            this.p13.TabIndex = 4;
            this.p13.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.p13.Validating += new CancelEventHandler( this.p13_Validating );
            this.p13.Validated += new EventHandler( this.p13_Validated );
            // 
            // p20
            // 
            this.p20.Location = new Point( 228, 398 );
            this.p20.MaxLength = 15;
            this.p20.Name = "p20";
            this.p20.Size = new Size( 158, 20 );
            this.p20.TabIndex = 12;
            this.p20.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.p20.KeyPress += new KeyPressEventHandler( this.numeric_KeyPress );
            this.p20.Validating += new CancelEventHandler( this.p20_Validating );
            this.p20.Validated += new EventHandler( this.p20_Validated );
            // 
            // p19
            // 
            this.p19.Location = new Point( 14, 398 );
            this.p19.MaxLength = 15;
            this.p19.Name = "p19";
            this.p19.Size = new Size( 189, 20 );
            this.p19.TabIndex = 11;
            this.p19.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.p19.KeyPress += new KeyPressEventHandler( this.numeric_KeyPress );
            this.p19.Validating += new CancelEventHandler( this.p19_Validating );
            this.p19.Validated += new EventHandler( this.p19_Validated );
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point( 11, 8 );
            this.label3.Name = "label3";
            this.label3.Size = new Size( 160, 13 );
            this.label3.TabIndex = 6;
            this.label3.Text = "11. Kraj przeznaczenia / wysyłki";
            // 
            // panel3
            // 
            this.panel3.Controls.Add( this.BN );
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point( 3, 3 );
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size( 722, 27 );
            this.panel3.TabIndex = 25;
            // 
            // BN
            // 
            this.BN.AddNewItem = this.bindingNavigatorAddNewItem;
            this.BN.BindingSource = this.BS;
            this.BN.CountItem = this.bindingNavigatorCountItem;
            this.BN.CountItemFormat = "z {0}";
            this.BN.DeleteItem = this.bindingNavigatorDeleteItem;
            this.BN.Items.AddRange( new ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItemCopy,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem} );
            this.BN.Location = new Point( 0, 0 );
            this.BN.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.BN.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.BN.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.BN.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.BN.Name = "BN";
            this.BN.PositionItem = this.bindingNavigatorPositionItem;
            this.BN.Size = new Size( 722, 25 );
            this.BN.TabIndex = 1;
            this.BN.Text = "bindingNavigator1";
            this.BN.Click += new EventHandler( this.BN_Click );
            this.BN.Validating += new CancelEventHandler( this.BN_Validating );
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ( (Image)( resources.GetObject( "bindingNavigatorAddNewItem.Image" ) ) );
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new Size( 23, 22 );
            this.bindingNavigatorAddNewItem.Text = "Dodaj nową";
            this.bindingNavigatorAddNewItem.Click += new EventHandler( this.bindingNavigatorAddNewItem_Click_1 );
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new Size( 29, 22 );
            this.bindingNavigatorCountItem.Text = "z {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Całkowita ilość pozycji";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = ( (Image)( resources.GetObject( "bindingNavigatorDeleteItem.Image" ) ) );
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new Size( 23, 22 );
            this.bindingNavigatorDeleteItem.Text = "Usuń";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ( (Image)( resources.GetObject( "bindingNavigatorMoveFirstItem.Image" ) ) );
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new Size( 23, 22 );
            this.bindingNavigatorMoveFirstItem.Text = "Pierwsza";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ( (Image)( resources.GetObject( "bindingNavigatorMovePreviousItem.Image" ) ) );
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new Size( 23, 22 );
            this.bindingNavigatorMovePreviousItem.Text = "Poprzednia";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new Size( 6, 25 );
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new Size( 50, 23 );
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Bieżąca pozycja";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new Size( 6, 25 );
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ( (Image)( resources.GetObject( "bindingNavigatorMoveNextItem.Image" ) ) );
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new Size( 23, 22 );
            this.bindingNavigatorMoveNextItem.Text = "Następna";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ( (Image)( resources.GetObject( "bindingNavigatorMoveLastItem.Image" ) ) );
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new Size( 23, 22 );
            this.bindingNavigatorMoveLastItem.Text = "Ostatnia";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new Size( 6, 25 );
            // 
            // bindingNavigatorAddNewItemCopy
            // 
            this.bindingNavigatorAddNewItemCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItemCopy.Image = global::istat.Properties.Resources.i_copy;
            this.bindingNavigatorAddNewItemCopy.ImageTransparentColor = Color.Magenta;
            this.bindingNavigatorAddNewItemCopy.Name = "bindingNavigatorAddNewItemCopy";
            this.bindingNavigatorAddNewItemCopy.Size = new Size( 23, 22 );
            this.bindingNavigatorAddNewItemCopy.Text = "Dodaj pozycję jako kopię bieżącej";
            this.bindingNavigatorAddNewItemCopy.Click += new EventHandler( this.bindingNavigatorAddNewItemCopy_Click );
            // 
            // panel2
            // 
            this.panel2.Controls.Add( this.gbKorekta );
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point( 3, 460 );
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size( 722, 51 );
            this.panel2.TabIndex = 24;
            // 
            // gbKorekta
            // 
            this.gbKorekta.Controls.Add( this.anulowanieCb );
            this.gbKorekta.Controls.Add( this.korektaCb );
            this.gbKorekta.Location = new Point( 396, 4 );
            this.gbKorekta.Name = "gbKorekta";
            this.gbKorekta.Size = new Size( 304, 40 );
            this.gbKorekta.TabIndex = 102;
            this.gbKorekta.TabStop = false;
            this.gbKorekta.Visible = false;
            // 
            // anulowanieCb
            // 
            this.anulowanieCb.AutoSize = true;
            this.anulowanieCb.Location = new Point( 152, 14 );
            this.anulowanieCb.Name = "anulowanieCb";
            this.anulowanieCb.Size = new Size( 130, 17 );
            this.anulowanieCb.TabIndex = 1;
            this.anulowanieCb.Text = "Anulowanie tej pozycji";
            this.anulowanieCb.UseVisualStyleBackColor = true;
            this.anulowanieCb.CheckedChanged += new EventHandler( this.anulowanieCb_CheckedChanged );
            // 
            // korektaCb
            // 
            this.korektaCb.AutoSize = true;
            this.korektaCb.Location = new Point( 6, 14 );
            this.korektaCb.Name = "korektaCb";
            this.korektaCb.Size = new Size( 112, 17 );
            this.korektaCb.TabIndex = 0;
            this.korektaCb.Text = "Korekta tej pozycji";
            this.korektaCb.UseVisualStyleBackColor = true;
            this.korektaCb.CheckedChanged += new EventHandler( this.korektaCb_CheckedChanged );
            // 
            // DeklTab
            // 
            this.DeklTab.AutoScroll = true;
            this.DeklTab.Controls.Add( this.pictureIST );
            this.DeklTab.Controls.Add( this.nrWlasny1 );
            this.DeklTab.Controls.Add( this.Miejscowosc );
            this.DeklTab.Controls.Add( this.email );
            this.DeklTab.Controls.Add( this.nrWlasny2 );
            this.DeklTab.Controls.Add( this.Data );
            this.DeklTab.Controls.Add( this.label36 );
            this.DeklTab.Controls.Add( this.label35 );
            this.DeklTab.Controls.Add( this.groupBox7 );
            this.DeklTab.Controls.Add( this.groupBox6 );
            this.DeklTab.Controls.Add( this.groupBox5 );
            this.DeklTab.Controls.Add( this.groupBox4 );
            this.DeklTab.Controls.Add( this.groupBox3 );
            this.DeklTab.Controls.Add( this.groupBox2 );
            this.DeklTab.Controls.Add( this.label13 );
            this.DeklTab.Controls.Add( this.label12 );
            this.DeklTab.Controls.Add( this.groupBox1 );
            this.DeklTab.Location = new Point( 4, 22 );
            this.DeklTab.Name = "DeklTab";
            this.DeklTab.Padding = new Padding( 3 );
            this.DeklTab.Size = new Size( 728, 514 );
            this.DeklTab.TabIndex = 0;
            this.DeklTab.Text = "Dane identyfikacyjne";
            this.DeklTab.UseVisualStyleBackColor = true;
            this.DeklTab.Click += new EventHandler( this.DeklTab_Click );
            // 
            // pictureIST
            // 
            this.pictureIST.Image = global::istat.Properties.Resources.intrastat85;
            this.pictureIST.Location = new Point( 550, 456 );
            this.pictureIST.Name = "pictureIST";
            this.pictureIST.Size = new Size( 111, 51 );
            this.pictureIST.TabIndex = 101;
            this.pictureIST.TabStop = false;
            this.pictureIST.Visible = false;
            // 
            // nrWlasny1
            // 
            this.nrWlasny1.BackColor = SystemColors.Window;
            this.nrWlasny1.Location = new Point( 109, 31 );
            this.nrWlasny1.MaxLength = 5;
            this.nrWlasny1.Name = "nrWlasny1";
            this.nrWlasny1.ReadOnly = true;
            this.nrWlasny1.Size = new Size( 35, 20 );
            this.nrWlasny1.TabIndex = 100;
            this.nrWlasny1.TabStop = false;
            this.nrWlasny1.Text = "08IST";
            this.nrWlasny1.Visible = false;
            // 
            // Miejscowosc
            // 
            this.Miejscowosc.Location = new Point( 14, 481 );
            this.Miejscowosc.MaxLength = 35;
            this.Miejscowosc.Name = "Miejscowosc";
            this.Miejscowosc.Size = new Size( 174, 20 );
            this.Miejscowosc.TabIndex = 27;
            this.Miejscowosc.TextChanged += new EventHandler( this.TextChanged_zmiana );
            // 
            // email
            // 
            this.email.Location = new Point( 152, 32 );
            this.email.MaxLength = 35;
            this.email.Name = "email";
            this.email.Size = new Size( 250, 20 );
            this.email.TabIndex = 2;
            this.email.TextChanged += new EventHandler( this.TextChanged_zmiana );
            // 
            // nrWlasny2
            // 
            this.nrWlasny2.Location = new Point( 8, 31 );
            this.nrWlasny2.MaxLength = 14;
            this.nrWlasny2.Name = "nrWlasny2";
            this.nrWlasny2.Size = new Size( 100, 20 );
            this.nrWlasny2.TabIndex = 1;
            this.nrWlasny2.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.nrWlasny2.KeyPress += new KeyPressEventHandler( this.nrWlasny2_KeyPress );
            // 
            // Data
            // 
            this.Data.Location = new Point( 195, 480 );
            this.Data.Mask = "0000-00-00";
            this.Data.Name = "Data";
            this.Data.Size = new Size( 65, 20 );
            this.Data.TabIndex = 28;
            this.Data.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.Data.KeyPress += new KeyPressEventHandler( this.numeric_KeyPress );
            this.Data.Validating += new CancelEventHandler( this.Data_Validating );
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new Point( 191, 465 );
            this.label36.Name = "label36";
            this.label36.Size = new Size( 30, 13 );
            this.label36.TabIndex = 10;
            this.label36.Text = "Data";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new Point( 11, 465 );
            this.label35.Name = "label35";
            this.label35.Size = new Size( 68, 13 );
            this.label35.TabIndex = 9;
            this.label35.Text = "Miejscowość";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add( this.label24 );
            this.groupBox7.Controls.Add( this.label25 );
            this.groupBox7.Controls.Add( this.label26 );
            this.groupBox7.Controls.Add( this.label27 );
            this.groupBox7.Controls.Add( this.P5_3 );
            this.groupBox7.Controls.Add( this.label28 );
            this.groupBox7.Controls.Add( this.label29 );
            this.groupBox7.Controls.Add( this.P5_5 );
            this.groupBox7.Controls.Add( this.P5_4 );
            this.groupBox7.Controls.Add( this.P5_6 );
            this.groupBox7.Controls.Add( this.P5_2 );
            this.groupBox7.Controls.Add( this.P5_1 );
            this.groupBox7.Location = new Point( 371, 186 );
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size( 348, 196 );
            this.groupBox7.TabIndex = 8;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "5. Zgłaszający / Przedstawiciel";
            this.groupBox7.Enter += new EventHandler( this.groupBox6_Enter );
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point( 176, 149 );
            this.label24.Name = "label24";
            this.label24.Size = new Size( 46, 13 );
            this.label24.TabIndex = 11;
            this.label24.Text = "REGON";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new Point( 9, 149 );
            this.label25.Name = "label25";
            this.label25.Size = new Size( 25, 13 );
            this.label25.TabIndex = 10;
            this.label25.Text = "NIP";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new Point( 87, 105 );
            this.label26.Name = "label26";
            this.label26.Size = new Size( 68, 13 );
            this.label26.TabIndex = 9;
            this.label26.Text = "Miejscowość";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new Point( 7, 105 );
            this.label27.Name = "label27";
            this.label27.Size = new Size( 74, 13 );
            this.label27.TabIndex = 8;
            this.label27.Text = "Kod pocztowy";
            // 
            // P5_3
            // 
            this.P5_3.Location = new Point( 9, 122 );
            this.P5_3.Mask = "00-000";
            this.P5_3.Name = "P5_3";
            this.P5_3.PromptChar = ' ';
            this.P5_3.Size = new Size( 55, 20 );
            this.P5_3.TabIndex = 18;
            this.P5_3.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.P5_3.KeyPress += new KeyPressEventHandler( this.numeric_KeyPress );
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new Point( 6, 64 );
            this.label28.Name = "label28";
            this.label28.Size = new Size( 129, 13 );
            this.label28.TabIndex = 6;
            this.label28.Text = "Ulica, nr domu [/nr lokalu]";
            this.label28.Click += new EventHandler( this.label19_Click );
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new Point( 6, 16 );
            this.label29.Name = "label29";
            this.label29.Size = new Size( 40, 13 );
            this.label29.TabIndex = 5;
            this.label29.Text = "Nazwa";
            // 
            // P5_5
            // 
            this.P5_5.Location = new Point( 9, 165 );
            this.P5_5.MaxLength = 10;
            this.P5_5.Name = "P5_5";
            this.P5_5.Size = new Size( 100, 20 );
            this.P5_5.TabIndex = 20;
            this.P5_5.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.P5_5.KeyPress += new KeyPressEventHandler( this.numeric_KeyPress );
            // 
            // P5_4
            // 
            this.P5_4.Location = new Point( 87, 122 );
            this.P5_4.MaxLength = 35;
            this.P5_4.Name = "P5_4";
            this.P5_4.Size = new Size( 130, 20 );
            this.P5_4.TabIndex = 19;
            this.P5_4.TextChanged += new EventHandler( this.TextChanged_zmiana );
            // 
            // P5_6
            // 
            this.P5_6.Location = new Point( 179, 165 );
            this.P5_6.MaxLength = 14;
            this.P5_6.Name = "P5_6";
            this.P5_6.Size = new Size( 100, 20 );
            this.P5_6.TabIndex = 21;
            this.P5_6.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.P5_6.KeyPress += new KeyPressEventHandler( this.numeric_KeyPress );
            // 
            // P5_2
            // 
            this.P5_2.Location = new Point( 6, 79 );
            this.P5_2.MaxLength = 35;
            this.P5_2.Name = "P5_2";
            this.P5_2.Size = new Size( 237, 20 );
            this.P5_2.TabIndex = 17;
            this.P5_2.TextChanged += new EventHandler( this.TextChanged_zmiana );
            // 
            // P5_1
            // 
            this.P5_1.Location = new Point( 6, 32 );
            this.P5_1.MaxLength = 255;
            this.P5_1.Name = "P5_1";
            this.P5_1.Size = new Size( 336, 20 );
            this.P5_1.TabIndex = 16;
            this.P5_1.TextChanged += new EventHandler( this.TextChanged_zmiana );
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add( this.label23 );
            this.groupBox6.Controls.Add( this.label22 );
            this.groupBox6.Controls.Add( this.label21 );
            this.groupBox6.Controls.Add( this.label20 );
            this.groupBox6.Controls.Add( this.label19 );
            this.groupBox6.Controls.Add( this.label18 );
            this.groupBox6.Controls.Add( this.P4_5 );
            this.groupBox6.Controls.Add( this.P4_4 );
            this.groupBox6.Controls.Add( this.P4_3 );
            this.groupBox6.Controls.Add( this.P4_6 );
            this.groupBox6.Controls.Add( this.P4_2 );
            this.groupBox6.Controls.Add( this.P4_1 );
            this.groupBox6.Location = new Point( 8, 186 );
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size( 348, 196 );
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "4. Podmiot zobowiązany";
            this.groupBox6.Enter += new EventHandler( this.groupBox6_Enter );
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new Point( 176, 149 );
            this.label23.Name = "label23";
            this.label23.Size = new Size( 46, 13 );
            this.label23.TabIndex = 11;
            this.label23.Text = "REGON";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point( 9, 149 );
            this.label22.Name = "label22";
            this.label22.Size = new Size( 25, 13 );
            this.label22.TabIndex = 10;
            this.label22.Text = "NIP";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point( 87, 105 );
            this.label21.Name = "label21";
            this.label21.Size = new Size( 68, 13 );
            this.label21.TabIndex = 9;
            this.label21.Text = "Miejscowość";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point( 7, 105 );
            this.label20.Name = "label20";
            this.label20.Size = new Size( 74, 13 );
            this.label20.TabIndex = 8;
            this.label20.Text = "Kod pocztowy";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point( 6, 64 );
            this.label19.Name = "label19";
            this.label19.Size = new Size( 129, 13 );
            this.label19.TabIndex = 6;
            this.label19.Text = "Ulica, nr domu [/nr lokalu]";
            this.label19.Click += new EventHandler( this.label19_Click );
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point( 6, 16 );
            this.label18.Name = "label18";
            this.label18.Size = new Size( 40, 13 );
            this.label18.TabIndex = 5;
            this.label18.Text = "Nazwa";
            // 
            // P4_5
            // 
            this.P4_5.Location = new Point( 6, 165 );
            this.P4_5.MaxLength = 10;
            this.P4_5.Name = "P4_5";
            this.P4_5.Size = new Size( 100, 20 );
            this.P4_5.TabIndex = 14;
            this.P4_5.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.P4_5.KeyPress += new KeyPressEventHandler( this.numeric_KeyPress );
            this.P4_5.Validating += new CancelEventHandler( this.P4_5_Validating );
            // 
            // P4_4
            // 
            this.P4_4.Location = new Point( 90, 122 );
            this.P4_4.MaxLength = 35;
            this.P4_4.Name = "P4_4";
            this.P4_4.Size = new Size( 130, 20 );
            this.P4_4.TabIndex = 13;
            this.P4_4.TextChanged += new EventHandler( this.TextChanged_zmiana );
            // 
            // P4_3
            // 
            this.P4_3.Location = new Point( 6, 122 );
            this.P4_3.MaxLength = 9;
            this.P4_3.Name = "P4_3";
            this.P4_3.Size = new Size( 75, 20 );
            this.P4_3.TabIndex = 12;
            this.P4_3.TextChanged += new EventHandler( this.TextChanged_zmiana );
            // 
            // P4_6
            // 
            this.P4_6.Location = new Point( 179, 165 );
            this.P4_6.MaxLength = 14;
            this.P4_6.Name = "P4_6";
            this.P4_6.Size = new Size( 100, 20 );
            this.P4_6.TabIndex = 15;
            this.P4_6.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.P4_6.KeyPress += new KeyPressEventHandler( this.numeric_KeyPress );
            // 
            // P4_2
            // 
            this.P4_2.Location = new Point( 6, 79 );
            this.P4_2.MaxLength = 35;
            this.P4_2.Name = "P4_2";
            this.P4_2.Size = new Size( 237, 20 );
            this.P4_2.TabIndex = 11;
            this.P4_2.TextChanged += new EventHandler( this.TextChanged_zmiana );
            // 
            // P4_1
            // 
            this.P4_1.Location = new Point( 6, 32 );
            this.P4_1.MaxLength = 255;
            this.P4_1.Name = "P4_1";
            this.P4_1.Size = new Size( 336, 20 );
            this.P4_1.TabIndex = 10;
            this.P4_1.TextChanged += new EventHandler( this.TextChanged_zmiana );
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add( this.P21_5 );
            this.groupBox5.Controls.Add( this.label34 );
            this.groupBox5.Controls.Add( this.label33 );
            this.groupBox5.Controls.Add( this.label32 );
            this.groupBox5.Controls.Add( this.label31 );
            this.groupBox5.Controls.Add( this.label30 );
            this.groupBox5.Controls.Add( this.P21_4 );
            this.groupBox5.Controls.Add( this.P21_3 );
            this.groupBox5.Controls.Add( this.P21_2 );
            this.groupBox5.Controls.Add( this.P21_1 );
            this.groupBox5.Location = new Point( 8, 389 );
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size( 711, 69 );
            this.groupBox5.TabIndex = 9;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "21. Wypełniajacy";
            // 
            // P21_5
            // 
            this.P21_5.Location = new Point( 572, 38 );
            this.P21_5.MaxLength = 35;
            this.P21_5.Name = "P21_5";
            this.P21_5.Size = new Size( 125, 20 );
            this.P21_5.TabIndex = 26;
            this.P21_5.TextChanged += new EventHandler( this.TextChanged_zmiana );
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (Byte)( 238 ) ) );
            this.label34.Location = new Point( 569, 22 );
            this.label34.Name = "label34";
            this.label34.Size = new Size( 128, 13 );
            this.label34.TabIndex = 8;
            this.label34.Text = "Nr wpisu na listę agentów";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new Point( 379, 23 );
            this.label33.Name = "label33";
            this.label33.Size = new Size( 35, 13 );
            this.label33.TabIndex = 7;
            this.label33.Text = "E-mail";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new Point( 293, 23 );
            this.label32.Name = "label32";
            this.label32.Size = new Size( 30, 13 );
            this.label32.TabIndex = 6;
            this.label32.Text = "Faks";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new Point( 200, 25 );
            this.label31.Name = "label31";
            this.label31.Size = new Size( 43, 13 );
            this.label31.TabIndex = 5;
            this.label31.Text = "Telefon";
            this.label31.Click += new EventHandler( this.label31_Click );
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new Point( 7, 23 );
            this.label30.Name = "label30";
            this.label30.Size = new Size( 78, 13 );
            this.label30.TabIndex = 4;
            this.label30.Text = "Imię i nazwisko";
            // 
            // P21_4
            // 
            this.P21_4.Location = new Point( 382, 39 );
            this.P21_4.MaxLength = 35;
            this.P21_4.Name = "P21_4";
            this.P21_4.Size = new Size( 183, 20 );
            this.P21_4.TabIndex = 25;
            this.P21_4.TextChanged += new EventHandler( this.TextChanged_zmiana );
            // 
            // P21_3
            // 
            this.P21_3.Location = new Point( 296, 39 );
            this.P21_3.MaxLength = 35;
            this.P21_3.Name = "P21_3";
            this.P21_3.Size = new Size( 80, 20 );
            this.P21_3.TabIndex = 24;
            this.P21_3.TextChanged += new EventHandler( this.TextChanged_zmiana );
            // 
            // P21_2
            // 
            this.P21_2.Location = new Point( 203, 39 );
            this.P21_2.MaxLength = 35;
            this.P21_2.Name = "P21_2";
            this.P21_2.Size = new Size( 75, 20 );
            this.P21_2.TabIndex = 23;
            this.P21_2.TextChanged += new EventHandler( this.TextChanged_zmiana );
            // 
            // P21_1
            // 
            this.P21_1.Location = new Point( 6, 39 );
            this.P21_1.MaxLength = 35;
            this.P21_1.Name = "P21_1";
            this.P21_1.Size = new Size( 191, 20 );
            this.P21_1.TabIndex = 22;
            this.P21_1.TextChanged += new EventHandler( this.TextChanged_zmiana );
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add( this.typDekl_W );
            this.groupBox4.Controls.Add( this.typDekl_P );
            this.groupBox4.Location = new Point( 420, 17 );
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size( 299, 51 );
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Typ deklaracji";
            // 
            // typDekl_W
            // 
            this.typDekl_W.AutoSize = true;
            this.typDekl_W.Font = new Font( "Microsoft Sans Serif", 16.5F, FontStyle.Regular, GraphicsUnit.Point, ( (Byte)( 238 ) ) );
            this.typDekl_W.Location = new Point( 159, 14 );
            this.typDekl_W.Name = "typDekl_W";
            this.typDekl_W.Size = new Size( 101, 30 );
            this.typDekl_W.TabIndex = 0;
            this.typDekl_W.TabStop = true;
            this.typDekl_W.Text = "Wywóz";
            this.typDekl_W.UseVisualStyleBackColor = true;
            this.typDekl_W.CheckedChanged += new EventHandler( this.typDekl_W_CheckedChanged );
            // 
            // typDekl_P
            // 
            this.typDekl_P.AutoSize = true;
            this.typDekl_P.Font = new Font( "Microsoft Sans Serif", 16.5F, FontStyle.Regular, GraphicsUnit.Point, ( (Byte)( 238 ) ) );
            this.typDekl_P.Location = new Point( 23, 14 );
            this.typDekl_P.Name = "typDekl_P";
            this.typDekl_P.Size = new Size( 113, 30 );
            this.typDekl_P.TabIndex = 0;
            this.typDekl_P.TabStop = true;
            this.typDekl_P.Text = "Przywóz";
            this.typDekl_P.UseVisualStyleBackColor = true;
            this.typDekl_P.CheckedChanged += new EventHandler( this.typDekl_P_CheckedChanged );
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add( this.label40 );
            this.groupBox3.Controls.Add( this.p3 );
            this.groupBox3.Location = new Point( 475, 73 );
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size( 244, 107 );
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "3. Kod Izby Celnej, do której adresowana jest deklaracja";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = SystemColors.ControlDarkDark;
            this.label40.Location = new Point( 6, 70 );
            this.label40.Name = "label40";
            this.label40.Size = new Size( 159, 13 );
            this.label40.TabIndex = 10;
            this.label40.Text = "(od 01.02.2011 zawsze 420000)";
            // 
            // p3
            // 
            this.p3.Enabled = false;
            this.p3.FormattingEnabled = true;
            this.p3.Location = new Point( 6, 40 );
            this.p3.MaxLength = 6;
            this.p3.Name = "p3";
            this.p3.Size = new Size( 232, 21 );
            this.p3.TabIndex = 9;
            this.p3.Text = "420000";
            this.p3.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.p3.Validating += new CancelEventHandler( this.p3_Validating );
            this.p3.Validated += new EventHandler( this.p3_Validated );
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add( this.P2_3 );
            this.groupBox2.Controls.Add( this.P2_2 );
            this.groupBox2.Controls.Add( this.P2_1 );
            this.groupBox2.Location = new Point( 313, 73 );
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size( 156, 107 );
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "2. Rodzaj deklaracji";
            // 
            // P2_3
            // 
            this.P2_3.AutoSize = true;
            this.P2_3.Location = new Point( 19, 73 );
            this.P2_3.Name = "P2_3";
            this.P2_3.Size = new Size( 116, 17 );
            this.P2_3.TabIndex = 2;
            this.P2_3.Text = "Korekta zgłoszenia";
            this.P2_3.UseVisualStyleBackColor = true;
            this.P2_3.CheckedChanged += new EventHandler( this.P2_3_CheckedChanged );
            this.P2_3.Validating += new CancelEventHandler( this.P2_3_Validating );
            // 
            // P2_2
            // 
            this.P2_2.AutoSize = true;
            this.P2_2.Location = new Point( 19, 51 );
            this.P2_2.Name = "P2_2";
            this.P2_2.Size = new Size( 120, 17 );
            this.P2_2.TabIndex = 1;
            this.P2_2.Text = "Zamiana zgłoszenia";
            this.P2_2.UseVisualStyleBackColor = true;
            this.P2_2.CheckedChanged += new EventHandler( this.P2_2_CheckedChanged );
            // 
            // P2_1
            // 
            this.P2_1.AutoSize = true;
            this.P2_1.Checked = true;
            this.P2_1.Location = new Point( 19, 27 );
            this.P2_1.Name = "P2_1";
            this.P2_1.Size = new Size( 76, 17 );
            this.P2_1.TabIndex = 0;
            this.P2_1.TabStop = true;
            this.P2_1.Text = "Deklaracja";
            this.P2_1.UseVisualStyleBackColor = true;
            this.P2_1.CheckedChanged += new EventHandler( this.P2_1_CheckedChanged_1 );
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point( 149, 16 );
            this.label13.Name = "label13";
            this.label13.Size = new Size( 207, 13 );
            this.label13.TabIndex = 3;
            this.label13.Text = "E-mail dla przesyłania informacji zwrotnych";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point( 8, 17 );
            this.label12.Name = "label12";
            this.label12.Size = new Size( 53, 13 );
            this.label12.TabIndex = 3;
            this.label12.Text = "Nr wlasny";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.label15 );
            this.groupBox1.Controls.Add( this.label17 );
            this.groupBox1.Controls.Add( this.label16 );
            this.groupBox1.Controls.Add( this.label14 );
            this.groupBox1.Controls.Add( this.P1_2 );
            this.groupBox1.Controls.Add( this.P1_4 );
            this.groupBox1.Controls.Add( this.P1_1 );
            this.groupBox1.Controls.Add( this.P1_3 );
            this.groupBox1.Location = new Point( 8, 73 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size( 299, 107 );
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1. Okres sprawozdawczy";
            this.groupBox1.Enter += new EventHandler( this.groupBox1_Enter );
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point( 11, 81 );
            this.label15.Name = "label15";
            this.label15.Size = new Size( 27, 13 );
            this.label15.TabIndex = 4;
            this.label15.Text = "Rok";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point( 149, 57 );
            this.label17.Name = "label17";
            this.label17.Size = new Size( 130, 13 );
            this.label17.TabIndex = 4;
            this.label17.Text = "Nr wersji dekl./ Nr korekty";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point( 149, 16 );
            this.label16.Name = "label16";
            this.label16.Size = new Size( 138, 13 );
            this.label16.TabIndex = 4;
            this.label16.Text = "Nr zgł. w okresie sprawozd.";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point( 6, 40 );
            this.label14.Name = "label14";
            this.label14.Size = new Size( 43, 13 );
            this.label14.TabIndex = 4;
            this.label14.Text = "Miesiąc";
            // 
            // P1_2
            // 
            this.P1_2.Font = new Font( "Microsoft Sans Serif", 16.5F, FontStyle.Regular, GraphicsUnit.Point, ( (Byte)( 238 ) ) );
            this.P1_2.Location = new Point( 55, 64 );
            this.P1_2.Maximum = new decimal( new int[] {
            2100,
            0,
            0,
            0} );
            this.P1_2.Minimum = new decimal( new int[] {
            2008,
            0,
            0,
            0} );
            this.P1_2.Name = "P1_2";
            this.P1_2.Size = new Size( 80, 32 );
            this.P1_2.TabIndex = 6;
            this.P1_2.Value = new decimal( new int[] {
            2008,
            0,
            0,
            0} );
            this.P1_2.ValueChanged += new EventHandler( this.P1_2_ValueChanged );
            // 
            // P1_4
            // 
            this.P1_4.Location = new Point( 152, 73 );
            this.P1_4.MaxLength = 3;
            this.P1_4.Name = "P1_4";
            this.P1_4.Size = new Size( 135, 20 );
            this.P1_4.TabIndex = 7;
            this.P1_4.Text = "1";
            this.P1_4.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.P1_4.KeyPress += new KeyPressEventHandler( this.numeric_KeyPress );
            this.P1_4.Validating += new CancelEventHandler( this.P1_4_Validating );
            // 
            // P1_1
            // 
            this.P1_1.Font = new Font( "Microsoft Sans Serif", 16.5F, FontStyle.Regular, GraphicsUnit.Point, ( (Byte)( 238 ) ) );
            this.P1_1.Location = new Point( 55, 21 );
            this.P1_1.Maximum = new decimal( new int[] {
            12,
            0,
            0,
            0} );
            this.P1_1.Name = "P1_1";
            this.P1_1.Size = new Size( 80, 32 );
            this.P1_1.TabIndex = 4;
            this.P1_1.ValueChanged += new EventHandler( this.P1_1_ValueChanged );
            // 
            // P1_3
            // 
            this.P1_3.Location = new Point( 152, 32 );
            this.P1_3.MaxLength = 3;
            this.P1_3.Name = "P1_3";
            this.P1_3.Size = new Size( 135, 20 );
            this.P1_3.TabIndex = 5;
            this.P1_3.TextChanged += new EventHandler( this.TextChanged_zmiana );
            this.P1_3.KeyPress += new KeyPressEventHandler( this.numeric_KeyPress );
            this.P1_3.Validating += new CancelEventHandler( this.P1_3_Validating );
            // 
            // Tab
            // 
            this.Tab.Controls.Add( this.DeklTab );
            this.Tab.Controls.Add( this.TowarTab );
            this.Tab.Controls.Add( this.DeklaracjaTab );
            this.Tab.Dock = DockStyle.Fill;
            this.Tab.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (Byte)( 238 ) ) );
            this.Tab.Location = new Point( 0, 28 );
            this.Tab.Name = "Tab";
            this.Tab.SelectedIndex = 0;
            this.Tab.Size = new Size( 736, 540 );
            this.Tab.TabIndex = 2;
            this.Tab.SelectedIndexChanged += new EventHandler( this.Tab_SelectedIndexChanged );
            // 
            // DeklF
            // 
            this.AutoScaleDimensions = new SizeF( 6F, 13F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size( 736, 578 );
            this.Controls.Add( this.pb );
            this.Controls.Add( this.Tab );
            this.Controls.Add( this.dolnyP );
            this.Controls.Add( this.menu );
            this.Icon = ( (Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.MainMenuStrip = this.menu;
            this.Name = "DeklF";
            this.FormClosing += new FormClosingEventHandler( this.DeklF_FormClosing );
            this.Load += new EventHandler( this.DeklF_Load );
            this.Shown += new EventHandler( this.DeklF_Shown );
            ( (ISupportInitialize)( this.BS ) ).EndInit();
            this.menu.ResumeLayout( false );
            this.menu.PerformLayout();
            this.DeklaracjaTab.ResumeLayout( false );
            this.panel1.ResumeLayout( false );
            ( (ISupportInitialize)( this.dgv ) ).EndInit();
            this.PanelPodsumowania.ResumeLayout( false );
            this.PanelPodsumowania.PerformLayout();
            this.TowarTab.ResumeLayout( false );
            this.gbTowar.ResumeLayout( false );
            this.gbTowar.PerformLayout();
            this.panel3.ResumeLayout( false );
            this.panel3.PerformLayout();
            ( (ISupportInitialize)( this.BN ) ).EndInit();
            this.BN.ResumeLayout( false );
            this.BN.PerformLayout();
            this.panel2.ResumeLayout( false );
            this.gbKorekta.ResumeLayout( false );
            this.gbKorekta.PerformLayout();
            this.DeklTab.ResumeLayout( false );
            this.DeklTab.PerformLayout();
            ( (ISupportInitialize)( this.pictureIST ) ).EndInit();
            this.groupBox7.ResumeLayout( false );
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout( false );
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout( false );
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout( false );
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout( false );
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout( false );
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            ( (ISupportInitialize)( this.P1_2 ) ).EndInit();
            ( (ISupportInitialize)( this.P1_1 ) ).EndInit();
            this.Tab.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();

		}

		private IContainer components = null;
		private ToolTip hint;
		private Panel dolnyP;
		private SaveFileDialog saveCSVDlg;
		private OpenFileDialog otworzIstDlg;
		private OpenFileDialog otworzFvDlg;
		private SaveFileDialog zapiszIstDlg;
		private SaveFileDialog zapiszFvDlg;
		private ToolStripMenuItem plikToolStripMenuItem;
		private ToolStripMenuItem nowyToolStripMenuItem;
		private ToolStripMenuItem otworzFV;
		private ToolStripSeparator toolStripMenuItem3;
		private ToolStripMenuItem importujDaneTowarówToolStripMenuItem;
		private ToolStripMenuItem eksportujDaneTowarówToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem ustawToolStripMenuItem;
		private ToolStripMenuItem ustawPrógStatystycznyFirmyToolStripMenuItem;
		private ToolStripMenuItem przekroczony;
		private ToolStripMenuItem nieprzekroczony;
		private ToolStripMenuItem toolStripMenuItem6;
		private ToolStripTextBox ebInidir;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem koniecToolStripMenuItem;
		private ToolStripMenuItem xMLToolStripMenuItem;
		private ToolStripMenuItem sprawdźToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem5;
		private ToolStripMenuItem otwórzDoKorektyToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem4;
		private ToolStripMenuItem wyślijDeklaracjęDoAdministracjiCelnejToolStripMenuItem;
		private ToolStripMenuItem zapiszIST;
		private ToolStripMenuItem zPodpisemElektronicznymToolStripMenuItem;
		private ToolStripMenuItem bezPodpisuElektronicznegoToolStripMenuItem;
		private ToolStripMenuItem stronaInternetowaDlaObsługiDeklaracjiToolStripMenuItem;
		private ToolStripMenuItem drukujToolStripMenuItem;
		private ToolStripMenuItem podglądWydrukuToolStripMenuItem;
		private ToolStripMenuItem flagaUE;
		private ToolStripMenuItem tenProgramJestFinansowanyZeŚrodkówUniiEuropejskiejToolStripMenuItem;
		private ToolStripMenuItem pomocToolStripMenuItem;
		private ToolStripMenuItem pomocToolStripMenuItem1;
		private ToolStripMenuItem oProgramieToolStripMenuItem;
		private ToolStripMenuItem changeToolStripMenuItem;
		private MenuStrip menu;
		private TabPage DeklaracjaTab;
		private Panel panel1;
		private DataGridView dgv;
		private DataGridViewTextBoxColumn cp9;
		private DataGridViewTextBoxColumn cp10;
		private DataGridViewTextBoxColumn cp11;
		private DataGridViewTextBoxColumn cp12;
		private DataGridViewTextBoxColumn cp13;
		private DataGridViewTextBoxColumn cp14;
		private DataGridViewTextBoxColumn cp15;
		private DataGridViewTextBoxColumn cp16;
		private DataGridViewTextBoxColumn cp17;
		private DataGridViewTextBoxColumn cp18;
		private DataGridViewTextBoxColumn cp19;
		private DataGridViewTextBoxColumn cp20;
		private DataGridViewTextBoxColumn cp22;
		private Panel PanelPodsumowania;
		private Label label39;
		private TextBox p8;
		private Label label38;
		private TextBox p6;
		private Label label37;
		private TextBox p7;
		private TabPage TowarTab;
		private Panel gbTowar;
		private Label lbP22;
		private Label jednostka;
		private Label lbLadowanie;
		private Button taryfaBtn;
		private Label label6;
		private Label label11;
		private Label label5;
		private Label label1;
		private Label label10;
		private Label label7;
		private Label label9;
		private Label label2;
		private Label label4;
		private Label label8;
		private Label label3;
		private Panel panel3;
		private BindingNavigator BN;
		private ToolStripButton bindingNavigatorAddNewItem;
		private ToolStripLabel bindingNavigatorCountItem;
		private ToolStripButton bindingNavigatorDeleteItem;
		private ToolStripButton bindingNavigatorMoveFirstItem;
		private ToolStripButton bindingNavigatorMovePreviousItem;
		private ToolStripSeparator bindingNavigatorSeparator;
		private ToolStripTextBox bindingNavigatorPositionItem;
		private ToolStripSeparator bindingNavigatorSeparator1;
		private ToolStripButton bindingNavigatorMoveNextItem;
		private ToolStripButton bindingNavigatorMoveLastItem;
		private ToolStripSeparator bindingNavigatorSeparator2;
		private ToolStripButton bindingNavigatorAddNewItemCopy;
		private Panel panel2;
		private CheckBox anulowanieCb;
		private CheckBox korektaCb;
		private TabPage DeklTab;
		private PictureBox pictureIST;
		private TextBox nrWlasny1;
		private Label label36;
		private Label label35;
		private GroupBox groupBox7;
		private Label label24;
		private Label label25;
		private Label label26;
		private Label label27;
		private MaskedTextBox P5_3;
		private Label label28;
		private Label label29;
		private TextBox P5_5;
		private TextBox P5_4;
		private TextBox P5_6;
		private TextBox P5_2;
		private TextBox P5_1;
		private GroupBox groupBox6;
		private Label label23;
		private Label label22;
		private Label label21;
		private Label label20;
		private Label label19;
		private Label label18;
		private TextBox P4_5;
		private TextBox P4_4;
		private TextBox P4_3;
		private TextBox P4_6;
		private TextBox P4_2;
		private TextBox P4_1;
		private GroupBox groupBox5;
		private Label label34;
		private Label label33;
		private Label label32;
		private Label label31;
		private Label label30;
		private GroupBox groupBox4;
		private RadioButton typDekl_W;
		private RadioButton typDekl_P;
		private GroupBox groupBox3;
		private Label label40;
		private GroupBox groupBox2;
		private RadioButton P2_3;
		private Label label13;
		private Label label12;
		private GroupBox groupBox1;
		private Label label15;
		private Label label17;
		private Label label16;
		private Label label14;
	}
	
}
