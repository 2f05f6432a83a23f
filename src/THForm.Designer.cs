using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalbeTra.TunerHelper
{
    public partial class THForm : Form
    {
        /// <summary>
        /// Builds the tabbed control panel: control, setup, text, communications
        /// and special function pages, plus menu, status strip and traffic lists.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Label label27, label28, label29, label30, label31, label32, label33, label34, label35, label36,
                label37, label38, label39, label40, label41, label42, label8, label23, label43;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(THForm));
            openFileDialog1 = new OpenFileDialog();
            ImageListSmallA = new ImageList(components);
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            panel2 = new Panel();
            groupBox2 = new GroupBox();
            btnEnter = new Button();
            ImageListLargeA = new ImageList(components);
            btnThree = new Button();
            btnOne = new Button();
            lblChannelPreset = new Label();
            btnZero = new Button();
            btnChannelDown = new Button();
            btnHyphen = new Button();
            btnFive = new Button();
            btnFour = new Button();
            lblChannel = new Label();
            btnChannelUp = new Button();
            btnTwo = new Button();
            btnDeletePreset = new Button();
            btnSix = new Button();
            btnPrevious = new Button();
            btnSeven = new Button();
            btnNine = new Button();
            btnStorePreset = new Button();
            btnEight = new Button();
            gbChannelPlan = new GroupBox();
            ddlstChannelPlan = new ComboBox();
            label5 = new Label();
            gbStandard = new GroupBox();
            ddlstStandard = new ComboBox();
            label22 = new Label();
            gbFrequency = new GroupBox();
            lblFrequency = new Label();
            btnSearchDown = new Button();
            btnSearchUp = new Button();
            lblFreqLabel = new Label();
            pnlSendAll = new Panel();
            btnSendAll = new Button();
            ddlstSendAll = new ComboBox();
            pnlExtAV = new Panel();
            btnExtAV = new Button();
            label6 = new Label();
            panel1 = new Panel();
            btnTuner9 = new Button();
            btnTuner5 = new Button();
            btnTuner8 = new Button();
            btnTuner7 = new Button();
            btnTuner6 = new Button();
            btnTuner4 = new Button();
            btnTuner1 = new Button();
            btnTuner2 = new Button();
            btnTuner3 = new Button();
            label4 = new Label();
            panel4 = new Panel();
            btnVolMute = new Button();
            btnVolDown = new Button();
            btnVolUp = new Button();
            label3 = new Label();
            tbarVolume = new TrackBar();
            panel6 = new Panel();
            btnPower = new Button();
            label2 = new Label();
            tabPage3 = new TabPage();
            pnlSpecial = new Panel();
            btnVDetect = new Button();
            btnAVStatus = new Button();
            btnReset = new Button();
            label16 = new Label();
            btnUnlocked = new Button();
            label18 = new Label();
            pnlBass = new Panel();
            label11 = new Label();
            btnBassMute = new Button();
            btnBassDown = new Button();
            btnBassUp = new Button();
            tbarBass = new TrackBar();
            pnlLabels = new Panel();
            lblLoading = new Label();
            btnRefreshLabels = new Button();
            ImageListMedA = new ImageList(components);
            pnlChannels = new Panel();
            label1 = new Label();
            lblCh = new Label();
            txtChannels = new TextBox();
            btnClearLabels = new Button();
            lblTRandLabels = new Label();
            lstvwChannels = new ListView();
            hdrBlank = new ColumnHeader();
            hdrChannel = new ColumnHeader();
            hdrLabel = new ColumnHeader();
            pnlLabelMode = new Panel();
            btnNone = new Button();
            btnAlpha = new Button();
            btnNumber = new Button();
            btnBoth = new Button();
            label17 = new Label();
            pnlAudioMode = new Panel();
            btnMonoSAP = new Button();
            btnStereo = new Button();
            btnMono = new Button();
            btnSAP = new Button();
            label14 = new Label();
            pnlTreble = new Panel();
            label12 = new Label();
            btnTrebleDown = new Button();
            btnTrebleMute = new Button();
            tbarTreble = new TrackBar();
            btnTrebleUp = new Button();
            tabPage2 = new TabPage();
            panel7 = new Panel();
            btnCCMute = new Button();
            btnText2 = new Button();
            btnCCOn = new Button();
            btnCCOff = new Button();
            btnCaption1 = new Button();
            btnCaption2 = new Button();
            btnText1 = new Button();
            label7 = new Label();
            pnlOnScreen = new Panel();
            lblEnter = new Label();
            btnClear = new Button();
            btnShowID = new Button();
            lblOnScreenDisplay = new Label();
            btnText = new Button();
            btnCommand = new Button();
            txtMessage = new TextBox();
            gbTimeout = new GroupBox();
            txtTimeout = new TextBox();
            btnTimeoutDown = new Button();
            btnTimeoutUp = new Button();
            label9 = new Label();
            tabPage4 = new TabPage();
            btnRefresh = new Button();
            radbtnIP = new RadioButton();
            radbtnRS232 = new RadioButton();
            gbTcpIp = new GroupBox();
            label20 = new Label();
            txtIpPort = new TextBox();
            label19 = new Label();
            label13 = new Label();
            ipAddressControl = new IPAddressControlLib.IPAddressControl();
            btnUpdateIP = new Button();
            gbBaudRate = new GroupBox();
            label26 = new Label();
            radbtnBaud19200 = new RadioButton();
            radbtnBaud2400 = new RadioButton();
            radbtnBaud9600 = new RadioButton();
            gbComPort = new GroupBox();
            radbtnCom1 = new RadioButton();
            radbtnCom2 = new RadioButton();
            radbtnCom3 = new RadioButton();
            radbtnCom4 = new RadioButton();
            radbtnCom5 = new RadioButton();
            radbtnCom6 = new RadioButton();
            radbtnCom7 = new RadioButton();
            radbtnCom8 = new RadioButton();
            label25 = new Label();
            label24 = new Label();
            label21 = new Label();
            tabPage5 = new TabPage();
            gbOverscan = new GroupBox();
            btnOverscan = new Button();
            ddlstOverscan = new ComboBox();
            groupBox1 = new GroupBox();
            btnAir = new Button();
            btnCable = new Button();
            btnReset2 = new Button();
            btnFav = new Button();
            btnList = new Button();
            btnGuide = new Button();
            btnInfo = new Button();
            btnRatio = new Button();
            btnSignal = new Button();
            btnAudio = new Button();
            btnCC = new Button();
            lblSpecialFunctions = new Label();
            btnConfirmPIN = new Button();
            btnEnterPIN = new Button();
            txtConfirmPIN = new TextBox();
            txtPIN = new TextBox();
            lblConfirmPIN = new Label();
            lblPIN = new Label();
            picboxDivider = new PictureBox();
            lblPINHelp = new Label();
            btnSelect = new Button();
            btnExit = new Button();
            btnMenu = new Button();
            lblMenuOperation = new Label();
            btnArrowLeft = new Button();
            btnArrowRight = new Button();
            btnArrowDown = new Button();
            btnArrowUp = new Button();
            btnUnlocked2 = new Button();
            label47 = new Label();
            label46 = new Label();
            label45 = new Label();
            label44 = new Label();
            mainMenu1 = new MainMenu(components);
            menuItem1 = new MenuItem();
            miOpenFile = new MenuItem();
            menuItem4 = new MenuItem();
            miSaveFile = new MenuItem();
            miSaveFileAs = new MenuItem();
            menuItem7 = new MenuItem();
            miExit = new MenuItem();
            menuItem3 = new MenuItem();
            miShowCmds = new MenuItem();
            menuItem11 = new MenuItem();
            miHelp = new MenuItem();
            miAbout = new MenuItem();
            ImageListLargeB = new ImageList(components);
            ImageListSmallB = new ImageList(components);
            ImageListMedB = new ImageList(components);
            panel3 = new Panel();
            pictureBox1 = new PictureBox();
            label10 = new Label();
            groupBox3 = new GroupBox();
            label15 = new Label();
            statusStrip = new StatusStrip();
            statusLabel1 = new ToolStripStatusLabel();
            statusLabel2 = new ToolStripStatusLabel();
            statusLabel3 = new ToolStripStatusLabel();
            statusLabel4 = new ToolStripStatusLabel();
            audioTimer = new Timer(components);
            keyPadTimer = new Timer(components);
            lstboxSent = new ListBox();
            lstboxRecvd = new ListBox();
            lblSent = new Label();
            lblReceived = new Label();
            label27 = new Label();
            label28 = new Label();
            label29 = new Label();
            label30 = new Label();
            label31 = new Label();
            label32 = new Label();
            label33 = new Label();
            label34 = new Label();
            label35 = new Label();
            label36 = new Label();
            label37 = new Label();
            label38 = new Label();
            label39 = new Label();
            label40 = new Label();
            label41 = new Label();
            label42 = new Label();
            label8 = new Label();
            label23 = new Label();
            label43 = new Label();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            panel2.SuspendLayout();
            groupBox2.SuspendLayout();
            gbChannelPlan.SuspendLayout();
            gbStandard.SuspendLayout();
            gbFrequency.SuspendLayout();
            pnlSendAll.SuspendLayout();
            pnlExtAV.SuspendLayout();
            panel1.SuspendLayout();
            panel4.SuspendLayout();
            ((ISupportInitialize)tbarVolume).BeginInit();
            panel6.SuspendLayout();
            tabPage3.SuspendLayout();
            pnlSpecial.SuspendLayout();
            pnlBass.SuspendLayout();
            ((ISupportInitialize)tbarBass).BeginInit();
            pnlLabels.SuspendLayout();
            pnlChannels.SuspendLayout();
            pnlLabelMode.SuspendLayout();
            pnlAudioMode.SuspendLayout();
            pnlTreble.SuspendLayout();
            ((ISupportInitialize)tbarTreble).BeginInit();
            tabPage2.SuspendLayout();
            panel7.SuspendLayout();
            pnlOnScreen.SuspendLayout();
            gbTimeout.SuspendLayout();
            tabPage4.SuspendLayout();
            gbTcpIp.SuspendLayout();
            gbBaudRate.SuspendLayout();
            gbComPort.SuspendLayout();
            tabPage5.SuspendLayout();
            gbOverscan.SuspendLayout();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)picboxDivider).BeginInit();
            panel3.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            groupBox3.SuspendLayout();
            statusStrip.SuspendLayout();
            SuspendLayout();
            // 
            // label27
            // 
            label27.BackColor = Color.DarkSlateBlue;
            label27.BorderStyle = BorderStyle.FixedSingle;
            label27.CausesValidation = false;
            label27.ForeColor = Color.White;
            label27.Location = new Point(16, 9);
            label27.Name = "label27";
            label27.Size = new Size(110, 60);
            label27.TabIndex = 0;
            label27.UseMnemonic = false;
            // 
            // label28
            // 
            label28.BackColor = Color.DarkSlateBlue;
            label28.BorderStyle = BorderStyle.FixedSingle;
            label28.CausesValidation = false;
            label28.ForeColor = Color.White;
            label28.Location = new Point(16, 72);
            label28.Name = "label28";
            label28.Size = new Size(110, 60);
            label28.TabIndex = 0;
            // 
            // label29
            // 
            label29.BackColor = Color.DarkSlateBlue;
            label29.BorderStyle = BorderStyle.FixedSingle;
            label29.CausesValidation = false;
            label29.ForeColor = Color.White;
            label29.Location = new Point(16, 135);
            label29.Name = "label29";
            label29.Size = new Size(110, 126);
            label29.TabIndex = 0;
            // 
            // label30
            // 
            label30.BackColor = Color.DarkSlateBlue;
            label30.BorderStyle = BorderStyle.FixedSingle;
            label30.CausesValidation = false;
            label30.ForeColor = Color.White;
            label30.Location = new Point(16, 264);
            label30.Name = "label30";
            label30.Size = new Size(110, 70);
            label30.TabIndex = 0;
            // 
            // label31
            // 
            label31.BackColor = Color.DarkSlateBlue;
            label31.BorderStyle = BorderStyle.FixedSingle;
            label31.CausesValidation = false;
            label31.ForeColor = Color.White;
            label31.Location = new Point(139, 10);
            label31.Name = "label31";
            label31.Size = new Size(295, 324);
            label31.TabIndex = 0;
            // 
            // label32
            // 
            label32.BackColor = Color.Red;
            label32.BorderStyle = BorderStyle.FixedSingle;
            label32.CausesValidation = false;
            label32.ForeColor = Color.White;
            label32.Location = new Point(445, 10);
            label32.Name = "label32";
            label32.Size = new Size(110, 324);
            label32.TabIndex = 0;
            // 
            // label33
            // 
            label33.BackColor = Color.DarkSlateBlue;
            label33.BorderStyle = BorderStyle.FixedSingle;
            label33.CausesValidation = false;
            label33.ForeColor = Color.White;
            label33.Location = new Point(31, 184);
            label33.Name = "label33";
            label33.Size = new Size(110, 150);
            label33.TabIndex = 0;
            // 
            // label34
            // 
            label34.BackColor = Color.DarkSlateBlue;
            label34.BorderStyle = BorderStyle.FixedSingle;
            label34.CausesValidation = false;
            label34.ForeColor = Color.White;
            label34.Location = new Point(31, 10);
            label34.Name = "label34";
            label34.Size = new Size(110, 168);
            label34.TabIndex = 0;
            // 
            // label35
            // 
            label35.BackColor = Color.DarkSlateBlue;
            label35.BorderStyle = BorderStyle.FixedSingle;
            label35.CausesValidation = false;
            label35.ForeColor = Color.White;
            label35.Location = new Point(154, 10);
            label35.Name = "label35";
            label35.Size = new Size(110, 168);
            label35.TabIndex = 0;
            // 
            // label36
            // 
            label36.BackColor = Color.DarkSlateBlue;
            label36.BorderStyle = BorderStyle.FixedSingle;
            label36.CausesValidation = false;
            label36.ForeColor = Color.White;
            label36.Location = new Point(276, 10);
            label36.Name = "label36";
            label36.Size = new Size(126, 168);
            label36.TabIndex = 0;
            // 
            // label37
            // 
            label37.BackColor = Color.DarkSlateBlue;
            label37.BorderStyle = BorderStyle.FixedSingle;
            label37.CausesValidation = false;
            label37.ForeColor = Color.White;
            label37.Location = new Point(412, 10);
            label37.Name = "label37";
            label37.Size = new Size(126, 168);
            label37.TabIndex = 0;
            // 
            // label38
            // 
            label38.BackColor = Color.DarkSlateBlue;
            label38.BorderStyle = BorderStyle.FixedSingle;
            label38.CausesValidation = false;
            label38.ForeColor = Color.White;
            label38.Location = new Point(152, 184);
            label38.Name = "label38";
            label38.Size = new Size(386, 150);
            label38.TabIndex = 0;
            // 
            // label39
            // 
            label39.BackColor = Color.DarkSlateBlue;
            label39.BorderStyle = BorderStyle.FixedSingle;
            label39.CausesValidation = false;
            label39.ForeColor = Color.White;
            label39.Location = new Point(35, 10);
            label39.Name = "label39";
            label39.Size = new Size(369, 324);
            label39.TabIndex = 0;
            // 
            // label40
            // 
            label40.BackColor = Color.DarkSlateBlue;
            label40.BorderStyle = BorderStyle.FixedSingle;
            label40.CausesValidation = false;
            label40.ForeColor = Color.White;
            label40.Location = new Point(421, 10);
            label40.Name = "label40";
            label40.Size = new Size(110, 324);
            label40.TabIndex = 0;
            // 
            // label41
            // 
            label41.BackColor = Color.DarkSlateBlue;
            label41.BorderStyle = BorderStyle.FixedSingle;
            label41.CausesValidation = false;
            label41.ForeColor = Color.White;
            label41.Location = new Point(24, 32);
            label41.Name = "label41";
            label41.Size = new Size(252, 282);
            label41.TabIndex = 0;
            // 
            // label42
            // 
            label42.BackColor = Color.DarkSlateBlue;
            label42.BorderStyle = BorderStyle.FixedSingle;
            label42.CausesValidation = false;
            label42.ForeColor = Color.White;
            label42.Location = new Point(298, 60);
            label42.Name = "label42";
            label42.Size = new Size(252, 226);
            label42.TabIndex = 0;
            // 
            // label8
            // 
            label8.BackColor = Color.DarkSlateBlue;
            label8.BorderStyle = BorderStyle.FixedSingle;
            label8.CausesValidation = false;
            label8.ForeColor = Color.White;
            label8.Location = new Point(22, 19);
            label8.Name = "label8";
            label8.Size = new Size(252, 307);
            label8.TabIndex = 1;
            // 
            // label23
            // 
            label23.BackColor = Color.DarkSlateBlue;
            label23.BorderStyle = BorderStyle.FixedSingle;
            label23.CausesValidation = false;
            label23.ForeColor = Color.White;
            label23.Location = new Point(297, 19);
            label23.Name = "label23";
            label23.Size = new Size(252, 240);
            label23.TabIndex = 2;
            // 
            // label43
            // 
            label43.BackColor = Color.DarkSlateBlue;
            label43.BorderStyle = BorderStyle.FixedSingle;
            label43.CausesValidation = false;
            label43.ForeColor = Color.White;
            label43.Location = new Point(297, 269);
            label43.Name = "label43";
            label43.Size = new Size(252, 56);
            label43.TabIndex = 3;
            // 
            // ImageListSmallA
            // 
            ImageListSmallA.ImageStream = (ImageListStreamer)resources.GetObject("ImageListSmallA.ImageStream");
            ImageListSmallA.Tag = "A";
            ImageListSmallA.TransparentColor = Color.Transparent;
            ImageListSmallA.Images.SetKeyName(0, "");
            ImageListSmallA.Images.SetKeyName(1, "");
            ImageListSmallA.Images.SetKeyName(2, "");
            ImageListSmallA.Images.SetKeyName(3, "");
            ImageListSmallA.Images.SetKeyName(4, "");
            ImageListSmallA.Images.SetKeyName(5, "");
            ImageListSmallA.Images.SetKeyName(6, "");
            ImageListSmallA.Images.SetKeyName(7, "");
            ImageListSmallA.Images.SetKeyName(8, "");
            ImageListSmallA.Images.SetKeyName(9, "");
            ImageListSmallA.Images.SetKeyName(10, "");
            ImageListSmallA.Images.SetKeyName(11, "");
            ImageListSmallA.Images.SetKeyName(12, "");
            ImageListSmallA.Images.SetKeyName(13, "");
            ImageListSmallA.Images.SetKeyName(14, "");
            ImageListSmallA.Images.SetKeyName(15, "");
            ImageListSmallA.Images.SetKeyName(16, "");
            ImageListSmallA.Images.SetKeyName(17, "");
            ImageListSmallA.Images.SetKeyName(18, "");
            ImageListSmallA.Images.SetKeyName(19, "");
            ImageListSmallA.Images.SetKeyName(20, "");
            ImageListSmallA.Images.SetKeyName(21, "");
            ImageListSmallA.Images.SetKeyName(22, "");
            ImageListSmallA.Images.SetKeyName(23, "arrow-left-a.png");
            ImageListSmallA.Images.SetKeyName(24, "arrow-right-a.png");
            ImageListSmallA.Images.SetKeyName(25, "minus-a.png");
            // 
            // tabControl1
            // 
            tabControl1.CausesValidation = false;
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage4);
            tabControl1.Controls.Add(tabPage5);
            tabControl1.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tabControl1.Location = new Point(6, 15);
            tabControl1.Name = "tabControl1";
            tabControl1.Padding = new Point(12, 4);
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(580, 380);
            tabControl1.TabIndex = 0;
            tabControl1.TabStop = false;
            tabControl1.Selected += new TabControlEventHandler(tabControl1_Selected);
            // 
            // tabPage1
            // 
            tabPage1.BackColor = Color.White;
            tabPage1.BorderStyle = BorderStyle.Fixed3D;
            tabPage1.CausesValidation = false;
            tabPage1.Controls.Add(panel2);
            tabPage1.Controls.Add(pnlSendAll);
            tabPage1.Controls.Add(pnlExtAV);
            tabPage1.Controls.Add(panel1);
            tabPage1.Controls.Add(label30);
            tabPage1.Controls.Add(panel4);
            tabPage1.Controls.Add(panel6);
            tabPage1.Controls.Add(label27);
            tabPage1.Controls.Add(label28);
            tabPage1.Controls.Add(label29);
            tabPage1.Controls.Add(label32);
            tabPage1.Controls.Add(label31);
            tabPage1.ForeColor = Color.White;
            tabPage1.Location = new Point(4, 30);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new Size(572, 346);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Control";
            // 
            // panel2
            // 
            panel2.BackColor = Color.WhiteSmoke;
            panel2.BorderStyle = BorderStyle.Fixed3D;
            panel2.CausesValidation = false;
            panel2.Controls.Add(groupBox2);
            panel2.Controls.Add(gbChannelPlan);
            panel2.Controls.Add(gbStandard);
            panel2.Controls.Add(gbFrequency);
            panel2.ForeColor = Color.RoyalBlue;
            panel2.Location = new Point(142, 12);
            panel2.Name = "panel2";
            panel2.Size = new Size(289, 318);
            panel2.TabIndex = 0;
            // 
            // groupBox2
            // 
            groupBox2.BackColor = Color.WhiteSmoke;
            groupBox2.CausesValidation = false;
            groupBox2.Controls.Add(btnEnter);
            groupBox2.Controls.Add(btnThree);
            groupBox2.Controls.Add(btnOne);
            groupBox2.Controls.Add(lblChannelPreset);
            groupBox2.Controls.Add(btnZero);
            groupBox2.Controls.Add(btnChannelDown);
            groupBox2.Controls.Add(btnHyphen);
            groupBox2.Controls.Add(btnFive);
            groupBox2.Controls.Add(btnFour);
            groupBox2.Controls.Add(lblChannel);
            groupBox2.Controls.Add(btnChannelUp);
            groupBox2.Controls.Add(btnTwo);
            groupBox2.Controls.Add(btnDeletePreset);
            groupBox2.Controls.Add(btnSix);
            groupBox2.Controls.Add(btnPrevious);
            groupBox2.Controls.Add(btnSeven);
            groupBox2.Controls.Add(btnNine);
            groupBox2.Controls.Add(btnStorePreset);
            groupBox2.Controls.Add(btnEight);
            groupBox2.ForeColor = Color.MidnightBlue;
            groupBox2.Location = new Point(14, -5);
            groupBox2.Margin = new Padding(1);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(260, 173);
            groupBox2.TabIndex = 0;
            groupBox2.TabStop = false;
            // 
            // btnEnter
            // 
            btnEnter.CausesValidation = false;
            btnEnter.FlatAppearance.BorderSize = 0;
            btnEnter.FlatStyle = FlatStyle.Flat;
            btnEnter.ForeColor = Color.Transparent;
            btnEnter.ImageIndex = 10;
            btnEnter.ImageList = ImageListLargeA;
            btnEnter.Location = new Point(158, 36);
            btnEnter.Name = "btnEnter";
            btnEnter.Size = new Size(80, 32);
            btnEnter.TabIndex = 22;
            btnEnter.Tag = "22";
            btnEnter.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnEnter.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // ImageListLargeA
            // 
            ImageListLargeA.ImageStream = (ImageListStreamer)resources.GetObject("ImageListLargeA.ImageStream");
            ImageListLargeA.Tag = "A";
            ImageListLargeA.TransparentColor = Color.Transparent;
            ImageListLargeA.Images.SetKeyName(0, "");
            ImageListLargeA.Images.SetKeyName(1, "");
            ImageListLargeA.Images.SetKeyName(2, "");
            ImageListLargeA.Images.SetKeyName(3, "");
            ImageListLargeA.Images.SetKeyName(4, "");
            ImageListLargeA.Images.SetKeyName(5, "");
            ImageListLargeA.Images.SetKeyName(6, "");
            ImageListLargeA.Images.SetKeyName(7, "");
            ImageListLargeA.Images.SetKeyName(8, "");
            ImageListLargeA.Images.SetKeyName(9, "");
            ImageListLargeA.Images.SetKeyName(10, "");
            ImageListLargeA.Images.SetKeyName(11, "");
            ImageListLargeA.Images.SetKeyName(12, "");
            ImageListLargeA.Images.SetKeyName(13, "");
            ImageListLargeA.Images.SetKeyName(14, "");
            ImageListLargeA.Images.SetKeyName(15, "");
            ImageListLargeA.Images.SetKeyName(16, "");
            ImageListLargeA.Images.SetKeyName(17, "");
            ImageListLargeA.Images.SetKeyName(18, "");
            ImageListLargeA.Images.SetKeyName(19, "");
            ImageListLargeA.Images.SetKeyName(20, "");
            ImageListLargeA.Images.SetKeyName(21, "");
            ImageListLargeA.Images.SetKeyName(22, "");
            ImageListLargeA.Images.SetKeyName(23, "");
            ImageListLargeA.Images.SetKeyName(24, "");
            ImageListLargeA.Images.SetKeyName(25, "");
            ImageListLargeA.Images.SetKeyName(26, "");
            ImageListLargeA.Images.SetKeyName(27, "");
            ImageListLargeA.Images.SetKeyName(28, "");
            ImageListLargeA.Images.SetKeyName(29, "");
            ImageListLargeA.Images.SetKeyName(30, "");
            ImageListLargeA.Images.SetKeyName(31, "");
            ImageListLargeA.Images.SetKeyName(32, "");
            ImageListLargeA.Images.SetKeyName(33, "");
            ImageListLargeA.Images.SetKeyName(34, "");
            ImageListLargeA.Images.SetKeyName(35, "");
            ImageListLargeA.Images.SetKeyName(36, "");
            ImageListLargeA.Images.SetKeyName(37, "");
            ImageListLargeA.Images.SetKeyName(38, "");
            ImageListLargeA.Images.SetKeyName(39, "");
            ImageListLargeA.Images.SetKeyName(40, "");
            ImageListLargeA.Images.SetKeyName(41, "");
            ImageListLargeA.Images.SetKeyName(42, "");
            ImageListLargeA.Images.SetKeyName(43, "");
            ImageListLargeA.Images.SetKeyName(44, "");
            ImageListLargeA.Images.SetKeyName(45, "");
            ImageListLargeA.Images.SetKeyName(46, "");
            ImageListLargeA.Images.SetKeyName(47, "");
            ImageListLargeA.Images.SetKeyName(48, "");
            ImageListLargeA.Images.SetKeyName(49, "");
            ImageListLargeA.Images.SetKeyName(50, "");
            ImageListLargeA.Images.SetKeyName(51, "");
            ImageListLargeA.Images.SetKeyName(52, "");
            ImageListLargeA.Images.SetKeyName(53, "");
            ImageListLargeA.Images.SetKeyName(54, "");
            ImageListLargeA.Images.SetKeyName(55, "");
            ImageListLargeA.Images.SetKeyName(56, "");
            ImageListLargeA.Images.SetKeyName(57, "");
            ImageListLargeA.Images.SetKeyName(58, "");
            ImageListLargeA.Images.SetKeyName(59, "");
            ImageListLargeA.Images.SetKeyName(60, "refresh-a.png");
            ImageListLargeA.Images.SetKeyName(61, "SendAll-a.png");
            ImageListLargeA.Images.SetKeyName(62, "Text-a.png");
            ImageListLargeA.Images.SetKeyName(63, "Update-a.png");
            ImageListLargeA.Images.SetKeyName(64, "SendAll-a.png");
            ImageListLargeA.Images.SetKeyName(65, "Text-a.png");
            ImageListLargeA.Images.SetKeyName(66, "Command-a.png");
            ImageListLargeA.Images.SetKeyName(67, "store-a.png");
            ImageListLargeA.Images.SetKeyName(68, "delete-a.png");
            ImageListLargeA.Images.SetKeyName(69, "Overscan-a.png");
            // 
            // btnThree
            // 
            btnThree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnThree.CausesValidation = false;
            btnThree.FlatAppearance.BorderSize = 0;
            btnThree.FlatStyle = FlatStyle.Flat;
            btnThree.ForeColor = Color.Transparent;
            btnThree.ImageIndex = 3;
            btnThree.ImageList = ImageListSmallA;
            btnThree.Location = new Point(88, 36);
            btnThree.Name = "btnThree";
            btnThree.Size = new Size(32, 32);
            btnThree.TabIndex = 11;
            btnThree.Tag = "13";
            btnThree.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnThree.MouseUp += new MouseEventHandler(btnNumber_MouseUp);
            // 
            // btnOne
            // 
            btnOne.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnOne.CausesValidation = false;
            btnOne.FlatAppearance.BorderSize = 0;
            btnOne.FlatStyle = FlatStyle.Flat;
            btnOne.ForeColor = Color.Transparent;
            btnOne.ImageIndex = 1;
            btnOne.ImageList = ImageListSmallA;
            btnOne.Location = new Point(18, 36);
            btnOne.Name = "btnOne";
            btnOne.Size = new Size(32, 32);
            btnOne.TabIndex = 9;
            btnOne.Tag = "11";
            btnOne.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnOne.MouseUp += new MouseEventHandler(btnNumber_MouseUp);
            // 
            // lblChannelPreset
            // 
            lblChannelPreset.CausesValidation = false;
            lblChannelPreset.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblChannelPreset.ForeColor = Color.MidnightBlue;
            lblChannelPreset.Location = new Point(6, 14);
            lblChannelPreset.Name = "lblChannelPreset";
            lblChannelPreset.Size = new Size(66, 20);
            lblChannelPreset.TabIndex = 0;
            lblChannelPreset.Text = "Channel";
            lblChannelPreset.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnZero
            // 
            btnZero.CausesValidation = false;
            btnZero.FlatAppearance.BorderSize = 0;
            btnZero.FlatStyle = FlatStyle.Flat;
            btnZero.ForeColor = Color.Transparent;
            btnZero.ImageIndex = 0;
            btnZero.ImageList = ImageListSmallA;
            btnZero.Location = new Point(53, 135);
            btnZero.Name = "btnZero";
            btnZero.Size = new Size(32, 32);
            btnZero.TabIndex = 19;
            btnZero.Tag = "10";
            btnZero.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnZero.MouseUp += new MouseEventHandler(btnNumber_MouseUp);
            // 
            // btnChannelDown
            // 
            btnChannelDown.CausesValidation = false;
            btnChannelDown.FlatAppearance.BorderSize = 0;
            btnChannelDown.FlatStyle = FlatStyle.Flat;
            btnChannelDown.ForeColor = Color.Transparent;
            btnChannelDown.ImageIndex = 11;
            btnChannelDown.ImageList = ImageListSmallA;
            btnChannelDown.Location = new Point(88, 135);
            btnChannelDown.Name = "btnChannelDown";
            btnChannelDown.Size = new Size(32, 32);
            btnChannelDown.TabIndex = 20;
            btnChannelDown.Tag = "113";
            btnChannelDown.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnChannelDown.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // btnHyphen
            // 
            btnHyphen.CausesValidation = false;
            btnHyphen.FlatAppearance.BorderSize = 0;
            btnHyphen.FlatStyle = FlatStyle.Flat;
            btnHyphen.ForeColor = Color.Transparent;
            btnHyphen.ImageIndex = 25;
            btnHyphen.ImageList = ImageListSmallA;
            btnHyphen.Location = new Point(123, 135);
            btnHyphen.Name = "btnHyphen";
            btnHyphen.Size = new Size(32, 32);
            btnHyphen.TabIndex = 21;
            btnHyphen.Tag = "117";
            btnHyphen.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnHyphen.MouseUp += new MouseEventHandler(btnNumber_MouseUp);
            // 
            // btnFive
            // 
            btnFive.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnFive.CausesValidation = false;
            btnFive.FlatAppearance.BorderSize = 0;
            btnFive.FlatStyle = FlatStyle.Flat;
            btnFive.ForeColor = Color.Transparent;
            btnFive.ImageIndex = 5;
            btnFive.ImageList = ImageListSmallA;
            btnFive.Location = new Point(53, 69);
            btnFive.Name = "btnFive";
            btnFive.Size = new Size(32, 32);
            btnFive.TabIndex = 13;
            btnFive.Tag = "15";
            btnFive.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnFive.MouseUp += new MouseEventHandler(btnNumber_MouseUp);
            // 
            // btnFour
            // 
            btnFour.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnFour.CausesValidation = false;
            btnFour.FlatAppearance.BorderSize = 0;
            btnFour.FlatStyle = FlatStyle.Flat;
            btnFour.ForeColor = Color.Transparent;
            btnFour.ImageIndex = 4;
            btnFour.ImageList = ImageListSmallA;
            btnFour.Location = new Point(18, 69);
            btnFour.Name = "btnFour";
            btnFour.Size = new Size(32, 32);
            btnFour.TabIndex = 12;
            btnFour.Tag = "14";
            btnFour.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnFour.MouseUp += new MouseEventHandler(btnNumber_MouseUp);
            // 
            // lblChannel
            // 
            lblChannel.BorderStyle = BorderStyle.Fixed3D;
            lblChannel.CausesValidation = false;
            lblChannel.Font = new Font("Tahoma", 9.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblChannel.ForeColor = Color.MidnightBlue;
            lblChannel.Location = new Point(104, 15);
            lblChannel.Name = "lblChannel";
            lblChannel.Size = new Size(72, 18);
            lblChannel.TabIndex = 0;
            lblChannel.Tag = "114";
            lblChannel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnChannelUp
            // 
            btnChannelUp.CausesValidation = false;
            btnChannelUp.FlatAppearance.BorderSize = 0;
            btnChannelUp.FlatStyle = FlatStyle.Flat;
            btnChannelUp.ForeColor = Color.Transparent;
            btnChannelUp.ImageIndex = 10;
            btnChannelUp.ImageList = ImageListSmallA;
            btnChannelUp.Location = new Point(18, 135);
            btnChannelUp.Name = "btnChannelUp";
            btnChannelUp.Size = new Size(32, 32);
            btnChannelUp.TabIndex = 18;
            btnChannelUp.Tag = "112";
            btnChannelUp.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnChannelUp.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // btnTwo
            // 
            btnTwo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnTwo.CausesValidation = false;
            btnTwo.FlatAppearance.BorderSize = 0;
            btnTwo.FlatStyle = FlatStyle.Flat;
            btnTwo.ForeColor = Color.Transparent;
            btnTwo.ImageIndex = 2;
            btnTwo.ImageList = ImageListSmallA;
            btnTwo.Location = new Point(53, 36);
            btnTwo.Name = "btnTwo";
            btnTwo.Size = new Size(32, 32);
            btnTwo.TabIndex = 10;
            btnTwo.Tag = "12";
            btnTwo.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnTwo.MouseUp += new MouseEventHandler(btnNumber_MouseUp);
            // 
            // btnDeletePreset
            // 
            btnDeletePreset.CausesValidation = false;
            btnDeletePreset.FlatAppearance.BorderSize = 0;
            btnDeletePreset.FlatStyle = FlatStyle.Flat;
            btnDeletePreset.ForeColor = Color.Transparent;
            btnDeletePreset.ImageIndex = 68;
            btnDeletePreset.ImageList = ImageListLargeA;
            btnDeletePreset.Location = new Point(159, 135);
            btnDeletePreset.Name = "btnDeletePreset";
            btnDeletePreset.Size = new Size(80, 32);
            btnDeletePreset.TabIndex = 25;
            btnDeletePreset.Tag = "25";
            btnDeletePreset.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnDeletePreset.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // btnSix
            // 
            btnSix.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnSix.CausesValidation = false;
            btnSix.FlatAppearance.BorderSize = 0;
            btnSix.FlatStyle = FlatStyle.Flat;
            btnSix.ForeColor = Color.Transparent;
            btnSix.ImageIndex = 6;
            btnSix.ImageList = ImageListSmallA;
            btnSix.Location = new Point(88, 69);
            btnSix.Name = "btnSix";
            btnSix.Size = new Size(32, 32);
            btnSix.TabIndex = 14;
            btnSix.Tag = "16";
            btnSix.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnSix.MouseUp += new MouseEventHandler(btnNumber_MouseUp);
            // 
            // btnPrevious
            // 
            btnPrevious.CausesValidation = false;
            btnPrevious.FlatAppearance.BorderSize = 0;
            btnPrevious.FlatStyle = FlatStyle.Flat;
            btnPrevious.ForeColor = Color.Transparent;
            btnPrevious.ImageIndex = 23;
            btnPrevious.ImageList = ImageListLargeA;
            btnPrevious.Location = new Point(159, 69);
            btnPrevious.Name = "btnPrevious";
            btnPrevious.Size = new Size(80, 32);
            btnPrevious.TabIndex = 23;
            btnPrevious.Tag = "23";
            btnPrevious.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnPrevious.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // btnSeven
            // 
            btnSeven.CausesValidation = false;
            btnSeven.FlatAppearance.BorderSize = 0;
            btnSeven.FlatStyle = FlatStyle.Flat;
            btnSeven.ForeColor = Color.Transparent;
            btnSeven.ImageIndex = 7;
            btnSeven.ImageList = ImageListSmallA;
            btnSeven.Location = new Point(18, 102);
            btnSeven.Name = "btnSeven";
            btnSeven.Size = new Size(32, 32);
            btnSeven.TabIndex = 15;
            btnSeven.Tag = "17";
            btnSeven.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnSeven.MouseUp += new MouseEventHandler(btnNumber_MouseUp);
            // 
            // btnNine
            // 
            btnNine.CausesValidation = false;
            btnNine.FlatAppearance.BorderSize = 0;
            btnNine.FlatStyle = FlatStyle.Flat;
            btnNine.ForeColor = Color.Transparent;
            btnNine.ImageIndex = 9;
            btnNine.ImageList = ImageListSmallA;
            btnNine.Location = new Point(88, 102);
            btnNine.Name = "btnNine";
            btnNine.Size = new Size(32, 32);
            btnNine.TabIndex = 17;
            btnNine.Tag = "19";
            btnNine.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnNine.MouseUp += new MouseEventHandler(btnNumber_MouseUp);
            // 
            // btnStorePreset
            // 
            btnStorePreset.CausesValidation = false;
            btnStorePreset.FlatAppearance.BorderSize = 0;
            btnStorePreset.FlatStyle = FlatStyle.Flat;
            btnStorePreset.ForeColor = Color.Transparent;
            btnStorePreset.ImageIndex = 67;
            btnStorePreset.ImageList = ImageListLargeA;
            btnStorePreset.Location = new Point(159, 102);
            btnStorePreset.Name = "btnStorePreset";
            btnStorePreset.Size = new Size(80, 32);
            btnStorePreset.TabIndex = 24;
            btnStorePreset.Tag = "24";
            btnStorePreset.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnStorePreset.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // btnEight
            // 
            btnEight.CausesValidation = false;
            btnEight.FlatAppearance.BorderSize = 0;
            btnEight.FlatStyle = FlatStyle.Flat;
            btnEight.ForeColor = Color.Transparent;
            btnEight.ImageIndex = 8;
            btnEight.ImageList = ImageListSmallA;
            btnEight.Location = new Point(53, 102);
            btnEight.Name = "btnEight";
            btnEight.Size = new Size(32, 32);
            btnEight.TabIndex = 16;
            btnEight.Tag = "18";
            btnEight.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnEight.MouseUp += new MouseEventHandler(btnNumber_MouseUp);
            // 
            // gbChannelPlan
            // 
            gbChannelPlan.CausesValidation = false;
            gbChannelPlan.Controls.Add(ddlstChannelPlan);
            gbChannelPlan.Controls.Add(label5);
            gbChannelPlan.Location = new Point(14, 216);
            gbChannelPlan.Margin = new Padding(1);
            gbChannelPlan.Name = "gbChannelPlan";
            gbChannelPlan.Size = new Size(260, 49);
            gbChannelPlan.TabIndex = 0;
            gbChannelPlan.TabStop = false;
            // 
            // ddlstChannelPlan
            // 
            ddlstChannelPlan.CausesValidation = false;
            ddlstChannelPlan.DropDownStyle = ComboBoxStyle.DropDownList;
            ddlstChannelPlan.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ddlstChannelPlan.ForeColor = Color.MidnightBlue;
            ddlstChannelPlan.Items.AddRange(new object[] {
                "Plan 0",
                "Plan 1",
                "Plan 2",
                "Plan 3",
                "Plan 4",
                "Plan 5",
                "Plan 6"});
            ddlstChannelPlan.Location = new Point(104, 17);
            ddlstChannelPlan.Name = "ddlstChannelPlan";
            ddlstChannelPlan.Size = new Size(142, 24);
            ddlstChannelPlan.TabIndex = 27;
            ddlstChannelPlan.Tag = "64";
            ddlstChannelPlan.SelectionChangeCommitted += new EventHandler(ddlstChannelPlan_SelectionChangeCommitted);
            // 
            // label5
            // 
            label5.BackColor = Color.WhiteSmoke;
            label5.CausesValidation = false;
            label5.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label5.ForeColor = Color.MidnightBlue;
            label5.Location = new Point(6, 20);
            label5.Name = "label5";
            label5.Size = new Size(110, 18);
            label5.TabIndex = 0;
            label5.Text = "Channel Plan";
            label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // gbStandard
            // 
            gbStandard.BackColor = Color.WhiteSmoke;
            gbStandard.CausesValidation = false;
            gbStandard.Controls.Add(ddlstStandard);
            gbStandard.Controls.Add(label22);
            gbStandard.Location = new Point(13, 167);
            gbStandard.Margin = new Padding(1);
            gbStandard.Name = "gbStandard";
            gbStandard.Size = new Size(260, 49);
            gbStandard.TabIndex = 0;
            gbStandard.TabStop = false;
            // 
            // ddlstStandard
            // 
            ddlstStandard.CausesValidation = false;
            ddlstStandard.DropDownStyle = ComboBoxStyle.DropDownList;
            ddlstStandard.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ddlstStandard.ForeColor = Color.MidnightBlue;
            ddlstStandard.Location = new Point(104, 18);
            ddlstStandard.Name = "ddlstStandard";
            ddlstStandard.Size = new Size(142, 24);
            ddlstStandard.TabIndex = 26;
            ddlstStandard.Tag = "50";
            ddlstStandard.SelectionChangeCommitted += new EventHandler(ddlstStandard_SelectionChangeCommitted);
            // 
            // label22
            // 
            label22.BackColor = Color.WhiteSmoke;
            label22.CausesValidation = false;
            label22.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label22.ForeColor = Color.MidnightBlue;
            label22.Location = new Point(6, 22);
            label22.Name = "label22";
            label22.Size = new Size(92, 16);
            label22.TabIndex = 0;
            label22.Text = "TV Standard";
            label22.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // gbFrequency
            // 
            gbFrequency.CausesValidation = false;
            gbFrequency.Controls.Add(lblFrequency);
            gbFrequency.Controls.Add(btnSearchDown);
            gbFrequency.Controls.Add(btnSearchUp);
            gbFrequency.Controls.Add(lblFreqLabel);
            gbFrequency.Location = new Point(13, 263);
            gbFrequency.Margin = new Padding(1);
            gbFrequency.Name = "gbFrequency";
            gbFrequency.Size = new Size(260, 49);
            gbFrequency.TabIndex = 0;
            gbFrequency.TabStop = false;
            // 
            // lblFrequency
            // 
            lblFrequency.BorderStyle = BorderStyle.Fixed3D;
            lblFrequency.CausesValidation = false;
            lblFrequency.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblFrequency.ForeColor = Color.MidnightBlue;
            lblFrequency.Location = new Point(104, 19);
            lblFrequency.Name = "lblFrequency";
            lblFrequency.Size = new Size(72, 23);
            lblFrequency.TabIndex = 0;
            lblFrequency.Tag = "115";
            lblFrequency.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnSearchDown
            // 
            btnSearchDown.CausesValidation = false;
            btnSearchDown.FlatAppearance.BorderSize = 0;
            btnSearchDown.FlatStyle = FlatStyle.Flat;
            btnSearchDown.ForeColor = Color.Transparent;
            btnSearchDown.ImageIndex = 11;
            btnSearchDown.ImageList = ImageListSmallA;
            btnSearchDown.Location = new Point(217, 13);
            btnSearchDown.Name = "btnSearchDown";
            btnSearchDown.Size = new Size(32, 32);
            btnSearchDown.TabIndex = 29;
            btnSearchDown.Tag = "27";
            btnSearchDown.Click += new EventHandler(btnSearch_Click);
            btnSearchDown.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            // 
            // btnSearchUp
            // 
            btnSearchUp.CausesValidation = false;
            btnSearchUp.FlatAppearance.BorderSize = 0;
            btnSearchUp.FlatStyle = FlatStyle.Flat;
            btnSearchUp.ForeColor = Color.Transparent;
            btnSearchUp.ImageIndex = 10;
            btnSearchUp.ImageList = ImageListSmallA;
            btnSearchUp.Location = new Point(180, 13);
            btnSearchUp.Name = "btnSearchUp";
            btnSearchUp.Size = new Size(32, 32);
            btnSearchUp.TabIndex = 28;
            btnSearchUp.Tag = "26";
            btnSearchUp.Click += new EventHandler(btnSearch_Click);
            btnSearchUp.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            // 
            // lblFreqLabel
            // 
            lblFreqLabel.CausesValidation = false;
            lblFreqLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblFreqLabel.ForeColor = Color.MidnightBlue;
            lblFreqLabel.Location = new Point(8, 21);
            lblFreqLabel.Name = "lblFreqLabel";
            lblFreqLabel.Size = new Size(92, 16);
            lblFreqLabel.TabIndex = 0;
            lblFreqLabel.Text = "Frequency";
            lblFreqLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlSendAll
            // 
            pnlSendAll.BackColor = Color.WhiteSmoke;
            pnlSendAll.BorderStyle = BorderStyle.Fixed3D;
            pnlSendAll.CausesValidation = false;
            pnlSendAll.Controls.Add(btnSendAll);
            pnlSendAll.Controls.Add(ddlstSendAll);
            pnlSendAll.Enabled = false;
            pnlSendAll.Location = new Point(19, 266);
            pnlSendAll.Name = "pnlSendAll";
            pnlSendAll.Size = new Size(104, 64);
            pnlSendAll.TabIndex = 0;
            // 
            // btnSendAll
            // 
            btnSendAll.CausesValidation = false;
            btnSendAll.FlatAppearance.BorderSize = 0;
            btnSendAll.FlatStyle = FlatStyle.Flat;
            btnSendAll.ForeColor = Color.Transparent;
            btnSendAll.ImageIndex = 64;
            btnSendAll.ImageList = ImageListLargeA;
            btnSendAll.Location = new Point(10, 1);
            btnSendAll.Name = "btnSendAll";
            btnSendAll.Size = new Size(80, 32);
            btnSendAll.TabIndex = 7;
            btnSendAll.Tag = "110";
            btnSendAll.Click += new EventHandler(btnSendAll_Click);
            btnSendAll.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            // 
            // ddlstSendAll
            // 
            ddlstSendAll.DropDownStyle = ComboBoxStyle.DropDownList;
            ddlstSendAll.Font = new Font("Tahoma", 8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ddlstSendAll.FormattingEnabled = true;
            ddlstSendAll.Location = new Point(5, 37);
            ddlstSendAll.Name = "ddlstSendAll";
            ddlstSendAll.Size = new Size(91, 21);
            ddlstSendAll.TabIndex = 8;
            // 
            // pnlExtAV
            // 
            pnlExtAV.BackColor = Color.WhiteSmoke;
            pnlExtAV.BorderStyle = BorderStyle.Fixed3D;
            pnlExtAV.CausesValidation = false;
            pnlExtAV.Controls.Add(btnExtAV);
            pnlExtAV.Controls.Add(label6);
            pnlExtAV.Location = new Point(19, 75);
            pnlExtAV.Name = "pnlExtAV";
            pnlExtAV.Size = new Size(104, 54);
            pnlExtAV.TabIndex = 0;
            // 
            // btnExtAV
            // 
            btnExtAV.CausesValidation = false;
            btnExtAV.FlatAppearance.BorderSize = 0;
            btnExtAV.FlatStyle = FlatStyle.Flat;
            btnExtAV.ForeColor = Color.Transparent;
            btnExtAV.ImageIndex = 11;
            btnExtAV.ImageList = ImageListLargeA;
            btnExtAV.Location = new Point(8, 0);
            btnExtAV.Name = "btnExtAV";
            btnExtAV.Size = new Size(80, 32);
            btnExtAV.TabIndex = 2;
            btnExtAV.Tag = "21";
            btnExtAV.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnExtAV.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // label6
            // 
            label6.CausesValidation = false;
            label6.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label6.ForeColor = Color.MidnightBlue;
            label6.Location = new Point(4, 31);
            label6.Name = "label6";
            label6.Size = new Size(92, 20);
            label6.TabIndex = 0;
            label6.Text = "Input";
            label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            panel1.BackColor = Color.WhiteSmoke;
            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel1.CausesValidation = false;
            panel1.Controls.Add(btnTuner9);
            panel1.Controls.Add(btnTuner5);
            panel1.Controls.Add(btnTuner8);
            panel1.Controls.Add(btnTuner7);
            panel1.Controls.Add(btnTuner6);
            panel1.Controls.Add(btnTuner4);
            panel1.Controls.Add(btnTuner1);
            panel1.Controls.Add(btnTuner2);
            panel1.Controls.Add(btnTuner3);
            panel1.Controls.Add(label4);
            panel1.Location = new Point(448, 12);
            panel1.Name = "panel1";
            panel1.Size = new Size(104, 318);
            panel1.TabIndex = 0;
            // 
            // btnTuner9
            // 
            btnTuner9.BackColor = Color.WhiteSmoke;
            btnTuner9.CausesValidation = false;
            btnTuner9.Enabled = false;
            btnTuner9.FlatAppearance.BorderSize = 0;
            btnTuner9.FlatStyle = FlatStyle.Flat;
            btnTuner9.ForeColor = Color.WhiteSmoke;
            btnTuner9.ImageIndex = 45;
            btnTuner9.ImageList = ImageListLargeA;
            btnTuner9.Location = new Point(12, 276);
            btnTuner9.Name = "btnTuner9";
            btnTuner9.Size = new Size(80, 32);
            btnTuner9.TabIndex = 38;
            btnTuner9.Tag = "9";
            btnTuner9.UseVisualStyleBackColor = false;
            btnTuner9.MouseDown += new MouseEventHandler(btnTuner_MouseDown);
            btnTuner9.MouseUp += new MouseEventHandler(btnTuner_MouseUp);
            // 
            // btnTuner5
            // 
            btnTuner5.BackColor = Color.WhiteSmoke;
            btnTuner5.CausesValidation = false;
            btnTuner5.Enabled = false;
            btnTuner5.FlatAppearance.BorderSize = 0;
            btnTuner5.FlatStyle = FlatStyle.Flat;
            btnTuner5.ForeColor = Color.WhiteSmoke;
            btnTuner5.ImageIndex = 41;
            btnTuner5.ImageList = ImageListLargeA;
            btnTuner5.Location = new Point(12, 148);
            btnTuner5.Name = "btnTuner5";
            btnTuner5.Size = new Size(80, 32);
            btnTuner5.TabIndex = 34;
            btnTuner5.Tag = "5";
            btnTuner5.UseVisualStyleBackColor = false;
            btnTuner5.MouseDown += new MouseEventHandler(btnTuner_MouseDown);
            btnTuner5.MouseUp += new MouseEventHandler(btnTuner_MouseUp);
            // 
            // btnTuner8
            // 
            btnTuner8.BackColor = Color.WhiteSmoke;
            btnTuner8.CausesValidation = false;
            btnTuner8.Enabled = false;
            btnTuner8.FlatAppearance.BorderSize = 0;
            btnTuner8.FlatStyle = FlatStyle.Flat;
            btnTuner8.ForeColor = Color.WhiteSmoke;
            btnTuner8.ImageIndex = 44;
            btnTuner8.ImageList = ImageListLargeA;
            btnTuner8.Location = new Point(12, 244);
            btnTuner8.Name = "btnTuner8";
            btnTuner8.Size = new Size(80, 32);
            btnTuner8.TabIndex = 37;
            btnTuner8.Tag = "8";
            btnTuner8.UseVisualStyleBackColor = false;
            btnTuner8.MouseDown += new MouseEventHandler(btnTuner_MouseDown);
            btnTuner8.MouseUp += new MouseEventHandler(btnTuner_MouseUp);
            // 
            // btnTuner7
            // 
            btnTuner7.BackColor = Color.WhiteSmoke;
            btnTuner7.CausesValidation = false;
            btnTuner7.Enabled = false;
            btnTuner7.FlatAppearance.BorderSize = 0;
            btnTuner7.FlatStyle = FlatStyle.Flat;
            btnTuner7.ForeColor = Color.WhiteSmoke;
            btnTuner7.ImageIndex = 43;
            btnTuner7.ImageList = ImageListLargeA;
            btnTuner7.Location = new Point(12, 212);
            btnTuner7.Name = "btnTuner7";
            btnTuner7.Size = new Size(80, 32);
            btnTuner7.TabIndex = 36;
            btnTuner7.Tag = "7";
            btnTuner7.UseVisualStyleBackColor = false;
            btnTuner7.MouseDown += new MouseEventHandler(btnTuner_MouseDown);
            btnTuner7.MouseUp += new MouseEventHandler(btnTuner_MouseUp);
            // 
            // btnTuner6
            // 
            btnTuner6.BackColor = Color.WhiteSmoke;
            btnTuner6.CausesValidation = false;
            btnTuner6.Enabled = false;
            btnTuner6.FlatAppearance.BorderSize = 0;
            btnTuner6.FlatStyle = FlatStyle.Flat;
            btnTuner6.ForeColor = Color.WhiteSmoke;
            btnTuner6.ImageIndex = 42;
            btnTuner6.ImageList = ImageListLargeA;
            btnTuner6.Location = new Point(12, 180);
            btnTuner6.Name = "btnTuner6";
            btnTuner6.Size = new Size(80, 32);
            btnTuner6.TabIndex = 35;
            btnTuner6.Tag = "6";
            btnTuner6.UseVisualStyleBackColor = false;
            btnTuner6.MouseDown += new MouseEventHandler(btnTuner_MouseDown);
            btnTuner6.MouseUp += new MouseEventHandler(btnTuner_MouseUp);
            // 
            // btnTuner4
            // 
            btnTuner4.BackColor = Color.WhiteSmoke;
            btnTuner4.CausesValidation = false;
            btnTuner4.Enabled = false;
            btnTuner4.FlatAppearance.BorderSize = 0;
            btnTuner4.FlatStyle = FlatStyle.Flat;
            btnTuner4.ForeColor = Color.WhiteSmoke;
            btnTuner4.ImageIndex = 40;
            btnTuner4.ImageList = ImageListLargeA;
            btnTuner4.Location = new Point(12, 116);
            btnTuner4.Name = "btnTuner4";
            btnTuner4.Size = new Size(80, 32);
            btnTuner4.TabIndex = 33;
            btnTuner4.Tag = "4";
            btnTuner4.UseVisualStyleBackColor = false;
            btnTuner4.MouseDown += new MouseEventHandler(btnTuner_MouseDown);
            btnTuner4.MouseUp += new MouseEventHandler(btnTuner_MouseUp);
            // 
            // btnTuner1
            // 
            btnTuner1.BackColor = Color.WhiteSmoke;
            btnTuner1.BackgroundImageLayout = ImageLayout.None;
            btnTuner1.CausesValidation = false;
            btnTuner1.Enabled = false;
            btnTuner1.FlatAppearance.BorderSize = 0;
            btnTuner1.FlatStyle = FlatStyle.Flat;
            btnTuner1.ForeColor = Color.WhiteSmoke;
            btnTuner1.ImageIndex = 32;
            btnTuner1.ImageList = ImageListLargeA;
            btnTuner1.Location = new Point(12, 20);
            btnTuner1.Name = "btnTuner1";
            btnTuner1.Size = new Size(80, 32);
            btnTuner1.TabIndex = 30;
            btnTuner1.Tag = "1";
            btnTuner1.UseVisualStyleBackColor = false;
            btnTuner1.MouseDown += new MouseEventHandler(btnTuner_MouseDown);
            btnTuner1.MouseUp += new MouseEventHandler(btnTuner_MouseUp);
            // 
            // btnTuner2
            // 
            btnTuner2.BackColor = Color.WhiteSmoke;
            btnTuner2.CausesValidation = false;
            btnTuner2.Enabled = false;
            btnTuner2.FlatAppearance.BorderSize = 0;
            btnTuner2.FlatStyle = FlatStyle.Flat;
            btnTuner2.ForeColor = Color.WhiteSmoke;
            btnTuner2.ImageIndex = 33;
            btnTuner2.ImageList = ImageListLargeA;
            btnTuner2.Location = new Point(12, 52);
            btnTuner2.Name = "btnTuner2";
            btnTuner2.Size = new Size(80, 32);
            btnTuner2.TabIndex = 31;
            btnTuner2.Tag = "2";
            btnTuner2.UseVisualStyleBackColor = false;
            btnTuner2.MouseDown += new MouseEventHandler(btnTuner_MouseDown);
            btnTuner2.MouseUp += new MouseEventHandler(btnTuner_MouseUp);
            // 
            // btnTuner3
            // 
            btnTuner3.BackColor = Color.WhiteSmoke;
            btnTuner3.CausesValidation = false;
            btnTuner3.Enabled = false;
            btnTuner3.FlatAppearance.BorderSize = 0;
            btnTuner3.FlatStyle = FlatStyle.Flat;
            btnTuner3.ForeColor = Color.WhiteSmoke;
            btnTuner3.ImageIndex = 34;
            btnTuner3.ImageList = ImageListLargeA;
            btnTuner3.Location = new Point(12, 84);
            btnTuner3.Name = "btnTuner3";
            btnTuner3.Size = new Size(80, 32);
            btnTuner3.TabIndex = 32;
            btnTuner3.Tag = "3";
            btnTuner3.UseVisualStyleBackColor = false;
            btnTuner3.MouseDown += new MouseEventHandler(btnTuner_MouseDown);
            btnTuner3.MouseUp += new MouseEventHandler(btnTuner_MouseUp);
            // 
            // label4
            // 
            label4.CausesValidation = false;
            label4.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label4.ForeColor = Color.MidnightBlue;
            label4.Location = new Point(8, 4);
            label4.Name = "label4";
            label4.Size = new Size(92, 16);
            label4.TabIndex = 0;
            label4.Text = "Select";
            label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            panel4.BackColor = Color.WhiteSmoke;
            panel4.BorderStyle = BorderStyle.Fixed3D;
            panel4.CausesValidation = false;
            panel4.Controls.Add(btnVolMute);
            panel4.Controls.Add(btnVolDown);
            panel4.Controls.Add(btnVolUp);
            panel4.Controls.Add(label3);
            panel4.Controls.Add(tbarVolume);
            panel4.Location = new Point(19, 138);
            panel4.Name = "panel4";
            panel4.Size = new Size(104, 120);
            panel4.TabIndex = 0;
            // 
            // btnVolMute
            // 
            btnVolMute.CausesValidation = false;
            btnVolMute.FlatAppearance.BorderSize = 0;
            btnVolMute.FlatStyle = FlatStyle.Flat;
            btnVolMute.ForeColor = Color.Transparent;
            btnVolMute.ImageIndex = 12;
            btnVolMute.ImageList = ImageListSmallA;
            btnVolMute.Location = new Point(60, 68);
            btnVolMute.Name = "btnVolMute";
            btnVolMute.Size = new Size(32, 32);
            btnVolMute.TabIndex = 6;
            btnVolMute.Tag = "42";
            btnVolMute.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnVolMute.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // btnVolDown
            // 
            btnVolDown.CausesValidation = false;
            btnVolDown.FlatAppearance.BorderSize = 0;
            btnVolDown.FlatStyle = FlatStyle.Flat;
            btnVolDown.ForeColor = Color.Transparent;
            btnVolDown.ImageIndex = 14;
            btnVolDown.ImageList = ImageListSmallA;
            btnVolDown.Location = new Point(60, 35);
            btnVolDown.Name = "btnVolDown";
            btnVolDown.Size = new Size(32, 32);
            btnVolDown.TabIndex = 5;
            btnVolDown.Tag = "41";
            btnVolDown.MouseDown += new MouseEventHandler(btnVol_MouseDown);
            btnVolDown.MouseUp += new MouseEventHandler(btnVol_MouseUp);
            // 
            // btnVolUp
            // 
            btnVolUp.CausesValidation = false;
            btnVolUp.FlatAppearance.BorderSize = 0;
            btnVolUp.FlatStyle = FlatStyle.Flat;
            btnVolUp.ForeColor = Color.Transparent;
            btnVolUp.ImageIndex = 13;
            btnVolUp.ImageList = ImageListSmallA;
            btnVolUp.Location = new Point(60, 2);
            btnVolUp.Name = "btnVolUp";
            btnVolUp.Size = new Size(32, 32);
            btnVolUp.TabIndex = 4;
            btnVolUp.Tag = "40";
            btnVolUp.MouseDown += new MouseEventHandler(btnVol_MouseDown);
            btnVolUp.MouseUp += new MouseEventHandler(btnVol_MouseUp);
            // 
            // label3
            // 
            label3.CausesValidation = false;
            label3.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.MidnightBlue;
            label3.Location = new Point(7, 99);
            label3.Name = "label3";
            label3.Size = new Size(92, 16);
            label3.TabIndex = 0;
            label3.Text = "Volume";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tbarVolume
            // 
            tbarVolume.CausesValidation = false;
            tbarVolume.LargeChange = 8;
            tbarVolume.Location = new Point(8, 6);
            tbarVolume.Maximum = 63;
            tbarVolume.Name = "tbarVolume";
            tbarVolume.Orientation = Orientation.Vertical;
            tbarVolume.Size = new Size(45, 94);
            tbarVolume.TabIndex = 3;
            tbarVolume.Tag = "43";
            tbarVolume.TickFrequency = 8;
            tbarVolume.MouseUp += new MouseEventHandler(tbarVolume_MouseUp);
            // 
            // panel6
            // 
            panel6.BackColor = Color.WhiteSmoke;
            panel6.BorderStyle = BorderStyle.Fixed3D;
            panel6.CausesValidation = false;
            panel6.Controls.Add(btnPower);
            panel6.Controls.Add(label2);
            panel6.Location = new Point(18, 12);
            panel6.Name = "panel6";
            panel6.Size = new Size(104, 54);
            panel6.TabIndex = 0;
            // 
            // btnPower
            // 
            btnPower.CausesValidation = false;
            btnPower.FlatAppearance.BorderSize = 0;
            btnPower.FlatStyle = FlatStyle.Flat;
            btnPower.ForeColor = Color.Transparent;
            btnPower.ImageIndex = 39;
            btnPower.ImageList = ImageListLargeA;
            btnPower.Location = new Point(8, 0);
            btnPower.Name = "btnPower";
            btnPower.Size = new Size(80, 32);
            btnPower.TabIndex = 1;
            btnPower.Tag = "20";
            btnPower.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnPower.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // label2
            // 
            label2.CausesValidation = false;
            label2.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.MidnightBlue;
            label2.Location = new Point(4, 29);
            label2.Name = "label2";
            label2.Size = new Size(92, 22);
            label2.TabIndex = 0;
            label2.Text = "Power";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabPage3
            // 
            tabPage3.BackColor = Color.White;
            tabPage3.BorderStyle = BorderStyle.Fixed3D;
            tabPage3.CausesValidation = false;
            tabPage3.Controls.Add(pnlSpecial);
            tabPage3.Controls.Add(pnlBass);
            tabPage3.Controls.Add(pnlLabels);
            tabPage3.Controls.Add(pnlLabelMode);
            tabPage3.Controls.Add(pnlAudioMode);
            tabPage3.Controls.Add(label34);
            tabPage3.Controls.Add(label35);
            tabPage3.Controls.Add(pnlTreble);
            tabPage3.Controls.Add(label36);
            tabPage3.Controls.Add(label37);
            tabPage3.Controls.Add(label38);
            tabPage3.Controls.Add(label33);
            tabPage3.Location = new Point(4, 30);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new Size(572, 346);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Setup";
            // 
            // pnlSpecial
            // 
            pnlSpecial.BackColor = Color.WhiteSmoke;
            pnlSpecial.BorderStyle = BorderStyle.Fixed3D;
            pnlSpecial.CausesValidation = false;
            pnlSpecial.Controls.Add(btnVDetect);
            pnlSpecial.Controls.Add(btnAVStatus);
            pnlSpecial.Controls.Add(btnReset);
            pnlSpecial.Controls.Add(label16);
            pnlSpecial.Controls.Add(btnUnlocked);
            pnlSpecial.Controls.Add(label18);
            pnlSpecial.Location = new Point(157, 12);
            pnlSpecial.Name = "pnlSpecial";
            pnlSpecial.Size = new Size(104, 162);
            pnlSpecial.TabIndex = 0;
            // 
            // btnVDetect
            // 
            btnVDetect.CausesValidation = false;
            btnVDetect.FlatAppearance.BorderSize = 0;
            btnVDetect.FlatStyle = FlatStyle.Flat;
            btnVDetect.ForeColor = Color.Transparent;
            btnVDetect.ImageIndex = 37;
            btnVDetect.ImageList = ImageListLargeA;
            btnVDetect.Location = new Point(9, 126);
            btnVDetect.Margin = new Padding(1);
            btnVDetect.Name = "btnVDetect";
            btnVDetect.Size = new Size(80, 32);
            btnVDetect.TabIndex = 12;
            btnVDetect.Tag = "71";
            btnVDetect.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnVDetect.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // btnAVStatus
            // 
            btnAVStatus.CausesValidation = false;
            btnAVStatus.FlatAppearance.BorderSize = 0;
            btnAVStatus.FlatStyle = FlatStyle.Flat;
            btnAVStatus.ForeColor = Color.Transparent;
            btnAVStatus.ImageIndex = 1;
            btnAVStatus.ImageList = ImageListLargeA;
            btnAVStatus.Location = new Point(9, 94);
            btnAVStatus.Margin = new Padding(1);
            btnAVStatus.Name = "btnAVStatus";
            btnAVStatus.Size = new Size(80, 32);
            btnAVStatus.TabIndex = 11;
            btnAVStatus.Tag = "70";
            btnAVStatus.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnAVStatus.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // btnReset
            // 
            btnReset.CausesValidation = false;
            btnReset.FlatAppearance.BorderSize = 0;
            btnReset.FlatStyle = FlatStyle.Flat;
            btnReset.ForeColor = Color.Transparent;
            btnReset.ImageIndex = 38;
            btnReset.ImageList = ImageListLargeA;
            btnReset.Location = new Point(9, 62);
            btnReset.Margin = new Padding(1);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(80, 32);
            btnReset.TabIndex = 10;
            btnReset.Tag = "111";
            btnReset.Click += new EventHandler(btnReset_Click);
            btnReset.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            // 
            // label16
            // 
            label16.CausesValidation = false;
            label16.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label16.ForeColor = Color.MidnightBlue;
            label16.Location = new Point(3, 47);
            label16.Name = "label16";
            label16.Size = new Size(92, 16);
            label16.TabIndex = 0;
            label16.Text = "Special";
            label16.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnUnlocked
            // 
            btnUnlocked.CausesValidation = false;
            btnUnlocked.FlatAppearance.BorderSize = 0;
            btnUnlocked.FlatStyle = FlatStyle.Flat;
            btnUnlocked.ForeColor = Color.Transparent;
            btnUnlocked.ImageIndex = 36;
            btnUnlocked.ImageList = ImageListLargeA;
            btnUnlocked.Location = new Point(9, 14);
            btnUnlocked.Name = "btnUnlocked";
            btnUnlocked.Size = new Size(80, 32);
            btnUnlocked.TabIndex = 9;
            btnUnlocked.Tag = "59";
            btnUnlocked.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnUnlocked.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // label18
            // 
            label18.CausesValidation = false;
            label18.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label18.ForeColor = Color.MidnightBlue;
            label18.Location = new Point(5, 0);
            label18.Name = "label18";
            label18.Size = new Size(92, 16);
            label18.TabIndex = 0;
            label18.Text = "Front Panel";
            label18.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlBass
            // 
            pnlBass.BackColor = Color.WhiteSmoke;
            pnlBass.BorderStyle = BorderStyle.Fixed3D;
            pnlBass.CausesValidation = false;
            pnlBass.Controls.Add(label11);
            pnlBass.Controls.Add(btnBassMute);
            pnlBass.Controls.Add(btnBassDown);
            pnlBass.Controls.Add(btnBassUp);
            pnlBass.Controls.Add(tbarBass);
            pnlBass.Location = new Point(34, 12);
            pnlBass.Name = "pnlBass";
            pnlBass.Size = new Size(104, 162);
            pnlBass.TabIndex = 0;
            // 
            // label11
            // 
            label11.CausesValidation = false;
            label11.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label11.ForeColor = Color.MidnightBlue;
            label11.Location = new Point(4, 138);
            label11.Name = "label11";
            label11.Size = new Size(92, 16);
            label11.TabIndex = 0;
            label11.Text = "Bass";
            label11.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnBassMute
            // 
            btnBassMute.CausesValidation = false;
            btnBassMute.FlatAppearance.BorderSize = 0;
            btnBassMute.FlatStyle = FlatStyle.Flat;
            btnBassMute.ForeColor = Color.Transparent;
            btnBassMute.ImageIndex = 19;
            btnBassMute.ImageList = ImageListSmallA;
            btnBassMute.Location = new Point(60, 51);
            btnBassMute.Name = "btnBassMute";
            btnBassMute.Size = new Size(32, 32);
            btnBassMute.TabIndex = 3;
            btnBassMute.Tag = "55";
            btnBassMute.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnBassMute.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // btnBassDown
            // 
            btnBassDown.CausesValidation = false;
            btnBassDown.FlatAppearance.BorderSize = 0;
            btnBassDown.FlatStyle = FlatStyle.Flat;
            btnBassDown.ForeColor = Color.Transparent;
            btnBassDown.ImageIndex = 18;
            btnBassDown.ImageList = ImageListSmallA;
            btnBassDown.Location = new Point(60, 85);
            btnBassDown.Name = "btnBassDown";
            btnBassDown.Size = new Size(32, 32);
            btnBassDown.TabIndex = 4;
            btnBassDown.Tag = "54";
            btnBassDown.MouseDown += new MouseEventHandler(btnAudio_MouseDown);
            btnBassDown.MouseUp += new MouseEventHandler(btnAudio_MouseUp);
            // 
            // btnBassUp
            // 
            btnBassUp.CausesValidation = false;
            btnBassUp.FlatAppearance.BorderSize = 0;
            btnBassUp.FlatStyle = FlatStyle.Flat;
            btnBassUp.ForeColor = Color.Transparent;
            btnBassUp.ImageIndex = 17;
            btnBassUp.ImageList = ImageListSmallA;
            btnBassUp.Location = new Point(61, 17);
            btnBassUp.Name = "btnBassUp";
            btnBassUp.Size = new Size(32, 32);
            btnBassUp.TabIndex = 2;
            btnBassUp.Tag = "53";
            btnBassUp.MouseDown += new MouseEventHandler(btnAudio_MouseDown);
            btnBassUp.MouseUp += new MouseEventHandler(btnAudio_MouseUp);
            // 
            // tbarBass
            // 
            tbarBass.CausesValidation = false;
            tbarBass.LargeChange = 1;
            tbarBass.Location = new Point(16, 3);
            tbarBass.Maximum = 19;
            tbarBass.Name = "tbarBass";
            tbarBass.Orientation = Orientation.Vertical;
            tbarBass.Size = new Size(45, 132);
            tbarBass.TabIndex = 1;
            tbarBass.Tag = "51";
            tbarBass.Value = 1;
            tbarBass.MouseUp += new MouseEventHandler(tbarBass_MouseUp);
            // 
            // pnlLabels
            // 
            pnlLabels.BackColor = Color.WhiteSmoke;
            pnlLabels.BorderStyle = BorderStyle.Fixed3D;
            pnlLabels.CausesValidation = false;
            pnlLabels.Controls.Add(lblLoading);
            pnlLabels.Controls.Add(btnRefreshLabels);
            pnlLabels.Controls.Add(pnlChannels);
            pnlLabels.Controls.Add(btnClearLabels);
            pnlLabels.Controls.Add(lblTRandLabels);
            pnlLabels.Controls.Add(lstvwChannels);
            pnlLabels.Location = new Point(154, 187);
            pnlLabels.Name = "pnlLabels";
            pnlLabels.Size = new Size(380, 144);
            pnlLabels.TabIndex = 0;
            // 
            // lblLoading
            // 
            lblLoading.CausesValidation = false;
            lblLoading.Font = new Font("Tahoma", 8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblLoading.ForeColor = Color.MidnightBlue;
            lblLoading.Location = new Point(279, 110);
            lblLoading.Name = "lblLoading";
            lblLoading.Size = new Size(70, 24);
            lblLoading.TabIndex = 0;
            lblLoading.Text = "loading ...";
            lblLoading.TextAlign = ContentAlignment.MiddleCenter;
            lblLoading.Visible = false;
            // 
            // btnRefreshLabels
            // 
            btnRefreshLabels.BackColor = Color.Transparent;
            btnRefreshLabels.CausesValidation = false;
            btnRefreshLabels.FlatAppearance.BorderSize = 0;
            btnRefreshLabels.FlatStyle = FlatStyle.Flat;
            btnRefreshLabels.ForeColor = Color.Transparent;
            btnRefreshLabels.ImageIndex = 7;
            btnRefreshLabels.ImageList = ImageListMedA;
            btnRefreshLabels.Location = new Point(278, 43);
            btnRefreshLabels.Name = "btnRefreshLabels";
            btnRefreshLabels.Size = new Size(64, 32);
            btnRefreshLabels.TabIndex = 23;
            btnRefreshLabels.Tag = "100";
            btnRefreshLabels.UseVisualStyleBackColor = false;
            btnRefreshLabels.Click += new EventHandler(btnRefreshLabels_Click);
            btnRefreshLabels.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            // 
            // ImageListMedA
            // 
            ImageListMedA.ImageStream = (ImageListStreamer)resources.GetObject("ImageListMedA.ImageStream");
            ImageListMedA.Tag = "A";
            ImageListMedA.TransparentColor = Color.Transparent;
            ImageListMedA.Images.SetKeyName(0, "");
            ImageListMedA.Images.SetKeyName(1, "");
            ImageListMedA.Images.SetKeyName(2, "");
            ImageListMedA.Images.SetKeyName(3, "");
            ImageListMedA.Images.SetKeyName(4, "");
            ImageListMedA.Images.SetKeyName(5, "");
            ImageListMedA.Images.SetKeyName(6, "");
            ImageListMedA.Images.SetKeyName(7, "Refresh-a-64.png");
            ImageListMedA.Images.SetKeyName(8, "Menu-a.png");
            ImageListMedA.Images.SetKeyName(9, "Exit-a.png");
            ImageListMedA.Images.SetKeyName(10, "Select-a.png");
            ImageListMedA.Images.SetKeyName(11, "Enter-a.png");
            ImageListMedA.Images.SetKeyName(12, "Cable-a.png");
            ImageListMedA.Images.SetKeyName(13, "Air-a.png");
            ImageListMedA.Images.SetKeyName(14, "Audio-a.png");
            ImageListMedA.Images.SetKeyName(15, "CC-a.png");
            ImageListMedA.Images.SetKeyName(16, "Ratio-a.png");
            ImageListMedA.Images.SetKeyName(17, "Signal-a.png");
            ImageListMedA.Images.SetKeyName(18, "Info-a.png");
            ImageListMedA.Images.SetKeyName(19, "Guide-a.png");
            ImageListMedA.Images.SetKeyName(20, "List-a.png");
            ImageListMedA.Images.SetKeyName(21, "Fav-a.png");
            ImageListMedA.Images.SetKeyName(22, "Confirm-a.png");
            ImageListMedA.Images.SetKeyName(23, "Reset-a.png");
            // 
            // pnlChannels
            // 
            pnlChannels.BorderStyle = BorderStyle.Fixed3D;
            pnlChannels.CausesValidation = false;
            pnlChannels.Controls.Add(label1);
            pnlChannels.Controls.Add(lblCh);
            pnlChannels.Controls.Add(txtChannels);
            pnlChannels.Location = new Point(20, 55);
            pnlChannels.Name = "pnlChannels";
            pnlChannels.Size = new Size(200, 54);
            pnlChannels.TabIndex = 0;
            pnlChannels.Visible = false;
            // 
            // label1
            // 
            label1.CausesValidation = false;
            label1.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.MidnightBlue;
            label1.Location = new Point(51, 30);
            label1.Name = "label1";
            label1.Size = new Size(108, 19);
            label1.TabIndex = 0;
            label1.Text = "Hit <Enter> to exit";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblCh
            // 
            lblCh.CausesValidation = false;
            lblCh.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCh.ForeColor = Color.MidnightBlue;
            lblCh.Location = new Point(1, 6);
            lblCh.Name = "lblCh";
            lblCh.Size = new Size(48, 24);
            lblCh.TabIndex = 0;
            lblCh.Text = "Ch";
            lblCh.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtChannels
            // 
            txtChannels.BackColor = Color.White;
            txtChannels.CausesValidation = false;
            txtChannels.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtChannels.ForeColor = Color.MidnightBlue;
            txtChannels.Location = new Point(53, 7);
            txtChannels.MaxLength = 8;
            txtChannels.Name = "txtChannels";
            txtChannels.Size = new Size(130, 23);
            txtChannels.TabIndex = 22;
            txtChannels.Tag = "116";
            txtChannels.TextAlign = HorizontalAlignment.Center;
            txtChannels.Leave += new EventHandler(txtChannels_Leave);
            txtChannels.KeyPress += new KeyPressEventHandler(txtChannels_KeyPress);
            // 
            // btnClearLabels
            // 
            btnClearLabels.BackColor = Color.Transparent;
            btnClearLabels.CausesValidation = false;
            btnClearLabels.FlatAppearance.BorderSize = 0;
            btnClearLabels.FlatStyle = FlatStyle.Flat;
            btnClearLabels.ForeColor = Color.Transparent;
            btnClearLabels.ImageIndex = 2;
            btnClearLabels.ImageList = ImageListMedA;
            btnClearLabels.Location = new Point(279, 75);
            btnClearLabels.Name = "btnClearLabels";
            btnClearLabels.Size = new Size(64, 32);
            btnClearLabels.TabIndex = 24;
            btnClearLabels.Tag = "101";
            btnClearLabels.UseVisualStyleBackColor = false;
            btnClearLabels.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnClearLabels.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // lblTRandLabels
            // 
            lblTRandLabels.CausesValidation = false;
            lblTRandLabels.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTRandLabels.ForeColor = Color.MidnightBlue;
            lblTRandLabels.Location = new Point(255, 0);
            lblTRandLabels.Name = "lblTRandLabels";
            lblTRandLabels.Size = new Size(119, 42);
            lblTRandLabels.TabIndex = 0;
            lblTRandLabels.Text = "Tune Ring and Channel Labels";
            lblTRandLabels.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lstvwChannels
            // 
            lstvwChannels.BackColor = Color.White;
            lstvwChannels.CausesValidation = false;
            lstvwChannels.CheckBoxes = true;
            lstvwChannels.Columns.AddRange(new ColumnHeader[] {
                hdrBlank,
                hdrChannel,
                hdrLabel});
            lstvwChannels.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lstvwChannels.ForeColor = Color.MidnightBlue;
            lstvwChannels.FullRowSelect = true;
            lstvwChannels.GridLines = true;
            lstvwChannels.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lstvwChannels.LabelWrap = false;
            lstvwChannels.Location = new Point(10, 6);
            lstvwChannels.MultiSelect = false;
            lstvwChannels.Name = "lstvwChannels";
            lstvwChannels.Size = new Size(236, 131);
            lstvwChannels.TabIndex = 21;
            lstvwChannels.UseCompatibleStateImageBehavior = false;
            lstvwChannels.View = View.Details;
            lstvwChannels.ItemChecked += new ItemCheckedEventHandler(lstvwChannels_ItemChecked);
            lstvwChannels.DoubleClick += new EventHandler(lstvwChannels_DoubleClick);
            lstvwChannels.ItemCheck += new ItemCheckEventHandler(lstvwChannels_ItemCheck);
            lstvwChannels.MouseDown += new MouseEventHandler(lstvwChannels_MouseDown);
            // 
            // hdrBlank
            // 
            hdrBlank.Text = "TR";
            hdrBlank.Width = 32;
            // 
            // hdrChannel
            // 
            hdrChannel.Text = "Channel";
            hdrChannel.TextAlign = HorizontalAlignment.Center;
            hdrChannel.Width = 62;
            // 
            // hdrLabel
            // 
            hdrLabel.Text = "Label";
            hdrLabel.TextAlign = HorizontalAlignment.Center;
            hdrLabel.Width = 120;
            // 
            // pnlLabelMode
            // 
            pnlLabelMode.BackColor = Color.WhiteSmoke;
            pnlLabelMode.BorderStyle = BorderStyle.Fixed3D;
            pnlLabelMode.CausesValidation = false;
            pnlLabelMode.Controls.Add(btnNone);
            pnlLabelMode.Controls.Add(btnAlpha);
            pnlLabelMode.Controls.Add(btnNumber);
            pnlLabelMode.Controls.Add(btnBoth);
            pnlLabelMode.Controls.Add(label17);
            pnlLabelMode.Location = new Point(414, 12);
            pnlLabelMode.Name = "pnlLabelMode";
            pnlLabelMode.Size = new Size(120, 162);
            pnlLabelMode.TabIndex = 0;
            // 
            // btnNone
            // 
            btnNone.CausesValidation = false;
            btnNone.FlatAppearance.BorderSize = 0;
            btnNone.FlatStyle = FlatStyle.Flat;
            btnNone.ForeColor = Color.Transparent;
            btnNone.ImageIndex = 19;
            btnNone.ImageList = ImageListLargeA;
            btnNone.Location = new Point(16, 125);
            btnNone.Name = "btnNone";
            btnNone.Size = new Size(80, 32);
            btnNone.TabIndex = 20;
            btnNone.Tag = "75";
            btnNone.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnNone.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // btnAlpha
            // 
            btnAlpha.CausesValidation = false;
            btnAlpha.FlatAppearance.BorderSize = 0;
            btnAlpha.FlatStyle = FlatStyle.Flat;
            btnAlpha.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAlpha.ForeColor = Color.Transparent;
            btnAlpha.ImageIndex = 0;
            btnAlpha.ImageList = ImageListLargeA;
            btnAlpha.Location = new Point(16, 23);
            btnAlpha.Name = "btnAlpha";
            btnAlpha.Size = new Size(80, 32);
            btnAlpha.TabIndex = 17;
            btnAlpha.Tag = "72";
            btnAlpha.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnAlpha.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // btnNumber
            // 
            btnNumber.CausesValidation = false;
            btnNumber.FlatAppearance.BorderSize = 0;
            btnNumber.FlatStyle = FlatStyle.Flat;
            btnNumber.ForeColor = Color.Transparent;
            btnNumber.ImageIndex = 20;
            btnNumber.ImageList = ImageListLargeA;
            btnNumber.Location = new Point(16, 57);
            btnNumber.Name = "btnNumber";
            btnNumber.Size = new Size(80, 32);
            btnNumber.TabIndex = 18;
            btnNumber.Tag = "73";
            btnNumber.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnNumber.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // btnBoth
            // 
            btnBoth.CausesValidation = false;
            btnBoth.FlatAppearance.BorderSize = 0;
            btnBoth.FlatStyle = FlatStyle.Flat;
            btnBoth.ForeColor = Color.Transparent;
            btnBoth.ImageIndex = 2;
            btnBoth.ImageList = ImageListLargeA;
            btnBoth.Location = new Point(16, 91);
            btnBoth.Name = "btnBoth";
            btnBoth.Size = new Size(80, 32);
            btnBoth.TabIndex = 19;
            btnBoth.Tag = "74";
            btnBoth.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnBoth.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // label17
            // 
            label17.CausesValidation = false;
            label17.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label17.ForeColor = Color.MidnightBlue;
            label17.Location = new Point(12, 4);
            label17.Name = "label17";
            label17.Size = new Size(92, 16);
            label17.TabIndex = 0;
            label17.Text = "Labels";
            label17.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlAudioMode
            // 
            pnlAudioMode.BackColor = Color.WhiteSmoke;
            pnlAudioMode.BorderStyle = BorderStyle.Fixed3D;
            pnlAudioMode.CausesValidation = false;
            pnlAudioMode.Controls.Add(btnMonoSAP);
            pnlAudioMode.Controls.Add(btnStereo);
            pnlAudioMode.Controls.Add(btnMono);
            pnlAudioMode.Controls.Add(btnSAP);
            pnlAudioMode.Controls.Add(label14);
            pnlAudioMode.Location = new Point(278, 12);
            pnlAudioMode.Name = "pnlAudioMode";
            pnlAudioMode.Size = new Size(120, 162);
            pnlAudioMode.TabIndex = 0;
            // 
            // btnMonoSAP
            // 
            btnMonoSAP.CausesValidation = false;
            btnMonoSAP.FlatAppearance.BorderSize = 0;
            btnMonoSAP.FlatStyle = FlatStyle.Flat;
            btnMonoSAP.ForeColor = Color.Transparent;
            btnMonoSAP.ImageIndex = 17;
            btnMonoSAP.ImageList = ImageListLargeA;
            btnMonoSAP.Location = new Point(16, 125);
            btnMonoSAP.Name = "btnMonoSAP";
            btnMonoSAP.Size = new Size(80, 32);
            btnMonoSAP.TabIndex = 16;
            btnMonoSAP.Tag = "63";
            btnMonoSAP.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnMonoSAP.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // btnStereo
            // 
            btnStereo.CausesValidation = false;
            btnStereo.FlatAppearance.BorderSize = 0;
            btnStereo.FlatStyle = FlatStyle.Flat;
            btnStereo.ForeColor = Color.Transparent;
            btnStereo.ImageIndex = 27;
            btnStereo.ImageList = ImageListLargeA;
            btnStereo.Location = new Point(16, 23);
            btnStereo.Name = "btnStereo";
            btnStereo.Size = new Size(80, 32);
            btnStereo.TabIndex = 13;
            btnStereo.Tag = "60";
            btnStereo.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnStereo.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // btnMono
            // 
            btnMono.CausesValidation = false;
            btnMono.FlatAppearance.BorderSize = 0;
            btnMono.FlatStyle = FlatStyle.Flat;
            btnMono.ForeColor = Color.Transparent;
            btnMono.ImageIndex = 16;
            btnMono.ImageList = ImageListLargeA;
            btnMono.Location = new Point(16, 57);
            btnMono.Name = "btnMono";
            btnMono.Size = new Size(80, 32);
            btnMono.TabIndex = 14;
            btnMono.Tag = "61";
            btnMono.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnMono.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // btnSAP
            // 
            btnSAP.CausesValidation = false;
            btnSAP.FlatAppearance.BorderSize = 0;
            btnSAP.FlatStyle = FlatStyle.Flat;
            btnSAP.ForeColor = Color.Transparent;
            btnSAP.ImageIndex = 25;
            btnSAP.ImageList = ImageListLargeA;
            btnSAP.Location = new Point(16, 91);
            btnSAP.Name = "btnSAP";
            btnSAP.Size = new Size(80, 32);
            btnSAP.TabIndex = 15;
            btnSAP.Tag = "62";
            btnSAP.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnSAP.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // label14
            // 
            label14.CausesValidation = false;
            label14.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label14.ForeColor = Color.MidnightBlue;
            label14.Location = new Point(12, 4);
            label14.Name = "label14";
            label14.Size = new Size(92, 16);
            label14.TabIndex = 0;
            label14.Text = "Audio Mode";
            label14.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlTreble
            // 
            pnlTreble.BackColor = Color.WhiteSmoke;
            pnlTreble.BorderStyle = BorderStyle.Fixed3D;
            pnlTreble.CausesValidation = false;
            pnlTreble.Controls.Add(label12);
            pnlTreble.Controls.Add(btnTrebleDown);
            pnlTreble.Controls.Add(btnTrebleMute);
            pnlTreble.Controls.Add(tbarTreble);
            pnlTreble.Controls.Add(btnTrebleUp);
            pnlTreble.Location = new Point(33, 187);
            pnlTreble.Name = "pnlTreble";
            pnlTreble.Size = new Size(104, 144);
            pnlTreble.TabIndex = 0;
            // 
            // label12
            // 
            label12.CausesValidation = false;
            label12.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label12.ForeColor = Color.MidnightBlue;
            label12.Location = new Point(5, 120);
            label12.Name = "label12";
            label12.Size = new Size(92, 16);
            label12.TabIndex = 0;
            label12.Text = "Treble";
            label12.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnTrebleDown
            // 
            btnTrebleDown.CausesValidation = false;
            btnTrebleDown.FlatAppearance.BorderSize = 0;
            btnTrebleDown.FlatStyle = FlatStyle.Flat;
            btnTrebleDown.ForeColor = Color.Transparent;
            btnTrebleDown.ImageIndex = 21;
            btnTrebleDown.ImageList = ImageListSmallA;
            btnTrebleDown.Location = new Point(58, 76);
            btnTrebleDown.Name = "btnTrebleDown";
            btnTrebleDown.Size = new Size(32, 32);
            btnTrebleDown.TabIndex = 8;
            btnTrebleDown.Tag = "57";
            btnTrebleDown.MouseDown += new MouseEventHandler(btnAudio_MouseDown);
            btnTrebleDown.MouseUp += new MouseEventHandler(btnAudio_MouseUp);
            // 
            // btnTrebleMute
            // 
            btnTrebleMute.CausesValidation = false;
            btnTrebleMute.FlatAppearance.BorderSize = 0;
            btnTrebleMute.FlatStyle = FlatStyle.Flat;
            btnTrebleMute.ForeColor = Color.Transparent;
            btnTrebleMute.ImageIndex = 22;
            btnTrebleMute.ImageList = ImageListSmallA;
            btnTrebleMute.Location = new Point(58, 43);
            btnTrebleMute.Name = "btnTrebleMute";
            btnTrebleMute.Size = new Size(32, 32);
            btnTrebleMute.TabIndex = 7;
            btnTrebleMute.Tag = "58";
            btnTrebleMute.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnTrebleMute.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // tbarTreble
            // 
            tbarTreble.CausesValidation = false;
            tbarTreble.LargeChange = 1;
            tbarTreble.Location = new Point(13, 6);
            tbarTreble.Maximum = 8;
            tbarTreble.Name = "tbarTreble";
            tbarTreble.Orientation = Orientation.Vertical;
            tbarTreble.Size = new Size(45, 105);
            tbarTreble.TabIndex = 5;
            tbarTreble.Tag = "52";
            tbarTreble.Value = 1;
            tbarTreble.MouseUp += new MouseEventHandler(tbarTreble_MouseUp);
            // 
            // btnTrebleUp
            // 
            btnTrebleUp.CausesValidation = false;
            btnTrebleUp.FlatAppearance.BorderSize = 0;
            btnTrebleUp.FlatStyle = FlatStyle.Flat;
            btnTrebleUp.ForeColor = Color.Transparent;
            btnTrebleUp.ImageIndex = 20;
            btnTrebleUp.ImageList = ImageListSmallA;
            btnTrebleUp.Location = new Point(58, 10);
            btnTrebleUp.Name = "btnTrebleUp";
            btnTrebleUp.Size = new Size(32, 32);
            btnTrebleUp.TabIndex = 6;
            btnTrebleUp.Tag = "56";
            btnTrebleUp.MouseDown += new MouseEventHandler(btnAudio_MouseDown);
            btnTrebleUp.MouseUp += new MouseEventHandler(btnAudio_MouseUp);
            // 
            // tabPage2
            // 
            tabPage2.BackColor = Color.White;
            tabPage2.BorderStyle = BorderStyle.Fixed3D;
            tabPage2.CausesValidation = false;
            tabPage2.Controls.Add(panel7);
            tabPage2.Controls.Add(label40);
            tabPage2.Controls.Add(pnlOnScreen);
            tabPage2.Controls.Add(label39);
            tabPage2.Location = new Point(4, 30);
            tabPage2.Name = "tabPage2";
            tabPage2.Size = new Size(572, 346);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Text";
            // 
            // panel7
            // 
            panel7.BackColor = Color.WhiteSmoke;
            panel7.BorderStyle = BorderStyle.Fixed3D;
            panel7.CausesValidation = false;
            panel7.Controls.Add(btnCCMute);
            panel7.Controls.Add(btnText2);
            panel7.Controls.Add(btnCCOn);
            panel7.Controls.Add(btnCCOff);
            panel7.Controls.Add(btnCaption1);
            panel7.Controls.Add(btnCaption2);
            panel7.Controls.Add(btnText1);
            panel7.Controls.Add(label7);
            panel7.Location = new Point(424, 12);
            panel7.Name = "panel7";
            panel7.Size = new Size(104, 318);
            panel7.TabIndex = 0;
            // 
            // btnCCMute
            // 
            btnCCMute.CausesValidation = false;
            btnCCMute.FlatAppearance.BorderSize = 0;
            btnCCMute.FlatStyle = FlatStyle.Flat;
            btnCCMute.ForeColor = Color.Transparent;
            btnCCMute.ImageIndex = 6;
            btnCCMute.ImageList = ImageListLargeA;
            btnCCMute.Location = new Point(11, 263);
            btnCCMute.Name = "btnCCMute";
            btnCCMute.Size = new Size(80, 32);
            btnCCMute.TabIndex = 15;
            btnCCMute.Tag = "82";
            btnCCMute.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnCCMute.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // btnText2
            // 
            btnText2.CausesValidation = false;
            btnText2.FlatAppearance.BorderSize = 0;
            btnText2.FlatStyle = FlatStyle.Flat;
            btnText2.ForeColor = Color.Transparent;
            btnText2.ImageIndex = 31;
            btnText2.ImageList = ImageListLargeA;
            btnText2.Location = new Point(11, 143);
            btnText2.Name = "btnText2";
            btnText2.Size = new Size(80, 32);
            btnText2.TabIndex = 12;
            btnText2.Tag = "79";
            btnText2.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnText2.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // btnCCOn
            // 
            btnCCOn.CausesValidation = false;
            btnCCOn.FlatAppearance.BorderSize = 0;
            btnCCOn.FlatStyle = FlatStyle.Flat;
            btnCCOn.ForeColor = Color.WhiteSmoke;
            btnCCOn.ImageIndex = 8;
            btnCCOn.ImageList = ImageListLargeA;
            btnCCOn.Location = new Point(11, 197);
            btnCCOn.Name = "btnCCOn";
            btnCCOn.Size = new Size(80, 32);
            btnCCOn.TabIndex = 13;
            btnCCOn.Tag = "80";
            btnCCOn.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnCCOn.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // btnCCOff
            // 
            btnCCOff.CausesValidation = false;
            btnCCOff.FlatAppearance.BorderSize = 0;
            btnCCOff.FlatStyle = FlatStyle.Flat;
            btnCCOff.ForeColor = Color.Transparent;
            btnCCOff.ImageIndex = 7;
            btnCCOff.ImageList = ImageListLargeA;
            btnCCOff.Location = new Point(11, 230);
            btnCCOff.Name = "btnCCOff";
            btnCCOff.Size = new Size(80, 32);
            btnCCOff.TabIndex = 14;
            btnCCOff.Tag = "81";
            btnCCOff.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnCCOff.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // btnCaption1
            // 
            btnCaption1.CausesValidation = false;
            btnCaption1.FlatAppearance.BorderSize = 0;
            btnCaption1.FlatStyle = FlatStyle.Flat;
            btnCaption1.ForeColor = Color.Transparent;
            btnCaption1.ImageIndex = 3;
            btnCaption1.ImageList = ImageListLargeA;
            btnCaption1.Location = new Point(11, 41);
            btnCaption1.Name = "btnCaption1";
            btnCaption1.Size = new Size(80, 32);
            btnCaption1.TabIndex = 9;
            btnCaption1.Tag = "76";
            btnCaption1.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnCaption1.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // btnCaption2
            // 
            btnCaption2.CausesValidation = false;
            btnCaption2.FlatAppearance.BorderSize = 0;
            btnCaption2.FlatStyle = FlatStyle.Flat;
            btnCaption2.ForeColor = Color.Transparent;
            btnCaption2.ImageIndex = 4;
            btnCaption2.ImageList = ImageListLargeA;
            btnCaption2.Location = new Point(11, 75);
            btnCaption2.Name = "btnCaption2";
            btnCaption2.Size = new Size(80, 32);
            btnCaption2.TabIndex = 10;
            btnCaption2.Tag = "77";
            btnCaption2.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnCaption2.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // btnText1
            // 
            btnText1.CausesValidation = false;
            btnText1.FlatAppearance.BorderSize = 0;
            btnText1.FlatStyle = FlatStyle.Flat;
            btnText1.ForeColor = Color.Transparent;
            btnText1.ImageIndex = 30;
            btnText1.ImageList = ImageListLargeA;
            btnText1.Location = new Point(11, 109);
            btnText1.Name = "btnText1";
            btnText1.Size = new Size(80, 32);
            btnText1.TabIndex = 11;
            btnText1.Tag = "78";
            btnText1.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnText1.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // label7
            // 
            label7.CausesValidation = false;
            label7.Font = new Font("Tahoma", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label7.ForeColor = Color.MidnightBlue;
            label7.Location = new Point(3, 7);
            label7.Name = "label7";
            label7.Size = new Size(92, 20);
            label7.TabIndex = 0;
            label7.Text = "Caption";
            label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlOnScreen
            // 
            pnlOnScreen.BackColor = Color.WhiteSmoke;
            pnlOnScreen.BorderStyle = BorderStyle.Fixed3D;
            pnlOnScreen.CausesValidation = false;
            pnlOnScreen.Controls.Add(lblEnter);
            pnlOnScreen.Controls.Add(btnClear);
            pnlOnScreen.Controls.Add(btnShowID);
            pnlOnScreen.Controls.Add(lblOnScreenDisplay);
            pnlOnScreen.Controls.Add(btnText);
            pnlOnScreen.Controls.Add(btnCommand);
            pnlOnScreen.Controls.Add(txtMessage);
            pnlOnScreen.Controls.Add(gbTimeout);
            pnlOnScreen.ForeColor = Color.RoyalBlue;
            pnlOnScreen.Location = new Point(38, 12);
            pnlOnScreen.Name = "pnlOnScreen";
            pnlOnScreen.Size = new Size(363, 318);
            pnlOnScreen.TabIndex = 0;
            // 
            // lblEnter
            // 
            lblEnter.CausesValidation = false;
            lblEnter.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblEnter.ForeColor = Color.Black;
            lblEnter.Location = new Point(37, 231);
            lblEnter.Name = "lblEnter";
            lblEnter.Size = new Size(203, 33);
            lblEnter.TabIndex = 0;
            lblEnter.Text = "Hit <Enter> at the end of each line.  Commands must begin with '>' + unit#";
            // 
            // btnClear
            // 
            btnClear.CausesValidation = false;
            btnClear.FlatAppearance.BorderSize = 0;
            btnClear.FlatStyle = FlatStyle.Flat;
            btnClear.ForeColor = Color.Transparent;
            btnClear.ImageIndex = 9;
            btnClear.ImageList = ImageListLargeA;
            btnClear.Location = new Point(264, 166);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(80, 32);
            btnClear.TabIndex = 5;
            btnClear.Tag = "106";
            btnClear.Click += new EventHandler(btnClear_Click);
            btnClear.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            // 
            // btnShowID
            // 
            btnShowID.CausesValidation = false;
            btnShowID.FlatAppearance.BorderSize = 0;
            btnShowID.FlatStyle = FlatStyle.Flat;
            btnShowID.ForeColor = Color.WhiteSmoke;
            btnShowID.ImageIndex = 26;
            btnShowID.ImageList = ImageListLargeA;
            btnShowID.Location = new Point(264, 131);
            btnShowID.Name = "btnShowID";
            btnShowID.Size = new Size(80, 32);
            btnShowID.TabIndex = 4;
            btnShowID.Tag = "103";
            btnShowID.Click += new EventHandler(btnShowID_Click);
            btnShowID.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            // 
            // lblOnScreenDisplay
            // 
            lblOnScreenDisplay.CausesValidation = false;
            lblOnScreenDisplay.Font = new Font("Tahoma", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblOnScreenDisplay.ForeColor = Color.MidnightBlue;
            lblOnScreenDisplay.Location = new Point(55, 3);
            lblOnScreenDisplay.Name = "lblOnScreenDisplay";
            lblOnScreenDisplay.Size = new Size(160, 25);
            lblOnScreenDisplay.TabIndex = 0;
            lblOnScreenDisplay.Text = "On-Screen Display";
            lblOnScreenDisplay.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnText
            // 
            btnText.CausesValidation = false;
            btnText.FlatAppearance.BorderSize = 0;
            btnText.FlatStyle = FlatStyle.Flat;
            btnText.ForeColor = Color.Transparent;
            btnText.ImageIndex = 65;
            btnText.ImageList = ImageListLargeA;
            btnText.Location = new Point(264, 61);
            btnText.Name = "btnText";
            btnText.Size = new Size(80, 32);
            btnText.TabIndex = 2;
            btnText.Tag = "104";
            btnText.Click += new EventHandler(btnText_Click);
            btnText.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            // 
            // btnCommand
            // 
            btnCommand.CausesValidation = false;
            btnCommand.FlatAppearance.BorderSize = 0;
            btnCommand.FlatStyle = FlatStyle.Flat;
            btnCommand.ForeColor = Color.Transparent;
            btnCommand.ImageIndex = 66;
            btnCommand.ImageList = ImageListLargeA;
            btnCommand.Location = new Point(264, 96);
            btnCommand.Name = "btnCommand";
            btnCommand.Size = new Size(80, 32);
            btnCommand.TabIndex = 3;
            btnCommand.Tag = "105";
            btnCommand.Click += new EventHandler(btnCommand_Click);
            btnCommand.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            // 
            // txtMessage
            // 
            txtMessage.AllowDrop = true;
            txtMessage.BackColor = Color.CornflowerBlue;
            txtMessage.BorderStyle = BorderStyle.FixedSingle;
            txtMessage.CausesValidation = false;
            txtMessage.Font = new Font("Courier New", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtMessage.ForeColor = Color.White;
            txtMessage.Location = new Point(15, 31);
            txtMessage.MaxLength = 442;
            txtMessage.Multiline = true;
            txtMessage.Name = "txtMessage";
            txtMessage.Size = new Size(240, 194);
            txtMessage.TabIndex = 1;
            txtMessage.WordWrap = false;
            // 
            // gbTimeout
            // 
            gbTimeout.CausesValidation = false;
            gbTimeout.Controls.Add(txtTimeout);
            gbTimeout.Controls.Add(btnTimeoutDown);
            gbTimeout.Controls.Add(btnTimeoutUp);
            gbTimeout.Controls.Add(label9);
            gbTimeout.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            gbTimeout.ForeColor = Color.MidnightBlue;
            gbTimeout.Location = new Point(13, 260);
            gbTimeout.Name = "gbTimeout";
            gbTimeout.Size = new Size(246, 51);
            gbTimeout.TabIndex = 0;
            gbTimeout.TabStop = false;
            // 
            // txtTimeout
            // 
            txtTimeout.CausesValidation = false;
            txtTimeout.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtTimeout.ForeColor = Color.MidnightBlue;
            txtTimeout.Location = new Point(81, 19);
            txtTimeout.Name = "txtTimeout";
            txtTimeout.Size = new Size(76, 24);
            txtTimeout.TabIndex = 6;
            txtTimeout.Tag = "116";
            txtTimeout.Text = "15";
            txtTimeout.TextAlign = HorizontalAlignment.Center;
            // 
            // btnTimeoutDown
            // 
            btnTimeoutDown.CausesValidation = false;
            btnTimeoutDown.FlatAppearance.BorderSize = 0;
            btnTimeoutDown.FlatStyle = FlatStyle.Flat;
            btnTimeoutDown.ForeColor = Color.Transparent;
            btnTimeoutDown.ImageIndex = 16;
            btnTimeoutDown.ImageList = ImageListSmallA;
            btnTimeoutDown.Location = new Point(206, 12);
            btnTimeoutDown.Name = "btnTimeoutDown";
            btnTimeoutDown.Size = new Size(32, 32);
            btnTimeoutDown.TabIndex = 8;
            btnTimeoutDown.Tag = "108";
            btnTimeoutDown.Click += new EventHandler(btnTimeoutDown_Click);
            btnTimeoutDown.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            // 
            // btnTimeoutUp
            // 
            btnTimeoutUp.CausesValidation = false;
            btnTimeoutUp.FlatAppearance.BorderSize = 0;
            btnTimeoutUp.FlatStyle = FlatStyle.Flat;
            btnTimeoutUp.ForeColor = Color.Transparent;
            btnTimeoutUp.ImageIndex = 15;
            btnTimeoutUp.ImageList = ImageListSmallA;
            btnTimeoutUp.Location = new Point(170, 12);
            btnTimeoutUp.Name = "btnTimeoutUp";
            btnTimeoutUp.Size = new Size(32, 32);
            btnTimeoutUp.TabIndex = 7;
            btnTimeoutUp.Tag = "107";
            btnTimeoutUp.Click += new EventHandler(btnTimeoutUp_Click);
            btnTimeoutUp.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            // 
            // label9
            // 
            label9.CausesValidation = false;
            label9.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label9.ForeColor = Color.MidnightBlue;
            label9.Location = new Point(2, 20);
            label9.Name = "label9";
            label9.Size = new Size(78, 20);
            label9.TabIndex = 0;
            label9.Text = "Timeout";
            label9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabPage4
            // 
            tabPage4.BackColor = Color.White;
            tabPage4.BorderStyle = BorderStyle.FixedSingle;
            tabPage4.CausesValidation = false;
            tabPage4.Controls.Add(btnRefresh);
            tabPage4.Controls.Add(radbtnIP);
            tabPage4.Controls.Add(radbtnRS232);
            tabPage4.Controls.Add(gbTcpIp);
            tabPage4.Controls.Add(gbBaudRate);
            tabPage4.Controls.Add(gbComPort);
            tabPage4.Controls.Add(label24);
            tabPage4.Controls.Add(label41);
            tabPage4.Controls.Add(label21);
            tabPage4.Controls.Add(label42);
            tabPage4.Location = new Point(4, 30);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new Size(572, 346);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "Com";
            // 
            // btnRefresh
            // 
            btnRefresh.BackColor = Color.WhiteSmoke;
            btnRefresh.CausesValidation = false;
            btnRefresh.FlatAppearance.BorderSize = 0;
            btnRefresh.FlatStyle = FlatStyle.Flat;
            btnRefresh.ForeColor = Color.Transparent;
            btnRefresh.ImageIndex = 60;
            btnRefresh.ImageList = ImageListLargeA;
            btnRefresh.Location = new Point(168, 254);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(80, 32);
            btnRefresh.TabIndex = 13;
            btnRefresh.Tag = "109";
            btnRefresh.UseVisualStyleBackColor = false;
            btnRefresh.Click += new EventHandler(btnRefresh_Click);
            btnRefresh.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            // 
            // radbtnIP
            // 
            radbtnIP.AutoSize = true;
            radbtnIP.BackColor = Color.WhiteSmoke;
            radbtnIP.CausesValidation = false;
            radbtnIP.Checked = true;
            radbtnIP.Font = new Font("Tahoma", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            radbtnIP.ForeColor = Color.MidnightBlue;
            radbtnIP.Location = new Point(367, 74);
            radbtnIP.Name = "radbtnIP";
            radbtnIP.Size = new Size(113, 22);
            radbtnIP.TabIndex = 14;
            radbtnIP.TabStop = true;
            radbtnIP.Text = "Use TCP/IP";
            radbtnIP.UseVisualStyleBackColor = false;
            radbtnIP.CheckedChanged += new EventHandler(radbtnIP_CheckedChanged);
            // 
            // radbtnRS232
            // 
            radbtnRS232.AutoSize = true;
            radbtnRS232.BackColor = Color.WhiteSmoke;
            radbtnRS232.CausesValidation = false;
            radbtnRS232.Font = new Font("Tahoma", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            radbtnRS232.ForeColor = Color.MidnightBlue;
            radbtnRS232.Location = new Point(91, 44);
            radbtnRS232.Name = "radbtnRS232";
            radbtnRS232.Size = new Size(115, 22);
            radbtnRS232.TabIndex = 1;
            radbtnRS232.Text = "Use RS-232";
            radbtnRS232.UseVisualStyleBackColor = false;
            radbtnRS232.CheckedChanged += new EventHandler(radbtnRS232_CheckedChanged);
            // 
            // gbTcpIp
            // 
            gbTcpIp.BackColor = Color.WhiteSmoke;
            gbTcpIp.CausesValidation = false;
            gbTcpIp.Controls.Add(label20);
            gbTcpIp.Controls.Add(txtIpPort);
            gbTcpIp.Controls.Add(label19);
            gbTcpIp.Controls.Add(label13);
            gbTcpIp.Controls.Add(ipAddressControl);
            gbTcpIp.Controls.Add(btnUpdateIP);
            gbTcpIp.Location = new Point(324, 94);
            gbTcpIp.Name = "gbTcpIp";
            gbTcpIp.Size = new Size(200, 172);
            gbTcpIp.TabIndex = 2;
            gbTcpIp.TabStop = false;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.CausesValidation = false;
            label20.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label20.ForeColor = Color.MidnightBlue;
            label20.Location = new Point(127, 97);
            label20.Name = "label20";
            label20.Size = new Size(54, 13);
            label20.TabIndex = 17;
            label20.Text = "e.g. 4001";
            // 
            // txtIpPort
            // 
            txtIpPort.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtIpPort.ForeColor = Color.MidnightBlue;
            txtIpPort.Location = new Point(69, 92);
            txtIpPort.Name = "txtIpPort";
            txtIpPort.Size = new Size(54, 24);
            txtIpPort.TabIndex = 16;
            txtIpPort.TextAlign = HorizontalAlignment.Center;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.CausesValidation = false;
            label19.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label19.ForeColor = Color.MidnightBlue;
            label19.Location = new Point(77, 72);
            label19.Name = "label19";
            label19.Size = new Size(38, 17);
            label19.TabIndex = 15;
            label19.Text = "Port";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.CausesValidation = false;
            label13.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label13.ForeColor = Color.MidnightBlue;
            label13.Location = new Point(56, 18);
            label13.Name = "label13";
            label13.Size = new Size(84, 17);
            label13.TabIndex = 14;
            label13.Text = "IP Address";
            // 
            // ipAddressControl
            // 
            ipAddressControl.AllowInternalTab = false;
            ipAddressControl.AutoHeight = true;
            ((Control)ipAddressControl).BackColor = SystemColors.Window;
            ipAddressControl.BorderStyle = BorderStyle.Fixed3D;
            ((Control)ipAddressControl).Cursor = Cursors.IBeam;
            ((Control)ipAddressControl).Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ((Control)ipAddressControl).ForeColor = Color.MidnightBlue;
            ((Control)ipAddressControl).Location = new Point(27, 40);
            ((Control)ipAddressControl).MinimumSize = new Size(126, 24);
            ((Control)ipAddressControl).Name = "ipAddressControl";
            ipAddressControl.ReadOnly = false;
            ((Control)ipAddressControl).Size = new Size(141, 24);
            ((Control)ipAddressControl).TabIndex = 15;
            ((Control)ipAddressControl).Text = "...";
            // 
            // btnUpdateIP
            // 
            btnUpdateIP.CausesValidation = false;
            btnUpdateIP.FlatAppearance.BorderSize = 0;
            btnUpdateIP.FlatStyle = FlatStyle.Flat;
            btnUpdateIP.ForeColor = Color.Transparent;
            btnUpdateIP.ImageIndex = 63;
            btnUpdateIP.ImageList = ImageListLargeA;
            btnUpdateIP.Location = new Point(57, 127);
            btnUpdateIP.Name = "btnUpdateIP";
            btnUpdateIP.Size = new Size(80, 32);
            btnUpdateIP.TabIndex = 17;
            btnUpdateIP.Tag = "109";
            btnUpdateIP.Click += new EventHandler(btnUpdateIP_Click);
            btnUpdateIP.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            // 
            // gbBaudRate
            // 
            gbBaudRate.BackColor = Color.WhiteSmoke;
            gbBaudRate.CausesValidation = false;
            gbBaudRate.Controls.Add(label26);
            gbBaudRate.Controls.Add(radbtnBaud19200);
            gbBaudRate.Controls.Add(radbtnBaud2400);
            gbBaudRate.Controls.Add(radbtnBaud9600);
            gbBaudRate.Location = new Point(156, 94);
            gbBaudRate.Name = "gbBaudRate";
            gbBaudRate.Size = new Size(104, 138);
            gbBaudRate.TabIndex = 15;
            gbBaudRate.TabStop = false;
            // 
            // label26
            // 
            label26.CausesValidation = false;
            label26.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label26.ForeColor = Color.MidnightBlue;
            label26.Location = new Point(10, 18);
            label26.Name = "label26";
            label26.Size = new Size(87, 25);
            label26.TabIndex = 0;
            label26.Text = "Baud Rate";
            label26.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // radbtnBaud19200
            // 
            radbtnBaud19200.AutoSize = true;
            radbtnBaud19200.CausesValidation = false;
            radbtnBaud19200.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            radbtnBaud19200.ForeColor = Color.MidnightBlue;
            radbtnBaud19200.Location = new Point(20, 98);
            radbtnBaud19200.Name = "radbtnBaud19200";
            radbtnBaud19200.Size = new Size(66, 20);
            radbtnBaud19200.TabIndex = 12;
            radbtnBaud19200.Text = "19200";
            radbtnBaud19200.UseVisualStyleBackColor = true;
            radbtnBaud19200.CheckedChanged += new EventHandler(radbtnBaud_CheckedChanged);
            // 
            // radbtnBaud2400
            // 
            radbtnBaud2400.AutoSize = true;
            radbtnBaud2400.CausesValidation = false;
            radbtnBaud2400.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            radbtnBaud2400.ForeColor = Color.MidnightBlue;
            radbtnBaud2400.Location = new Point(20, 50);
            radbtnBaud2400.Name = "radbtnBaud2400";
            radbtnBaud2400.Size = new Size(58, 20);
            radbtnBaud2400.TabIndex = 10;
            radbtnBaud2400.Tag = "";
            radbtnBaud2400.Text = "2400";
            radbtnBaud2400.UseVisualStyleBackColor = true;
            radbtnBaud2400.CheckedChanged += new EventHandler(radbtnBaud_CheckedChanged);
            // 
            // radbtnBaud9600
            // 
            radbtnBaud9600.AutoSize = true;
            radbtnBaud9600.CausesValidation = false;
            radbtnBaud9600.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            radbtnBaud9600.ForeColor = Color.MidnightBlue;
            radbtnBaud9600.Location = new Point(20, 74);
            radbtnBaud9600.Name = "radbtnBaud9600";
            radbtnBaud9600.Size = new Size(58, 20);
            radbtnBaud9600.TabIndex = 11;
            radbtnBaud9600.Text = "9600";
            radbtnBaud9600.UseVisualStyleBackColor = true;
            radbtnBaud9600.CheckedChanged += new EventHandler(radbtnBaud_CheckedChanged);
            // 
            // gbComPort
            // 
            gbComPort.BackColor = Color.WhiteSmoke;
            gbComPort.CausesValidation = false;
            gbComPort.Controls.Add(radbtnCom1);
            gbComPort.Controls.Add(radbtnCom2);
            gbComPort.Controls.Add(radbtnCom3);
            gbComPort.Controls.Add(radbtnCom4);
            gbComPort.Controls.Add(radbtnCom5);
            gbComPort.Controls.Add(radbtnCom6);
            gbComPort.Controls.Add(radbtnCom7);
            gbComPort.Controls.Add(radbtnCom8);
            gbComPort.Controls.Add(label25);
            gbComPort.Location = new Point(40, 62);
            gbComPort.Name = "gbComPort";
            gbComPort.Size = new Size(104, 238);
            gbComPort.TabIndex = 13;
            gbComPort.TabStop = false;
            // 
            // radbtnCom1
            // 
            radbtnCom1.AutoSize = true;
            radbtnCom1.CausesValidation = false;
            radbtnCom1.Enabled = false;
            radbtnCom1.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            radbtnCom1.ForeColor = Color.MidnightBlue;
            radbtnCom1.Location = new Point(21, 43);
            radbtnCom1.Name = "radbtnCom1";
            radbtnCom1.Size = new Size(62, 20);
            radbtnCom1.TabIndex = 2;
            radbtnCom1.TabStop = true;
            radbtnCom1.Tag = "1";
            radbtnCom1.Text = "COM1";
            radbtnCom1.UseVisualStyleBackColor = true;
            radbtnCom1.CheckedChanged += new EventHandler(radbtnCom_CheckedChanged);
            // 
            // radbtnCom2
            // 
            radbtnCom2.AutoSize = true;
            radbtnCom2.CausesValidation = false;
            radbtnCom2.Enabled = false;
            radbtnCom2.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            radbtnCom2.ForeColor = Color.MidnightBlue;
            radbtnCom2.Location = new Point(21, 67);
            radbtnCom2.Name = "radbtnCom2";
            radbtnCom2.Size = new Size(62, 20);
            radbtnCom2.TabIndex = 3;
            radbtnCom2.TabStop = true;
            radbtnCom2.Tag = "2";
            radbtnCom2.Text = "COM2";
            radbtnCom2.UseVisualStyleBackColor = true;
            radbtnCom2.CheckedChanged += new EventHandler(radbtnCom_CheckedChanged);
            // 
            // radbtnCom3
            // 
            radbtnCom3.AutoSize = true;
            radbtnCom3.CausesValidation = false;
            radbtnCom3.Enabled = false;
            radbtnCom3.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            radbtnCom3.ForeColor = Color.MidnightBlue;
            radbtnCom3.Location = new Point(21, 91);
            radbtnCom3.Name = "radbtnCom3";
            radbtnCom3.Size = new Size(62, 20);
            radbtnCom3.TabIndex = 4;
            radbtnCom3.TabStop = true;
            radbtnCom3.Tag = "3";
            radbtnCom3.Text = "COM3";
            radbtnCom3.UseVisualStyleBackColor = true;
            radbtnCom3.CheckedChanged += new EventHandler(radbtnCom_CheckedChanged);
            // 
            // radbtnCom4
            // 
            radbtnCom4.AutoSize = true;
            radbtnCom4.CausesValidation = false;
            radbtnCom4.Enabled = false;
            radbtnCom4.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            radbtnCom4.ForeColor = Color.MidnightBlue;
            radbtnCom4.Location = new Point(21, 115);
            radbtnCom4.Name = "radbtnCom4";
            radbtnCom4.Size = new Size(62, 20);
            radbtnCom4.TabIndex = 5;
            radbtnCom4.TabStop = true;
            radbtnCom4.Tag = "4";
            radbtnCom4.Text = "COM4";
            radbtnCom4.UseVisualStyleBackColor = true;
            radbtnCom4.CheckedChanged += new EventHandler(radbtnCom_CheckedChanged);
            // 
            // radbtnCom5
            // 
            radbtnCom5.AutoSize = true;
            radbtnCom5.CausesValidation = false;
            radbtnCom5.Enabled = false;
            radbtnCom5.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            radbtnCom5.ForeColor = Color.MidnightBlue;
            radbtnCom5.Location = new Point(21, 139);
            radbtnCom5.Name = "radbtnCom5";
            radbtnCom5.Size = new Size(62, 20);
            radbtnCom5.TabIndex = 6;
            radbtnCom5.TabStop = true;
            radbtnCom5.Tag = "5";
            radbtnCom5.Text = "COM5";
            radbtnCom5.UseVisualStyleBackColor = true;
            radbtnCom5.CheckedChanged += new EventHandler(radbtnCom_CheckedChanged);
            // 
            // radbtnCom6
            // 
            radbtnCom6.AutoSize = true;
            radbtnCom6.CausesValidation = false;
            radbtnCom6.Enabled = false;
            radbtnCom6.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            radbtnCom6.ForeColor = Color.MidnightBlue;
            radbtnCom6.Location = new Point(21, 163);
            radbtnCom6.Name = "radbtnCom6";
            radbtnCom6.Size = new Size(62, 20);
            radbtnCom6.TabIndex = 7;
            radbtnCom6.TabStop = true;
            radbtnCom6.Tag = "6";
            radbtnCom6.Text = "COM6";
            radbtnCom6.UseVisualStyleBackColor = true;
            radbtnCom6.CheckedChanged += new EventHandler(radbtnCom_CheckedChanged);
            // 
            // radbtnCom7
            // 
            radbtnCom7.AutoSize = true;
            radbtnCom7.CausesValidation = false;
            radbtnCom7.Enabled = false;
            radbtnCom7.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            radbtnCom7.ForeColor = Color.MidnightBlue;
            radbtnCom7.Location = new Point(21, 187);
            radbtnCom7.Name = "radbtnCom7";
            radbtnCom7.Size = new Size(62, 20);
            radbtnCom7.TabIndex = 8;
            radbtnCom7.TabStop = true;
            radbtnCom7.Tag = "7";
            radbtnCom7.Text = "COM7";
            radbtnCom7.UseVisualStyleBackColor = true;
            radbtnCom7.CheckedChanged += new EventHandler(radbtnCom_CheckedChanged);
            // 
            // radbtnCom8
            // 
            radbtnCom8.AutoSize = true;
            radbtnCom8.CausesValidation = false;
            radbtnCom8.Enabled = false;
            radbtnCom8.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            radbtnCom8.ForeColor = Color.MidnightBlue;
            radbtnCom8.Location = new Point(21, 211);
            radbtnCom8.Name = "radbtnCom8";
            radbtnCom8.Size = new Size(62, 20);
            radbtnCom8.TabIndex = 9;
            radbtnCom8.TabStop = true;
            radbtnCom8.Tag = "8";
            radbtnCom8.Text = "COM8";
            radbtnCom8.UseVisualStyleBackColor = true;
            radbtnCom8.CheckedChanged += new EventHandler(radbtnCom_CheckedChanged);
            // 
            // label25
            // 
            label25.CausesValidation = false;
            label25.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label25.ForeColor = Color.MidnightBlue;
            label25.Location = new Point(9, 15);
            label25.Name = "label25";
            label25.Size = new Size(89, 25);
            label25.TabIndex = 0;
            label25.Text = "COM Port";
            label25.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            label24.BackColor = Color.WhiteSmoke;
            label24.BorderStyle = BorderStyle.Fixed3D;
            label24.CausesValidation = false;
            label24.Location = new Point(27, 35);
            label24.Name = "label24";
            label24.Size = new Size(246, 276);
            label24.TabIndex = 3;
            // 
            // label21
            // 
            label21.BackColor = Color.WhiteSmoke;
            label21.BorderStyle = BorderStyle.Fixed3D;
            label21.Location = new Point(301, 63);
            label21.Name = "label21";
            label21.Size = new Size(246, 220);
            label21.TabIndex = 16;
            // 
            // tabPage5
            // 
            tabPage5.BackColor = Color.White;
            tabPage5.BorderStyle = BorderStyle.Fixed3D;
            tabPage5.CausesValidation = false;
            tabPage5.Controls.Add(gbOverscan);
            tabPage5.Controls.Add(groupBox1);
            tabPage5.Controls.Add(btnReset2);
            tabPage5.Controls.Add(btnFav);
            tabPage5.Controls.Add(btnList);
            tabPage5.Controls.Add(btnGuide);
            tabPage5.Controls.Add(btnInfo);
            tabPage5.Controls.Add(btnRatio);
            tabPage5.Controls.Add(btnSignal);
            tabPage5.Controls.Add(btnAudio);
            tabPage5.Controls.Add(btnCC);
            tabPage5.Controls.Add(lblSpecialFunctions);
            tabPage5.Controls.Add(btnConfirmPIN);
            tabPage5.Controls.Add(btnEnterPIN);
            tabPage5.Controls.Add(txtConfirmPIN);
            tabPage5.Controls.Add(txtPIN);
            tabPage5.Controls.Add(lblConfirmPIN);
            tabPage5.Controls.Add(lblPIN);
            tabPage5.Controls.Add(picboxDivider);
            tabPage5.Controls.Add(lblPINHelp);
            tabPage5.Controls.Add(btnSelect);
            tabPage5.Controls.Add(btnExit);
            tabPage5.Controls.Add(btnMenu);
            tabPage5.Controls.Add(lblMenuOperation);
            tabPage5.Controls.Add(btnArrowLeft);
            tabPage5.Controls.Add(btnArrowRight);
            tabPage5.Controls.Add(btnArrowDown);
            tabPage5.Controls.Add(btnArrowUp);
            tabPage5.Controls.Add(btnUnlocked2);
            tabPage5.Controls.Add(label47);
            tabPage5.Controls.Add(label46);
            tabPage5.Controls.Add(label45);
            tabPage5.Controls.Add(label44);
            tabPage5.Controls.Add(label43);
            tabPage5.Controls.Add(label8);
            tabPage5.Controls.Add(label23);
            tabPage5.Location = new Point(4, 30);
            tabPage5.Name = "tabPage5";
            tabPage5.Size = new Size(572, 346);
            tabPage5.TabIndex = 4;
            tabPage5.Text = "Setup";
            // 
            // gbOverscan
            // 
            gbOverscan.BackColor = Color.WhiteSmoke;
            gbOverscan.Controls.Add(btnOverscan);
            gbOverscan.Controls.Add(ddlstOverscan);
            gbOverscan.Font = new Font("Tahoma", 8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            gbOverscan.Location = new Point(314, 197);
            gbOverscan.Name = "gbOverscan";
            gbOverscan.Size = new Size(219, 51);
            gbOverscan.TabIndex = 50;
            gbOverscan.TabStop = false;
            // 
            // btnOverscan
            // 
            btnOverscan.BackColor = Color.WhiteSmoke;
            btnOverscan.CausesValidation = false;
            btnOverscan.FlatAppearance.BorderSize = 0;
            btnOverscan.FlatStyle = FlatStyle.Flat;
            btnOverscan.ForeColor = Color.Transparent;
            btnOverscan.ImageIndex = 69;
            btnOverscan.ImageList = ImageListLargeA;
            btnOverscan.Location = new Point(27, 11);
            btnOverscan.Name = "btnOverscan";
            btnOverscan.Size = new Size(80, 32);
            btnOverscan.TabIndex = 23;
            btnOverscan.Tag = "136";
            btnOverscan.UseVisualStyleBackColor = false;
            btnOverscan.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnOverscan.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // ddlstOverscan
            // 
            ddlstOverscan.CausesValidation = false;
            ddlstOverscan.DropDownStyle = ComboBoxStyle.DropDownList;
            ddlstOverscan.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ddlstOverscan.ForeColor = Color.MidnightBlue;
            ddlstOverscan.Items.AddRange(new object[] {
                "0%",
                "1%",
                "2%",
                "3%",
                "4%",
                "5%",
                "6%",
                "7%",
                "8%",
                "9%"});
            ddlstOverscan.Location = new Point(125, 17);
            ddlstOverscan.MaxDropDownItems = 10;
            ddlstOverscan.Name = "ddlstOverscan";
            ddlstOverscan.Size = new Size(56, 24);
            ddlstOverscan.TabIndex = 24;
            ddlstOverscan.Tag = "";
            // 
            // groupBox1
            // 
            groupBox1.BackColor = Color.WhiteSmoke;
            groupBox1.Controls.Add(btnAir);
            groupBox1.Controls.Add(btnCable);
            groupBox1.Location = new Point(457, 46);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(76, 85);
            groupBox1.TabIndex = 47;
            groupBox1.TabStop = false;
            // 
            // btnAir
            // 
            btnAir.BackColor = Color.WhiteSmoke;
            btnAir.CausesValidation = false;
            btnAir.FlatAppearance.BorderSize = 0;
            btnAir.FlatStyle = FlatStyle.Flat;
            btnAir.ForeColor = Color.WhiteSmoke;
            btnAir.ImageIndex = 13;
            btnAir.ImageList = ImageListMedA;
            btnAir.Location = new Point(6, 13);
            btnAir.Name = "btnAir";
            btnAir.Size = new Size(64, 32);
            btnAir.TabIndex = 20;
            btnAir.Tag = "28";
            btnAir.UseVisualStyleBackColor = false;
            btnAir.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnAir.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // btnCable
            // 
            btnCable.BackColor = Color.WhiteSmoke;
            btnCable.CausesValidation = false;
            btnCable.FlatAppearance.BorderSize = 0;
            btnCable.FlatStyle = FlatStyle.Flat;
            btnCable.ForeColor = Color.WhiteSmoke;
            btnCable.ImageIndex = 12;
            btnCable.ImageList = ImageListMedA;
            btnCable.Location = new Point(6, 47);
            btnCable.Name = "btnCable";
            btnCable.Size = new Size(64, 32);
            btnCable.TabIndex = 21;
            btnCable.Tag = "29";
            btnCable.UseVisualStyleBackColor = false;
            btnCable.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnCable.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // btnReset2
            // 
            btnReset2.BackColor = Color.WhiteSmoke;
            btnReset2.CausesValidation = false;
            btnReset2.FlatAppearance.BorderSize = 0;
            btnReset2.FlatStyle = FlatStyle.Flat;
            btnReset2.ForeColor = Color.Transparent;
            btnReset2.ImageIndex = 23;
            btnReset2.ImageList = ImageListMedA;
            btnReset2.Location = new Point(457, 145);
            btnReset2.Margin = new Padding(1);
            btnReset2.Name = "btnReset2";
            btnReset2.Size = new Size(80, 32);
            btnReset2.TabIndex = 22;
            btnReset2.Tag = "135";
            btnReset2.UseVisualStyleBackColor = false;
            btnReset2.Click += new EventHandler(btnReset_Click);
            btnReset2.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            // 
            // btnFav
            // 
            btnFav.BackColor = Color.WhiteSmoke;
            btnFav.CausesValidation = false;
            btnFav.FlatAppearance.BorderSize = 0;
            btnFav.FlatStyle = FlatStyle.Flat;
            btnFav.ForeColor = Color.Transparent;
            btnFav.ImageIndex = 21;
            btnFav.ImageList = ImageListMedA;
            btnFav.Location = new Point(383, 161);
            btnFav.Name = "btnFav";
            btnFav.Size = new Size(64, 32);
            btnFav.TabIndex = 19;
            btnFav.Tag = "134";
            btnFav.UseVisualStyleBackColor = false;
            btnFav.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnFav.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // btnList
            // 
            btnList.BackColor = Color.WhiteSmoke;
            btnList.CausesValidation = false;
            btnList.FlatAppearance.BorderSize = 0;
            btnList.FlatStyle = FlatStyle.Flat;
            btnList.ForeColor = Color.Transparent;
            btnList.ImageIndex = 20;
            btnList.ImageList = ImageListMedA;
            btnList.Location = new Point(310, 161);
            btnList.Name = "btnList";
            btnList.Size = new Size(64, 32);
            btnList.TabIndex = 18;
            btnList.Tag = "130";
            btnList.UseVisualStyleBackColor = false;
            btnList.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnList.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // btnGuide
            // 
            btnGuide.BackColor = Color.WhiteSmoke;
            btnGuide.CausesValidation = false;
            btnGuide.FlatAppearance.BorderSize = 0;
            btnGuide.FlatStyle = FlatStyle.Flat;
            btnGuide.ForeColor = Color.Transparent;
            btnGuide.ImageIndex = 19;
            btnGuide.ImageList = ImageListMedA;
            btnGuide.Location = new Point(383, 127);
            btnGuide.Name = "btnGuide";
            btnGuide.Size = new Size(64, 32);
            btnGuide.TabIndex = 17;
            btnGuide.Tag = "133";
            btnGuide.UseVisualStyleBackColor = false;
            btnGuide.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnGuide.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // btnInfo
            // 
            btnInfo.BackColor = Color.WhiteSmoke;
            btnInfo.CausesValidation = false;
            btnInfo.FlatAppearance.BorderSize = 0;
            btnInfo.FlatStyle = FlatStyle.Flat;
            btnInfo.ForeColor = Color.Transparent;
            btnInfo.ImageIndex = 18;
            btnInfo.ImageList = ImageListMedA;
            btnInfo.Location = new Point(310, 127);
            btnInfo.Name = "btnInfo";
            btnInfo.Size = new Size(64, 32);
            btnInfo.TabIndex = 16;
            btnInfo.Tag = "129";
            btnInfo.UseVisualStyleBackColor = false;
            btnInfo.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnInfo.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // btnRatio
            // 
            btnRatio.BackColor = Color.WhiteSmoke;
            btnRatio.CausesValidation = false;
            btnRatio.FlatAppearance.BorderSize = 0;
            btnRatio.FlatStyle = FlatStyle.Flat;
            btnRatio.ForeColor = Color.Transparent;
            btnRatio.ImageIndex = 16;
            btnRatio.ImageList = ImageListMedA;
            btnRatio.Location = new Point(383, 93);
            btnRatio.Name = "btnRatio";
            btnRatio.Size = new Size(64, 32);
            btnRatio.TabIndex = 15;
            btnRatio.Tag = "132";
            btnRatio.UseVisualStyleBackColor = false;
            btnRatio.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnRatio.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // btnSignal
            // 
            btnSignal.BackColor = Color.WhiteSmoke;
            btnSignal.CausesValidation = false;
            btnSignal.FlatAppearance.BorderSize = 0;
            btnSignal.FlatStyle = FlatStyle.Flat;
            btnSignal.ForeColor = Color.Transparent;
            btnSignal.ImageIndex = 17;
            btnSignal.ImageList = ImageListMedA;
            btnSignal.Location = new Point(310, 93);
            btnSignal.Name = "btnSignal";
            btnSignal.Size = new Size(64, 32);
            btnSignal.TabIndex = 14;
            btnSignal.Tag = "128";
            btnSignal.UseVisualStyleBackColor = false;
            btnSignal.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnSignal.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // btnAudio
            // 
            btnAudio.BackColor = Color.WhiteSmoke;
            btnAudio.CausesValidation = false;
            btnAudio.FlatAppearance.BorderSize = 0;
            btnAudio.FlatStyle = FlatStyle.Flat;
            btnAudio.ForeColor = Color.Transparent;
            btnAudio.ImageIndex = 14;
            btnAudio.ImageList = ImageListMedA;
            btnAudio.Location = new Point(383, 59);
            btnAudio.Name = "btnAudio";
            btnAudio.Size = new Size(64, 32);
            btnAudio.TabIndex = 13;
            btnAudio.Tag = "131";
            btnAudio.UseVisualStyleBackColor = false;
            btnAudio.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnAudio.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // btnCC
            // 
            btnCC.BackColor = Color.WhiteSmoke;
            btnCC.CausesValidation = false;
            btnCC.FlatAppearance.BorderSize = 0;
            btnCC.FlatStyle = FlatStyle.Flat;
            btnCC.ForeColor = Color.WhiteSmoke;
            btnCC.ImageIndex = 15;
            btnCC.ImageList = ImageListMedA;
            btnCC.Location = new Point(310, 59);
            btnCC.Name = "btnCC";
            btnCC.Size = new Size(64, 32);
            btnCC.TabIndex = 12;
            btnCC.Tag = "127";
            btnCC.UseVisualStyleBackColor = false;
            btnCC.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnCC.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // lblSpecialFunctions
            // 
            lblSpecialFunctions.BackColor = Color.WhiteSmoke;
            lblSpecialFunctions.CausesValidation = false;
            lblSpecialFunctions.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSpecialFunctions.ForeColor = Color.MidnightBlue;
            lblSpecialFunctions.Location = new Point(355, 32);
            lblSpecialFunctions.Name = "lblSpecialFunctions";
            lblSpecialFunctions.Size = new Size(141, 19);
            lblSpecialFunctions.TabIndex = 35;
            lblSpecialFunctions.Text = "Special Functions";
            lblSpecialFunctions.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnConfirmPIN
            // 
            btnConfirmPIN.BackColor = Color.WhiteSmoke;
            btnConfirmPIN.CausesValidation = false;
            btnConfirmPIN.FlatAppearance.BorderSize = 0;
            btnConfirmPIN.FlatStyle = FlatStyle.Flat;
            btnConfirmPIN.ForeColor = Color.WhiteSmoke;
            btnConfirmPIN.ImageIndex = 22;
            btnConfirmPIN.ImageList = ImageListMedA;
            btnConfirmPIN.Location = new Point(181, 270);
            btnConfirmPIN.Name = "btnConfirmPIN";
            btnConfirmPIN.Size = new Size(64, 32);
            btnConfirmPIN.TabIndex = 11;
            btnConfirmPIN.Tag = "126";
            btnConfirmPIN.UseVisualStyleBackColor = false;
            btnConfirmPIN.Click += new EventHandler(btnConfirmPIN_Click);
            btnConfirmPIN.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            // 
            // btnEnterPIN
            // 
            btnEnterPIN.BackColor = Color.WhiteSmoke;
            btnEnterPIN.CausesValidation = false;
            btnEnterPIN.FlatAppearance.BorderSize = 0;
            btnEnterPIN.FlatStyle = FlatStyle.Flat;
            btnEnterPIN.ForeColor = Color.WhiteSmoke;
            btnEnterPIN.ImageIndex = 11;
            btnEnterPIN.ImageList = ImageListMedA;
            btnEnterPIN.Location = new Point(181, 237);
            btnEnterPIN.Name = "btnEnterPIN";
            btnEnterPIN.Size = new Size(64, 32);
            btnEnterPIN.TabIndex = 9;
            btnEnterPIN.Tag = "125";
            btnEnterPIN.UseVisualStyleBackColor = false;
            btnEnterPIN.Click += new EventHandler(btnEnterPIN_Click);
            btnEnterPIN.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            // 
            // txtConfirmPIN
            // 
            txtConfirmPIN.CausesValidation = false;
            txtConfirmPIN.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtConfirmPIN.ForeColor = Color.MidnightBlue;
            txtConfirmPIN.Location = new Point(110, 274);
            txtConfirmPIN.Name = "txtConfirmPIN";
            txtConfirmPIN.Size = new Size(57, 24);
            txtConfirmPIN.TabIndex = 10;
            txtConfirmPIN.Tag = "116";
            txtConfirmPIN.Text = "0000";
            txtConfirmPIN.TextAlign = HorizontalAlignment.Center;
            // 
            // txtPIN
            // 
            txtPIN.CausesValidation = false;
            txtPIN.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtPIN.ForeColor = Color.MidnightBlue;
            txtPIN.Location = new Point(110, 242);
            txtPIN.Name = "txtPIN";
            txtPIN.Size = new Size(57, 24);
            txtPIN.TabIndex = 8;
            txtPIN.Tag = "116";
            txtPIN.Text = "0000";
            txtPIN.TextAlign = HorizontalAlignment.Center;
            // 
            // lblConfirmPIN
            // 
            lblConfirmPIN.BackColor = Color.WhiteSmoke;
            lblConfirmPIN.CausesValidation = false;
            lblConfirmPIN.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblConfirmPIN.ForeColor = Color.MidnightBlue;
            lblConfirmPIN.Location = new Point(46, 270);
            lblConfirmPIN.Name = "lblConfirmPIN";
            lblConfirmPIN.Size = new Size(58, 32);
            lblConfirmPIN.TabIndex = 30;
            lblConfirmPIN.Text = "Confirm PIN";
            lblConfirmPIN.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPIN
            // 
            lblPIN.BackColor = Color.WhiteSmoke;
            lblPIN.CausesValidation = false;
            lblPIN.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblPIN.ForeColor = Color.MidnightBlue;
            lblPIN.Location = new Point(46, 246);
            lblPIN.Name = "lblPIN";
            lblPIN.Size = new Size(44, 17);
            lblPIN.TabIndex = 29;
            lblPIN.Text = "PIN";
            lblPIN.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // picboxDivider
            // 
            picboxDivider.BorderStyle = BorderStyle.FixedSingle;
            picboxDivider.Location = new Point(47, 188);
            picboxDivider.Name = "picboxDivider";
            picboxDivider.Size = new Size(200, 2);
            picboxDivider.TabIndex = 28;
            picboxDivider.TabStop = false;
            // 
            // lblPINHelp
            // 
            lblPINHelp.BackColor = Color.WhiteSmoke;
            lblPINHelp.CausesValidation = false;
            lblPINHelp.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblPINHelp.ForeColor = Color.MidnightBlue;
            lblPINHelp.Location = new Point(44, 198);
            lblPINHelp.Name = "lblPINHelp";
            lblPINHelp.Size = new Size(203, 32);
            lblPINHelp.TabIndex = 27;
            lblPINHelp.Text = "Use PIN Enter and/or Confirm when requested from Menu.";
            lblPINHelp.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnSelect
            // 
            btnSelect.BackColor = Color.WhiteSmoke;
            btnSelect.CausesValidation = false;
            btnSelect.FlatAppearance.BorderSize = 0;
            btnSelect.FlatStyle = FlatStyle.Flat;
            btnSelect.ForeColor = Color.WhiteSmoke;
            btnSelect.ImageIndex = 10;
            btnSelect.ImageList = ImageListMedA;
            btnSelect.Location = new Point(181, 102);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new Size(64, 32);
            btnSelect.TabIndex = 6;
            btnSelect.Tag = "119";
            btnSelect.UseVisualStyleBackColor = false;
            btnSelect.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnSelect.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // btnExit
            // 
            btnExit.BackColor = Color.WhiteSmoke;
            btnExit.CausesValidation = false;
            btnExit.FlatAppearance.BorderSize = 0;
            btnExit.FlatStyle = FlatStyle.Flat;
            btnExit.ForeColor = Color.WhiteSmoke;
            btnExit.ImageIndex = 9;
            btnExit.ImageList = ImageListMedA;
            btnExit.Location = new Point(181, 133);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(64, 32);
            btnExit.TabIndex = 7;
            btnExit.Tag = "120";
            btnExit.UseVisualStyleBackColor = false;
            btnExit.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnExit.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // btnMenu
            // 
            btnMenu.BackColor = Color.WhiteSmoke;
            btnMenu.CausesValidation = false;
            btnMenu.FlatAppearance.BorderSize = 0;
            btnMenu.FlatStyle = FlatStyle.Flat;
            btnMenu.ForeColor = Color.WhiteSmoke;
            btnMenu.ImageIndex = 8;
            btnMenu.ImageList = ImageListMedA;
            btnMenu.Location = new Point(181, 70);
            btnMenu.Name = "btnMenu";
            btnMenu.Size = new Size(64, 32);
            btnMenu.TabIndex = 5;
            btnMenu.Tag = "118";
            btnMenu.UseVisualStyleBackColor = false;
            btnMenu.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnMenu.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // lblMenuOperation
            // 
            lblMenuOperation.BackColor = Color.WhiteSmoke;
            lblMenuOperation.CausesValidation = false;
            lblMenuOperation.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblMenuOperation.ForeColor = Color.MidnightBlue;
            lblMenuOperation.Location = new Point(79, 34);
            lblMenuOperation.Name = "lblMenuOperation";
            lblMenuOperation.Size = new Size(141, 27);
            lblMenuOperation.TabIndex = 24;
            lblMenuOperation.Text = "Menu Operation";
            lblMenuOperation.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnArrowLeft
            // 
            btnArrowLeft.BackColor = Color.WhiteSmoke;
            btnArrowLeft.CausesValidation = false;
            btnArrowLeft.FlatAppearance.BorderSize = 0;
            btnArrowLeft.FlatStyle = FlatStyle.Flat;
            btnArrowLeft.ForeColor = Color.WhiteSmoke;
            btnArrowLeft.ImageIndex = 23;
            btnArrowLeft.ImageList = ImageListSmallA;
            btnArrowLeft.Location = new Point(50, 102);
            btnArrowLeft.Name = "btnArrowLeft";
            btnArrowLeft.Size = new Size(32, 32);
            btnArrowLeft.TabIndex = 2;
            btnArrowLeft.Tag = "123";
            btnArrowLeft.UseVisualStyleBackColor = false;
            btnArrowLeft.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnArrowLeft.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // btnArrowRight
            // 
            btnArrowRight.BackColor = Color.WhiteSmoke;
            btnArrowRight.CausesValidation = false;
            btnArrowRight.FlatAppearance.BorderSize = 0;
            btnArrowRight.FlatStyle = FlatStyle.Flat;
            btnArrowRight.ForeColor = Color.WhiteSmoke;
            btnArrowRight.ImageIndex = 24;
            btnArrowRight.ImageList = ImageListSmallA;
            btnArrowRight.Location = new Point(112, 102);
            btnArrowRight.Name = "btnArrowRight";
            btnArrowRight.Size = new Size(32, 32);
            btnArrowRight.TabIndex = 4;
            btnArrowRight.Tag = "124";
            btnArrowRight.UseVisualStyleBackColor = false;
            btnArrowRight.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnArrowRight.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // btnArrowDown
            // 
            btnArrowDown.BackColor = Color.WhiteSmoke;
            btnArrowDown.CausesValidation = false;
            btnArrowDown.FlatAppearance.BorderSize = 0;
            btnArrowDown.FlatStyle = FlatStyle.Flat;
            btnArrowDown.ForeColor = Color.WhiteSmoke;
            btnArrowDown.ImageIndex = 11;
            btnArrowDown.ImageList = ImageListSmallA;
            btnArrowDown.Location = new Point(81, 130);
            btnArrowDown.Name = "btnArrowDown";
            btnArrowDown.Size = new Size(32, 32);
            btnArrowDown.TabIndex = 3;
            btnArrowDown.Tag = "122";
            btnArrowDown.UseVisualStyleBackColor = false;
            btnArrowDown.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnArrowDown.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // btnArrowUp
            // 
            btnArrowUp.BackColor = Color.WhiteSmoke;
            btnArrowUp.CausesValidation = false;
            btnArrowUp.FlatAppearance.BorderSize = 0;
            btnArrowUp.FlatStyle = FlatStyle.Flat;
            btnArrowUp.ForeColor = Color.WhiteSmoke;
            btnArrowUp.ImageIndex = 10;
            btnArrowUp.ImageList = ImageListSmallA;
            btnArrowUp.Location = new Point(81, 74);
            btnArrowUp.Name = "btnArrowUp";
            btnArrowUp.Size = new Size(32, 32);
            btnArrowUp.TabIndex = 1;
            btnArrowUp.Tag = "121";
            btnArrowUp.UseVisualStyleBackColor = false;
            btnArrowUp.MouseDown += new MouseEventHandler(btnRegular_MouseDown);
            btnArrowUp.MouseUp += new MouseEventHandler(btnRegular_MouseUp);
            // 
            // btnUnlocked2
            // 
            btnUnlocked2.BackColor = Color.WhiteSmoke;
            btnUnlocked2.CausesValidation = false;
            btnUnlocked2.FlatAppearance.BorderSize = 0;
            btnUnlocked2.FlatStyle = FlatStyle.Flat;
            btnUnlocked2.ForeColor = Color.Transparent;
            btnUnlocked2.ImageIndex = 36;
            btnUnlocked2.ImageList = ImageListLargeA;
            btnUnlocked2.Location = new Point(427, 282);
            btnUnlocked2.Name = "btnUnlocked2";
            btnUnlocked2.Size = new Size(80, 32);
            btnUnlocked2.TabIndex = 25;
            btnUnlocked2.Tag = "65";
            btnUnlocked2.UseVisualStyleBackColor = false;
            btnUnlocked2.MouseDown += new MouseEventHandler(btnSticky_MouseDown);
            btnUnlocked2.MouseUp += new MouseEventHandler(btnSticky_MouseUp);
            // 
            // label47
            // 
            label47.BackColor = Color.WhiteSmoke;
            label47.CausesValidation = false;
            label47.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label47.ForeColor = Color.MidnightBlue;
            label47.Location = new Point(327, 291);
            label47.Name = "label47";
            label47.Size = new Size(92, 16);
            label47.TabIndex = 10;
            label47.Text = "Front Panel";
            label47.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label46
            // 
            label46.BackColor = Color.WhiteSmoke;
            label46.BorderStyle = BorderStyle.Fixed3D;
            label46.CausesValidation = false;
            label46.Location = new Point(300, 272);
            label46.Name = "label46";
            label46.Size = new Size(246, 50);
            label46.TabIndex = 6;
            // 
            // label45
            // 
            label45.BackColor = Color.WhiteSmoke;
            label45.BorderStyle = BorderStyle.Fixed3D;
            label45.CausesValidation = false;
            label45.Location = new Point(300, 22);
            label45.Name = "label45";
            label45.Size = new Size(246, 234);
            label45.TabIndex = 5;
            // 
            // label44
            // 
            label44.BackColor = Color.WhiteSmoke;
            label44.BorderStyle = BorderStyle.Fixed3D;
            label44.CausesValidation = false;
            label44.Location = new Point(25, 22);
            label44.Name = "label44";
            label44.Size = new Size(246, 301);
            label44.TabIndex = 4;
            // 
            // mainMenu1
            // 
            mainMenu1.MenuItems.AddRange(new MenuItem[] {
                menuItem1,
                menuItem3,
                menuItem11});
            // 
            // menuItem1
            // 
            menuItem1.Index = 0;
            menuItem1.MenuItems.AddRange(new MenuItem[] {
                miOpenFile,
                menuItem4,
                miSaveFile,
                miSaveFileAs,
                menuItem7,
                miExit});
            menuItem1.Text = "File";
            // 
            // miOpenFile
            // 
            miOpenFile.Index = 0;
            miOpenFile.Text = "&Open File";
            miOpenFile.Click += new EventHandler(miOpenFile_Click);
            // 
            // menuItem4
            // 
            menuItem4.Index = 1;
            menuItem4.Text = "-";
            // 
            // miSaveFile
            // 
            miSaveFile.Index = 2;
            miSaveFile.Text = "&Save File";
            miSaveFile.Click += new EventHandler(miSaveFile_Click);
            // 
            // miSaveFileAs
            // 
            miSaveFileAs.Index = 3;
            miSaveFileAs.Text = "S&ave File as...";
            miSaveFileAs.Click += new EventHandler(miSaveFileAs_Click);
            // 
            // menuItem7
            // 
            menuItem7.Index = 4;
            menuItem7.Text = "-";
            // 
            // miExit
            // 
            miExit.Index = 5;
            miExit.Text = "E&xit";
            miExit.Click += new EventHandler(miExit_Click);
            // 
            // menuItem3
            // 
            menuItem3.Index = 1;
            menuItem3.MenuItems.AddRange(new MenuItem[] {
                miShowCmds});
            menuItem3.Text = "View";
            // 
            // miShowCmds
            // 
            miShowCmds.Index = 0;
            miShowCmds.Text = "&Show Commands";
            miShowCmds.Click += new EventHandler(miShowCmds_Click);
            // 
            // menuItem11
            // 
            menuItem11.Index = 2;
            menuItem11.MenuItems.AddRange(new MenuItem[] {
                miHelp,
                miAbout});
            menuItem11.Text = "Help";
            // 
            // miHelp
            // 
            miHelp.Index = 0;
            miHelp.Text = "Help";
            miHelp.Click += new EventHandler(miHelp_Click);
            // 
            // miAbout
            // 
            miAbout.Index = 1;
            miAbout.Text = "A&bout";
            miAbout.Click += new EventHandler(miAbout_Click);
            // 
            // ImageListLargeB
            // 
            ImageListLargeB.ImageStream = (ImageListStreamer)resources.GetObject("ImageListLargeB.ImageStream");
            ImageListLargeB.Tag = "B";
            ImageListLargeB.TransparentColor = Color.Transparent;
            ImageListLargeB.Images.SetKeyName(0, "");
            ImageListLargeB.Images.SetKeyName(1, "");
            ImageListLargeB.Images.SetKeyName(2, "");
            ImageListLargeB.Images.SetKeyName(3, "");
            ImageListLargeB.Images.SetKeyName(4, "");
            ImageListLargeB.Images.SetKeyName(5, "");
            ImageListLargeB.Images.SetKeyName(6, "");
            ImageListLargeB.Images.SetKeyName(7, "");
            ImageListLargeB.Images.SetKeyName(8, "");
            ImageListLargeB.Images.SetKeyName(9, "");
            ImageListLargeB.Images.SetKeyName(10, "");
            ImageListLargeB.Images.SetKeyName(11, "");
            ImageListLargeB.Images.SetKeyName(12, "");
            ImageListLargeB.Images.SetKeyName(13, "");
            ImageListLargeB.Images.SetKeyName(14, "");
            ImageListLargeB.Images.SetKeyName(15, "");
            ImageListLargeB.Images.SetKeyName(16, "");
            ImageListLargeB.Images.SetKeyName(17, "");
            ImageListLargeB.Images.SetKeyName(18, "");
            ImageListLargeB.Images.SetKeyName(19, "");
            ImageListLargeB.Images.SetKeyName(20, "");
            ImageListLargeB.Images.SetKeyName(21, "");
            ImageListLargeB.Images.SetKeyName(22, "");
            ImageListLargeB.Images.SetKeyName(23, "");
            ImageListLargeB.Images.SetKeyName(24, "");
            ImageListLargeB.Images.SetKeyName(25, "");
            ImageListLargeB.Images.SetKeyName(26, "");
            ImageListLargeB.Images.SetKeyName(27, "");
            ImageListLargeB.Images.SetKeyName(28, "");
            ImageListLargeB.Images.SetKeyName(29, "");
            ImageListLargeB.Images.SetKeyName(30, "");
            ImageListLargeB.Images.SetKeyName(31, "");
            ImageListLargeB.Images.SetKeyName(32, "");
            ImageListLargeB.Images.SetKeyName(33, "");
            ImageListLargeB.Images.SetKeyName(34, "");
            ImageListLargeB.Images.SetKeyName(35, "");
            ImageListLargeB.Images.SetKeyName(36, "");
            ImageListLargeB.Images.SetKeyName(37, "");
            ImageListLargeB.Images.SetKeyName(38, "");
            ImageListLargeB.Images.SetKeyName(39, "");
            ImageListLargeB.Images.SetKeyName(40, "");
            ImageListLargeB.Images.SetKeyName(41, "");
            ImageListLargeB.Images.SetKeyName(42, "");
            ImageListLargeB.Images.SetKeyName(43, "");
            ImageListLargeB.Images.SetKeyName(44, "");
            ImageListLargeB.Images.SetKeyName(45, "");
            ImageListLargeB.Images.SetKeyName(46, "");
            ImageListLargeB.Images.SetKeyName(47, "");
            ImageListLargeB.Images.SetKeyName(48, "");
            ImageListLargeB.Images.SetKeyName(49, "");
            ImageListLargeB.Images.SetKeyName(50, "");
            ImageListLargeB.Images.SetKeyName(51, "");
            ImageListLargeB.Images.SetKeyName(52, "");
            ImageListLargeB.Images.SetKeyName(53, "");
            ImageListLargeB.Images.SetKeyName(54, "");
            ImageListLargeB.Images.SetKeyName(55, "");
            ImageListLargeB.Images.SetKeyName(56, "");
            ImageListLargeB.Images.SetKeyName(57, "");
            ImageListLargeB.Images.SetKeyName(58, "");
            ImageListLargeB.Images.SetKeyName(59, "");
            ImageListLargeB.Images.SetKeyName(60, "refresh-b.png");
            ImageListLargeB.Images.SetKeyName(61, "SendAll-b.png");
            ImageListLargeB.Images.SetKeyName(62, "Text-b.png");
            ImageListLargeB.Images.SetKeyName(63, "Update-b.png");
            ImageListLargeB.Images.SetKeyName(64, "SendAll-b.png");
            ImageListLargeB.Images.SetKeyName(65, "Text-b.png");
            ImageListLargeB.Images.SetKeyName(66, "Command-b.png");
            ImageListLargeB.Images.SetKeyName(67, "store-b.png");
            ImageListLargeB.Images.SetKeyName(68, "delete-b.png");
            ImageListLargeB.Images.SetKeyName(69, "Overscan-b.PNG");
            // 
            // ImageListSmallB
            // 
            ImageListSmallB.ImageStream = (ImageListStreamer)resources.GetObject("ImageListSmallB.ImageStream");
            ImageListSmallB.Tag = "B";
            ImageListSmallB.TransparentColor = Color.Transparent;
            ImageListSmallB.Images.SetKeyName(0, "");
            ImageListSmallB.Images.SetKeyName(1, "");
            ImageListSmallB.Images.SetKeyName(2, "");
            ImageListSmallB.Images.SetKeyName(3, "");
            ImageListSmallB.Images.SetKeyName(4, "");
            ImageListSmallB.Images.SetKeyName(5, "");
            ImageListSmallB.Images.SetKeyName(6, "");
            ImageListSmallB.Images.SetKeyName(7, "");
            ImageListSmallB.Images.SetKeyName(8, "");
            ImageListSmallB.Images.SetKeyName(9, "");
            ImageListSmallB.Images.SetKeyName(10, "");
            ImageListSmallB.Images.SetKeyName(11, "");
            ImageListSmallB.Images.SetKeyName(12, "");
            ImageListSmallB.Images.SetKeyName(13, "");
            ImageListSmallB.Images.SetKeyName(14, "");
            ImageListSmallB.Images.SetKeyName(15, "");
            ImageListSmallB.Images.SetKeyName(16, "");
            ImageListSmallB.Images.SetKeyName(17, "");
            ImageListSmallB.Images.SetKeyName(18, "");
            ImageListSmallB.Images.SetKeyName(19, "");
            ImageListSmallB.Images.SetKeyName(20, "");
            ImageListSmallB.Images.SetKeyName(21, "");
            ImageListSmallB.Images.SetKeyName(22, "");
            ImageListSmallB.Images.SetKeyName(23, "arrow-left-b.png");
            ImageListSmallB.Images.SetKeyName(24, "arrow-right-b.png");
            ImageListSmallB.Images.SetKeyName(25, "Minus-b.png");
            // 
            // ImageListMedB
            // 
            ImageListMedB.ImageStream = (ImageListStreamer)resources.GetObject("ImageListMedB.ImageStream");
            ImageListMedB.Tag = "B";
            ImageListMedB.TransparentColor = Color.Transparent;
            ImageListMedB.Images.SetKeyName(0, "");
            ImageListMedB.Images.SetKeyName(1, "");
            ImageListMedB.Images.SetKeyName(2, "clear-b.png");
            ImageListMedB.Images.SetKeyName(3, "");
            ImageListMedB.Images.SetKeyName(4, "");
            ImageListMedB.Images.SetKeyName(5, "");
            ImageListMedB.Images.SetKeyName(6, "");
            ImageListMedB.Images.SetKeyName(7, "Refresh-b-64.png");
            ImageListMedB.Images.SetKeyName(8, "Menu-b.png");
            ImageListMedB.Images.SetKeyName(9, "Exit-b.png");
            ImageListMedB.Images.SetKeyName(10, "Select-b.png");
            ImageListMedB.Images.SetKeyName(11, "Enter-b.png");
            ImageListMedB.Images.SetKeyName(12, "Cable-b.png");
            ImageListMedB.Images.SetKeyName(13, "Air-b.png");
            ImageListMedB.Images.SetKeyName(14, "Audio-b.png");
            ImageListMedB.Images.SetKeyName(15, "CC-b.png");
            ImageListMedB.Images.SetKeyName(16, "Ratio-b.png");
            ImageListMedB.Images.SetKeyName(17, "Signal-b.png");
            ImageListMedB.Images.SetKeyName(18, "Info-b.png");
            ImageListMedB.Images.SetKeyName(19, "Guide-b.png");
            ImageListMedB.Images.SetKeyName(20, "List-b.png");
            ImageListMedB.Images.SetKeyName(21, "Fav-b.png");
            ImageListMedB.Images.SetKeyName(22, "Confirm-b.png");
            ImageListMedB.Images.SetKeyName(23, "Reset-b.png");
            // 
            // panel3
            // 
            panel3.BorderStyle = BorderStyle.Fixed3D;
            panel3.CausesValidation = false;
            panel3.Controls.Add(pictureBox1);
            panel3.Location = new Point(386, 1);
            panel3.Name = "panel3";
            panel3.Size = new Size(198, 42);
            panel3.TabIndex = 0;
            // 
            // pictureBox1
            // 
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(194, 38);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 4;
            pictureBox1.TabStop = false;
            // 
            // label10
            // 
            label10.CausesValidation = false;
            label10.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label10.ForeColor = Color.MidnightBlue;
            label10.Location = new Point(108, 4);
            label10.Name = "label10";
            label10.Size = new Size(160, 25);
            label10.TabIndex = 0;
            label10.Text = "On-Screen Display";
            label10.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // groupBox3
            // 
            groupBox3.CausesValidation = false;
            groupBox3.Controls.Add(label15);
            groupBox3.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            groupBox3.ForeColor = Color.MidnightBlue;
            groupBox3.Location = new Point(79, 227);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(203, 84);
            groupBox3.TabIndex = 0;
            groupBox3.TabStop = false;
            // 
            // label15
            // 
            label15.CausesValidation = false;
            label15.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label15.ForeColor = Color.MidnightBlue;
            label15.Location = new Point(16, 36);
            label15.Name = "label15";
            label15.Size = new Size(78, 20);
            label15.TabIndex = 0;
            label15.Text = "Timeout";
            label15.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // statusStrip
            // 
            statusStrip.Items.AddRange(new ToolStripItem[] {
                statusLabel1,
                statusLabel2,
                statusLabel3,
                statusLabel4});
            statusStrip.Location = new Point(0, 580);
            statusStrip.Margin = new Padding(2);
            statusStrip.Name = "statusStrip";
            statusStrip.Size = new Size(594, 28);
            statusStrip.SizingGrip = false;
            statusStrip.TabIndex = 3;
            // 
            // statusLabel1
            // 
            statusLabel1.AutoSize = false;
            statusLabel1.BackColor = Color.WhiteSmoke;
            statusLabel1.BorderSides = ToolStripStatusLabelBorderSides.All;
            statusLabel1.BorderStyle = Border3DStyle.Sunken;
            statusLabel1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            statusLabel1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            statusLabel1.ForeColor = Color.Red;
            statusLabel1.Margin = new Padding(3);
            statusLabel1.Name = "statusLabel1";
            statusLabel1.Size = new Size(120, 22);
            statusLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusLabel2
            // 
            statusLabel2.AutoSize = false;
            statusLabel2.BackColor = Color.WhiteSmoke;
            statusLabel2.BorderSides = ToolStripStatusLabelBorderSides.All;
            statusLabel2.BorderStyle = Border3DStyle.Sunken;
            statusLabel2.Margin = new Padding(3);
            statusLabel2.Name = "statusLabel2";
            statusLabel2.Size = new Size(260, 22);
            statusLabel2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusLabel3
            // 
            statusLabel3.AutoSize = false;
            statusLabel3.BackColor = Color.WhiteSmoke;
            statusLabel3.BorderSides = ToolStripStatusLabelBorderSides.All;
            statusLabel3.BorderStyle = Border3DStyle.Sunken;
            statusLabel3.Margin = new Padding(3);
            statusLabel3.Name = "statusLabel3";
            statusLabel3.Size = new Size(60, 22);
            statusLabel3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusLabel4
            // 
            statusLabel4.AutoSize = false;
            statusLabel4.BackColor = Color.WhiteSmoke;
            statusLabel4.BorderSides = ToolStripStatusLabelBorderSides.All;
            statusLabel4.BorderStyle = Border3DStyle.Sunken;
            statusLabel4.Margin = new Padding(3);
            statusLabel4.Name = "statusLabel4";
            statusLabel4.Size = new Size(125, 22);
            statusLabel4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // audioTimer
            // 
            audioTimer.Interval = 50;
            audioTimer.Tick += new EventHandler(audioTimer_Tick);
            // 
            // keyPadTimer
            // 
            keyPadTimer.Interval = 3500;
            keyPadTimer.Tick += new EventHandler(keyPadTimer_Tick);
            // 
            // lstboxSent
            // 
            lstboxSent.FormattingEnabled = true;
            lstboxSent.Location = new Point(36, 427);
            lstboxSent.Name = "lstboxSent";
            lstboxSent.Size = new Size(243, 147);
            lstboxSent.TabIndex = 4;
            // 
            // lstboxRecvd
            // 
            lstboxRecvd.FormattingEnabled = true;
            lstboxRecvd.Location = new Point(313, 427);
            lstboxRecvd.Name = "lstboxRecvd";
            lstboxRecvd.Size = new Size(243, 147);
            lstboxRecvd.TabIndex = 5;
            // 
            // lblSent
            // 
            lblSent.CausesValidation = false;
            lblSent.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSent.ForeColor = Color.MidnightBlue;
            lblSent.Location = new Point(35, 401);
            lblSent.Name = "lblSent";
            lblSent.Size = new Size(244, 20);
            lblSent.TabIndex = 6;
            lblSent.Text = "Sent";
            lblSent.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblReceived
            // 
            lblReceived.CausesValidation = false;
            lblReceived.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblReceived.ForeColor = Color.MidnightBlue;
            lblReceived.Location = new Point(312, 401);
            lblReceived.Name = "lblReceived";
            lblReceived.Size = new Size(244, 20);
            lblReceived.TabIndex = 7;
            lblReceived.Text = "Received";
            lblReceived.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // THForm
            // 
            AutoScaleBaseSize = new Size(5, 13);
            BackColor = SystemColors.MenuBar;
            CausesValidation = false;
            ClientSize = new Size(594, 608);
            Controls.Add(lblReceived);
            Controls.Add(lblSent);
            Controls.Add(lstboxRecvd);
            Controls.Add(lstboxSent);
            Controls.Add(statusStrip);
            Controls.Add(panel3);
            Controls.Add(tabControl1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            Menu = mainMenu1;
            Name = "THForm";
            Text = "Tuner Helper 3";
            Load += new EventHandler(THForm_Load);
            Closing += new CancelEventHandler(THForm_Closing);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            gbChannelPlan.ResumeLayout(false);
            gbStandard.ResumeLayout(false);
            gbFrequency.ResumeLayout(false);
            pnlSendAll.ResumeLayout(false);
            pnlExtAV.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ((ISupportInitialize)tbarVolume).EndInit();
            panel6.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            pnlSpecial.ResumeLayout(false);
            pnlBass.ResumeLayout(false);
            pnlBass.PerformLayout();
            ((ISupportInitialize)tbarBass).EndInit();
            pnlLabels.ResumeLayout(false);
            pnlChannels.ResumeLayout(false);
            pnlChannels.PerformLayout();
            pnlLabelMode.ResumeLayout(false);
            pnlAudioMode.ResumeLayout(false);
            pnlTreble.ResumeLayout(false);
            pnlTreble.PerformLayout();
            ((ISupportInitialize)tbarTreble).EndInit();
            tabPage2.ResumeLayout(false);
            panel7.ResumeLayout(false);
            pnlOnScreen.ResumeLayout(false);
            pnlOnScreen.PerformLayout();
            gbTimeout.ResumeLayout(false);
            gbTimeout.PerformLayout();
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            gbTcpIp.ResumeLayout(false);
            gbTcpIp.PerformLayout();
            gbBaudRate.ResumeLayout(false);
            gbBaudRate.PerformLayout();
            gbComPort.ResumeLayout(false);
            gbComPort.PerformLayout();
            tabPage5.ResumeLayout(false);
            tabPage5.PerformLayout();
            gbOverscan.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            ((ISupportInitialize)picboxDivider).EndInit();
            panel3.ResumeLayout(false);
            ((ISupportInitialize)pictureBox1).EndInit();
            groupBox3.ResumeLayout(false);
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
