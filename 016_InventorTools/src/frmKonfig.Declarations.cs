/*
 * Declares the state of the frmKonfig window: handles into the Inventor API, a class-wide logger,
 * a block of consecutive command identifiers, flags for dragging, loading, unsaved edits and
 * closing, public static setting strings, and a field for every control on the form's tabs and
 * layout panels. Static members exist once per application domain, so ReiterBeimOeffnenAktiv and
 * the eigsch strings keep their values across separate form instances, and other classes can read
 * them without a form reference. Instance fields start at their C# defaults (null for references
 * and strings, false for flags, 0 for integers) unless an initializer says otherwise. The imported
 * SetWindowLong, called with GWL_HWNDPARENT, lets code make another top-level window the owner of
 * a given window handle.
 */
using log4net;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace InventorTools
{
    /// <summary>
    /// Konfigurationsdaten
    /// </summary>
    public partial class frmKonfig : Form
    {
        #region Declarations
        /// <summary>
        /// Win32 index -8 for SetWindowLong; with this index the new value is read as the handle of
        /// the owner window, and an owned window stays above its owner and is minimized along with
        /// it. Declared static readonly rather than const, so it is a real field read at run time
        /// and passed as the nIndex argument.
        /// </summary>
        public static readonly int GWL_HWNDPARENT = -8;
        /// <summary>
        /// Automation object of the running Inventor application; null until assigned, so any call
        /// made through it before then throws NullReferenceException.
        /// </summary>
        private Inventor.Application inventorApp;
        /// <summary>
        /// Inventor command definition held by the form; like inventorApp it stays null until
        /// something assigns it.
        /// </summary>
        private Inventor.ButtonDefinition addInButton;
        /// <summary>
        /// One logger per type, not per form: the static initializer runs once, before the type is
        /// first used, and every instance writes through the same ILog.
        /// </summary>
        private static readonly ILog logger = LogHelper.GetLogger();

        #region Variablen
        /// <summary>
        /// Button width of 132; as a const it is substituted into each use at compile time, so
        /// editing it here changes every place that reads it. Windows Forms sizes are given in
        /// pixels.
        /// </summary>
        private const int defaultButtonWidth = 132;

        /// <summary>
        /// Base of the command identifier block; the seven constants below add fixed offsets to it,
        /// giving Open 10, Save 11, Print 12, Export 13, Settings 14, Update 15, Help 16 and Close
        /// 17. Changing only this value shifts the whole block while keeping the eight identifiers
        /// consecutive and distinct.
        /// </summary>
        private const int commandIdOpen = 10;

        /// <summary>
        /// The compiler evaluates each sum, so these stay constants and can serve as case labels in
        /// a switch over a command identifier.
        /// </summary>
        private const int commandIdSave = commandIdOpen + 1;
        private const int commandIdPrint = commandIdOpen + 2;
        private const int commandIdExport = commandIdOpen + 3;
        private const int commandIdSettings = commandIdOpen + 4;
        private const int commandIdUpdate = commandIdOpen + 5;
        private const int commandIdHelp = commandIdOpen + 6;
        /// <summary>
        /// Close carries the largest offset, 7, so with a base of 10 it is 17; a command inserted
        /// between existing ones would need every later offset raised by one to keep all
        /// identifiers unique.
        /// </summary>
        private const int commandIdClose = commandIdOpen + 7;

        /// <summary>
        /// Set between a mouse-down and the mouse-up on the title panel or label, while the form is
        /// dragged.
        /// </summary>
        private bool isDragging;

        /// <summary>
        /// Starts at the origin; System.Drawing.Point is a struct, so each assignment copies the
        /// coordinates and a read gives a snapshot rather than a live mouse position.
        /// </summary>
        private System.Drawing.Point dragStartPoint = new System.Drawing.Point(0, 0);

        /// <summary>
        /// Public field with no initializer, so it is null until a caller sets it, and comparing it
        /// with any tab name by == gives false while it is null.
        /// </summary>
        public string ActiveTabOnLoad;//Bleibt beim Speichern usw die Seite stehen

        /// <summary>
        /// Public field, null until assigned; despite the upper-case name it is not a constant and
        /// can be reassigned at any time, unlike NAMECFGDATEI below.
        /// </summary>
        public string KONFIGNAME;

        /// <summary>
        /// File name only, with no directory, so whatever folder it is combined with decides where
        /// the file lives. As a public const, other assemblies that use it compile the text into
        /// themselves and must be rebuilt after a change here.
        /// </summary>
        public const string NAMECFGDATEI = "InventorTools2020.cfg";

        /// <summary>
        /// Null until created; a DataTable lives only in memory, so rows added or edited in it are
        /// lost with the form unless they are written somewhere else.
        /// </summary>
        private DataTable settingsTable;

        /// <summary>
        /// Public field with no initializer, so it starts false; the first-time behaviour noted
        /// beside it depends on some caller setting it to true.
        /// </summary>
        public bool firstTime;//1. mal werden farbeinstellungen usw geladen und nur die benötigten DGV-Zeilen angezeigt

        /// <summary>
        /// Starts false, the same as the C# default, so a newly constructed form counts as having
        /// nothing unsaved.
        /// </summary>
        private bool isDirty = false;

        /// <summary>
        /// Instance flag, so each new form starts with it false again, unlike the static fields
        /// further down that outlive a single instance.
        /// </summary>
        private bool isLoaded = false;

        /// <summary>
        /// Index of the configuration selected in comboBox1 now; selecting it again neither asks nor
        /// reloads.
        /// </summary>
        private int currentKonfigIndex;

        /// <summary>
        /// Static, so one value serves the whole application domain: setting it on one form
        /// instance is seen by every other instance and survives the form being closed and opened
        /// again.
        /// </summary>
        public static bool ReiterBeimOeffnenAktiv;

        /// <summary>
        /// Starts false for each new instance, like isLoaded and isDirty.
        /// </summary>
        private bool isClosing = false;

        /// <summary>
        /// Public static strings, one copy per application domain, readable from any class as
        /// frmKonfig plus the field name, and still set after the form that assigned them has
        /// closed. None has an initializer, so each is null until assigned, not an empty string,
        /// and code reading them early must handle null.
        /// </summary>
        public static string eigschLängeAK;//Länge Bounding-Box Allerster Körper
        public static string eigschLängeIK;//Länge Bounding Box Internes Koordinatensystem
        public static string eigschLängeAlle;//Länge Bounding Box alle sichtbaren Teile
        public static string eigschAnzahlSonstigeIK;//Anzahl
        public static string eigschSummeIK;

        /// <summary>
        /// The yes/no settings in this group are declared as strings rather than bools, so each
        /// holds whatever text was last assigned, and null means it has never been set.
        /// </summary>
        public static string eigschBiegungen;//einstellung ob ja oder nein - Biegungen
        public static string eigschBiegungenUp;//einstellung ob obere Flanschlänge
        public static string eigschBiegungenDown;//einstellung ob untere Flanschlänge
        public static string eigschStärke;//einstellung ob ja oder nein - Stärke
        public static string eigschMaterial;//einstellung ob ja oder nein - Material
        public static string eigschAbwicklungsabmaße;//einstellung ob ja oder nein - Abwicklungsabmaße
        public static string eigschAbwicklungsfl;//einstellung ob ja oder nein - Abwicklungsfläche
        public static string eigschAbwicklungsUmgrenz;

        /// <summary>
        /// This last group follows the same pattern as the ones above: public static strings, null
        /// until set, shared by every instance of the form.
        /// </summary>
        public static string eigschBohrungen;//einstellung ob ja oder nein - Bohrungen
        public static string eigschBohrungenAusKreiskanten;
        public static string eigschGewinde;//einstellung ob ja oder nein - Gewinde
        public static string eigschStanz;//einstellung ob ja oder nein - Stanz
        #endregion // Variablen

        /// <summary>
        /// Drag-size box around the last mouse-down on a row of dataGridView1; empty when the press
        /// was on no row.
        /// </summary>
        private Rectangle dragBox;

        /// <summary>
        /// Row of dataGridView1 under the mouse at the last mouse-down; -1 when the press was on no
        /// row.
        /// </summary>
        private int dragRowIndex;

        #region Controls
        /// <summary>
        /// Container for the form's non-visual components; IContainer is IDisposable, so disposing
        /// it disposes each component that was added to it.
        /// </summary>
        private IContainer Components;
        /// <summary>
        /// A TabControl shows one TabPage at a time; switching the visible page from code means
        /// setting SelectedTab to a page it holds or SelectedIndex to that page's position.
        /// </summary>
        private TabControl mainTabs;
        private TabPage BrowsernamenIPT;
        private TabPage BrowsernamenIAM;
        private TabPage KonfigurationIDW;
        private TabPage KonfigurationIPT;
        private TabPage KonfigurationIAM;
        private TabPage KonfigurationIPN;
        /// <summary>
        /// Configuration selector whose chosen index currentKonfigIndex mirrors;
        /// ComboBox.SelectedIndex is -1 while nothing is selected, which is always the case when
        /// its item list is empty.
        /// </summary>
        private ComboBox comboBox1;
        private Button button2;
        private Button button3;
        private TabPage Eigenschaften;
        private Button button4;
        private Button button5;
        private Button button6;
        /// <summary>
        /// CheckBox.Checked also returns true when ThreeState is on and CheckState is
        /// Indeterminate, so code that must tell the three states apart reads CheckState instead.
        /// </summary>
        private CheckBox checkBox7;
        private CheckBox checkBox8;
        private CheckBox checkBox9;
        private CheckBox checkBox10;
        private TabPage Drucken;
        private GroupBox groupBox11;
        /// <summary>
        /// ComboBox.SelectedItem is null when nothing is chosen; with the DropDown style the user
        /// can type text that matches no item, so Text and SelectedItem can disagree.
        /// </summary>
        private ComboBox comboBox12;
        private CheckBox checkBox13;
        private CheckBox checkBox14;
        private CheckBox checkBox15;
        private GroupBox groupBox16;
        private ComboBox comboBox17;
        private CheckBox checkBox18;
        private CheckBox checkBox19;
        private CheckBox checkBox20;
        private GroupBox groupBox21;
        private ComboBox comboBox22;
        private CheckBox checkBox23;
        private CheckBox checkBox24;
        private CheckBox checkBox25;
        private PictureBox pictureBox26;
        private GroupBox groupBox27;
        private ComboBox comboBox28;
        private CheckBox checkBox29;
        private CheckBox checkBox30;
        private CheckBox checkBox31;
        private GroupBox groupBox32;
        private ComboBox comboBox33;
        private CheckBox checkBox34;
        private CheckBox checkBox35;
        private CheckBox checkBox36;
        private PictureBox pictureBox37;
        private ComboBox comboBox38;
        private ComboBox comboBox39;
        private ComboBox comboBox40;
        private ComboBox comboBox41;
        private Label label42;
        private ComboBox comboBox43;
        /// <summary>
        /// Radio buttons with AutoCheck on that share one parent control uncheck each other, so
        /// checking one of these clears any other checked button in the same container.
        /// </summary>
        private RadioButton radioButton44;
        private RadioButton radioButton45;
        private ComboBox comboBox46;
        private ComboBox comboBox47;
        private ComboBox comboBox48;
        private PictureBox pictureBox49;
        private PictureBox pictureBox50;
        private CheckBox checkBox51;
        private CheckBox checkBox52;
        /// <summary>
        /// TextBox.Text never returns null: assigning null stores an empty string, so a read after
        /// clearing gives "" rather than null.
        /// </summary>
        private TextBox textBox53;
        private RadioButton radioButton54;
        private CheckBox checkBox55;
        private RadioButton radioButton56;
        private RadioButton radioButton57;
        private RadioButton radioButton58;
        private RadioButton radioButton59;
        private Label label60;
        private Label label61;
        private PictureBox pictureBox62;
        private Label label63;
        private Label label64;
        private Label label65;
        private Label label66;
        private TextBox textBox67;
        private TextBox textBox68;
        private TextBox textBox69;
        private TextBox textBox70;
        private TextBox textBox71;
        private TextBox textBox72;
        private TextBox textBox73;
        private TextBox textBox74;
        private Label label75;
        private TextBox textBox76;
        private TextBox textBox77;
        private TextBox textBox78;
        private Label label79;
        private TextBox textBox80;
        private Label label81;
        private TextBox textBox82;
        private TextBox textBox83;
        private TextBox textBox84;
        private Label label85;
        private Label label86;
        private TabPage Export;
        private Button button87;
        private Label label88;
        private Label label89;
        /// <summary>
        /// Public, so other classes can read and set these two values directly; NumericUpDown.Value
        /// is a decimal, and setting it below Minimum or above Maximum throws
        /// ArgumentOutOfRangeException, so an outside value must be clamped to the range first.
        /// </summary>
        public NumericUpDown NUD_Bildhöhe;
        public NumericUpDown NUD_Bildbreite;
        private CheckBox checkBox90;
        private Button button91;
        private Button button92;
        private Button button93;
        private Button button94;
        private Button button95;
        private Button button96;
        private Button button97;
        private Button button98;
        private Button button99;
        private Button button100;
        private TextBox textBox101;
        private TextBox textBox102;
        private TextBox textBox103;
        private CheckBox checkBox104;
        private CheckBox checkBox105;
        private CheckBox checkBox106;
        private TextBox textBox107;
        private CheckBox checkBox108;
        private TextBox textBox109;
        private CheckBox checkBox110;
        private TextBox textBox111;
        private TextBox textBox112;
        private CheckBox checkBox113;
        private TextBox textBox114;
        private CheckBox checkBox115;
        private TextBox textBox116;
        private CheckBox checkBox117;
        private TextBox textBox118;
        private CheckBox checkBox119;
        private CheckBox checkBox120;
        private Label label121;
        private TextBox textBox122;
        private CheckBox checkBox123;
        private Button button124;
        private CheckBox checkBox125;
        private CheckBox checkBox126;
        private NumericUpDown numericUpDown127;
        private Label label128;
        private Label label129;
        private TextBox textBox130;
        private CheckBox checkBox131;
        private TextBox textBox132;
        private Label label133;
        private CheckBox checkBox134;
        private CheckBox checkBox135;
        private Label label136;
        private TabPage BeimSpeichern;
        private GroupBox groupBox137;
        private GroupBox groupBox138;
        private CheckBox checkBox139;
        private CheckBox checkBox140;
        private CheckBox checkBox141;
        private CheckBox checkBox142;
        private CheckBox checkBox143;
        private CheckBox checkBox144;
        private GroupBox groupBox145;
        private CheckBox checkBox146;
        private CheckBox checkBox147;
        private CheckBox checkBox148;
        private CheckBox checkBox149;
        private CheckBox checkBox150;
        private CheckBox checkBox151;
        private CheckBox checkBox152;
        private CheckBox checkBox153;
        private CheckBox checkBox154;
        private TabPage Benutzerbefehle;
        private TextBox textBox155;
        private TextBox textBox156;
        private TextBox textBox157;
        private TextBox textBox158;
        private TextBox textBox159;
        private Label label160;
        private TextBox textBox161;
        private Button button162;
        private Button button163;
        private PictureBox pictureBox164;
        private TextBox textBox165;
        private TextBox textBox166;
        private CheckBox checkBox167;
        private Button button168;
        private Button button169;
        private PictureBox pictureBox170;
        private TextBox textBox171;
        private TextBox textBox172;
        private CheckBox checkBox173;
        private Button button174;
        private Button button175;
        private PictureBox pictureBox176;
        private TextBox textBox177;
        private TextBox textBox178;
        private CheckBox checkBox179;
        private Button button180;
        private Button button181;
        private PictureBox pictureBox182;
        private TextBox textBox183;
        private TextBox textBox184;
        private CheckBox checkBox185;
        private Button button186;
        private Button button187;
        private PictureBox pictureBox188;
        private TextBox textBox189;
        private TextBox textBox190;
        private CheckBox checkBox191;
        private Button button192;
        private Button button193;
        private PictureBox pictureBox194;
        private Label label195;
        private TextBox textBox196;
        private Label label197;
        private Label label198;
        private TextBox textBox199;
        private CheckBox checkBox200;
        private TextBox textBox201;
        private Button button202;
        private CheckBox checkBox203;
        private NumericUpDown numericUpDown204;
        private Label label205;
        private TextBox textBox206;
        private TextBox textBox207;
        private TextBox textBox208;
        private Label label209;
        private TextBox textBox210;
        private TextBox textBox211;
        private TextBox textBox212;
        private Label label213;
        private TextBox textBox214;
        private TextBox textBox215;
        private TextBox textBox216;
        private Label label217;
        private TextBox textBox218;
        private TextBox textBox219;
        private TextBox textBox220;
        private TextBox textBox221;
        private TextBox textBox222;
        private TextBox textBox223;
        private Label label224;
        private Label label225;
        private CheckBox checkBox226;
        private CheckBox checkBox227;
        private CheckBox checkBox228;
        private TextBox textBox229;
        private Button button230;
        private CheckBox checkBox231;
        private Label label232;
        private Button button233;
        private Button button234;
        private Button button235;
        private Button button236;
        private Button button237;
        private Button button238;
        private Button button239;
        private Button button240;
        private Button button241;
        private CheckBox checkBox242;
        private CheckBox checkBox243;
        private CheckBox checkBox244;
        private CheckBox checkBox245;
        private CheckBox checkBox246;
        private CheckBox checkBox247;
        private CheckBox checkBox248;
        private CheckBox checkBox249;
        private CheckBox checkBox250;
        private TextBox textBox251;
        private TextBox textBox252;
        private TextBox textBox253;
        private TextBox textBox254;
        private TextBox textBox255;
        private TextBox textBox256;
        private TextBox textBox257;
        private TextBox textBox258;
        private TextBox textBox259;
        private RadioButton radioButton260;
        private RadioButton radioButton261;
        private Button button262;
        private CheckBox checkBox263;
        private TextBox textBox264;
        private TextBox textBox265;
        private TextBox textBox266;
        private TextBox textBox267;
        private TextBox textBox268;
        private TextBox textBox269;
        private TextBox textBox270;
        private TextBox textBox271;
        private TextBox textBox272;
        private CheckBox checkBox273;
        private CheckBox checkBox274;
        private CheckBox checkBox275;
        private CheckBox checkBox276;
        private CheckBox checkBox277;
        private CheckBox checkBox278;
        private CheckBox checkBox279;
        private CheckBox checkBox280;
        private CheckBox checkBox281;
        private Button button282;
        private Button button283;
        private Button button284;
        private Button button285;
        private Button button286;
        private Button button287;
        private Button button288;
        private Button button289;
        private Button button290;
        private TextBox textBox291;
        private Button button292;
        private CheckBox checkBox293;
        private TextBox textBox294;
        private TextBox textBox295;
        private TextBox textBox296;
        private TextBox textBox297;
        private TextBox textBox298;
        private TextBox textBox299;
        private TextBox textBox300;
        private TextBox textBox301;
        private TextBox textBox302;
        private TextBox textBox303;
        private TextBox textBox304;
        private TextBox textBox305;
        private TextBox textBox306;
        private TextBox textBox307;
        private TextBox textBox308;
        private TextBox textBox309;
        private TextBox textBox310;
        private TextBox textBox311;
        private TextBox textBox312;
        private Label label313;
        private TextBox textBox314;
        private Label label315;
        private TextBox textBox316;
        private Label label317;
        private TextBox textBox318;
        private Label label319;
        private TextBox textBox320;
        private Label label321;
        private Label label322;
        private TextBox textBox323;
        private TextBox textBox324;
        private TextBox textBox325;
        private Label label326;
        private TextBox textBox327;
        private Label label328;
        private TextBox textBox329;
        private TextBox textBox330;
        private TextBox textBox331;
        private Label label332;
        private Label label333;
        private ComboBox comboBox334;
        private Label label335;
        private ComboBox comboBox336;
        private Label label337;
        private ComboBox comboBox338;
        private Label label339;
        private ComboBox comboBox340;
        private Label label341;
        private ComboBox comboBox342;
        private Label label343;
        /// <summary>
        /// Setting Value outside Minimum..Maximum (0..100 by default) throws
        /// ArgumentOutOfRangeException, whereas Increment and PerformStep stop at the limits
        /// instead of throwing.
        /// </summary>
        private ProgressBar progressBar344;
        private CheckBox checkBox345;
        private CheckBox checkBox346;
        private CheckBox checkBox347;
        private CheckBox checkBox348;
        private CheckBox checkBox349;
        private Button button350;
        private Button button351;
        private CheckBox checkBox352;
        private TabPage BeimSpeichern2;
        private GroupBox groupBox353;
        private GroupBox groupBox354;
        private Button button355;
        private TextBox textBox356;
        private CheckBox checkBox357;
        private CheckBox checkBox358;
        private TextBox textBox359;
        private Button button360;
        private TextBox textBox361;
        private CheckBox checkBox362;
        private CheckBox checkBox363;
        private TextBox textBox364;
        private Button button365;
        private TextBox textBox366;
        private CheckBox checkBox367;
        private CheckBox checkBox368;
        private TextBox textBox369;
        private Button button370;
        private TextBox textBox371;
        private CheckBox checkBox372;
        private CheckBox checkBox373;
        private TextBox textBox374;
        private Button button375;
        private TextBox textBox376;
        private CheckBox checkBox377;
        private CheckBox checkBox378;
        private TextBox textBox379;
        private Button button380;
        private TextBox textBox381;
        private CheckBox checkBox382;
        private CheckBox checkBox383;
        private TextBox textBox384;
        private PictureBox pictureBox385;
        private Label label386;
        private Label label387;
        private PictureBox pictureBox388;
        private Label label389;
        private PictureBox pictureBox390;
        private GroupBox groupBox391;
        private Button button392;
        private TextBox textBox393;
        private CheckBox checkBox394;
        private CheckBox checkBox395;
        private TextBox textBox396;
        private Label label397;
        private Button button398;
        private TextBox textBox399;
        private CheckBox checkBox400;
        private CheckBox checkBox401;
        private TextBox textBox402;
        private CheckBox checkBox403;
        private TextBox textBox404;
        private CheckBox checkBox405;
        private Label label406;
        private Label label407;
        private Label label408;
        private Label label409;
        private Label label410;
        private Label label411;
        private Label label412;
        private CheckBox checkBox413;
        private CheckBox checkBox414;
        private Label label415;
        private TextBox textBox416;
        private Label label417;
        private CheckBox checkBox418;
        private GroupBox groupBox419;
        private Button button420;
        private TextBox textBox421;
        private Button button422;
        private TextBox textBox423;
        private Label label424;
        private TextBox textBox425;
        private RadioButton radioButton426;
        private RadioButton radioButton427;
        private Button button428;
        private CheckBox checkBox429;
        private TextBox textBox430;
        private TextBox textBox431;
        private TextBox textBox432;
        private Button button433;
        private Button button434;
        private TextBox textBox435;
        private TextBox textBox436;
        private CheckBox checkBox437;
        private Button button438;
        private Button button439;
        private TextBox textBox440;
        private TextBox textBox441;
        private CheckBox checkBox442;
        private Button button443;
        private Button button444;
        private TextBox textBox445;
        private TextBox textBox446;
        private CheckBox checkBox447;
        private PictureBox pictureBox448;
        private PictureBox pictureBox449;
        private PictureBox pictureBox450;
        private TextBox textBox451;
        private TextBox textBox452;
        private TextBox textBox453;
        private Button button454;
        private Button button455;
        private TextBox textBox456;
        private TextBox textBox457;
        private CheckBox checkBox458;
        private Button button459;
        private Button button460;
        private TextBox textBox461;
        private TextBox textBox462;
        private CheckBox checkBox463;
        private Button button464;
        private Button button465;
        private TextBox textBox466;
        private TextBox textBox467;
        private CheckBox checkBox468;
        private PictureBox pictureBox469;
        private PictureBox pictureBox470;
        private PictureBox pictureBox471;
        private CheckBox checkBox472;
        private CheckBox checkBox473;
        private Label label474;
        private ComboBox comboBox475;
        private ComboBox comboBox476;
        private ComboBox comboBox477;
        private CheckBox checkBox478;
        private RadioButton radioButton479;
        private RadioButton radioButton480;
        private RadioButton radioButton481;
        private CheckBox checkBox482;
        private TabPage BeimOeffnen;
        private CheckBox checkBox483;
        private GroupBox groupBox484;
        private Label label485;
        private Label label486;
        private ComboBox comboBox487;
        private Button button488;
        private Label label489;
        private TextBox textBox490;
        private CheckBox checkBox491;
        private PictureBox pictureBox492;
        private CheckBox checkBox493;
        /// <summary>
        /// One ToolTip component serves many controls: SetToolTip stores a separate text for each
        /// control passed to it, and passing null as the text removes that control's tip.
        /// </summary>
        private ToolTip toolTip494;
        private CheckBox checkBox495;
        /// <summary>
        /// Public, so other classes can read or set Checked directly; as an auto-check radio
        /// button, checking it unchecks the other auto-check radio buttons in the same container.
        /// </summary>
        public RadioButton RB_Leeren;
        private CheckBox checkBox496;
        private TextBox textBox497;
        private TextBox textBox498;
        private CheckBox checkBox499;
        private CheckBox checkBox500;
        private Label label501;
        private Label label502;
        private Label label503;
        private Label label504;
        private Label label505;
        private ComboBox comboBox506;
        private ComboBox comboBox507;
        private ComboBox comboBox508;
        private ComboBox comboBox509;
        private ComboBox comboBox510;
        private CheckBox checkBox511;
        private TabPage BeimSpeichernBlech;
        private Label label512;
        private Label label513;
        private GroupBox groupBox514;
        private Button button515;
        private Label label516;
        private TextBox textBox517;
        private TextBox textBox518;
        private Label label519;
        private Button button520;
        private Label label521;
        private Button button522;
        private TextBox textBox523;
        private CheckBox checkBox524;
        private Label label525;
        private CheckBox checkBox526;
        private CheckBox checkBox527;
        private CheckBox checkBox528;
        /// <summary>
        /// A DataGridView bound through DataSource edits the bound rows directly, while an unbound
        /// grid keeps its own Rows collection that must be filled and read by code.
        /// </summary>
        private DataGridView dataGridView529;
        private CheckBox checkBox530;
        private CheckBox checkBox531;
        private CheckBox checkBox532;
        private CheckBox checkBox533;
        private CheckBox checkBox534;
        private CheckBox checkBox535;
        private CheckBox checkBox536;
        private CheckBox checkBox537;
        private CheckBox checkBox538;
        private Label label539;
        private ComboBox comboBox540;
        private CheckBox checkBox541;
        private CheckBox checkBox542;
        private Label label543;
        private CheckBox checkBox544;
        private CheckBox checkBox545;
        private CheckBox checkBox546;
        private CheckBox checkBox547;
        private TextBox textBox548;
        private CheckBox checkBox549;
        private CheckBox checkBox550;
        private CheckBox checkBox551;
        private Button button552;
        private Label label553;
        private Label label554;
        private TextBox textBox555;
        private TextBox textBox556;
        private TextBox textBox557;
        private TextBox textBox558;
        private TextBox textBox559;
        private Button button560;
        private CheckBox checkBox561;
        private CheckBox checkBox562;
        private CheckBox checkBox563;
        private CheckBox checkBox564;
        private CheckBox checkBox565;
        private DataGridView dataGridView566;
        /// <summary>
        /// A DataGridViewTextBoxColumn shows and edits every cell as text; with DataPropertyName
        /// set it binds to the source column of that name, and a name that matches no source column
        /// leaves its cells empty.
        /// </summary>
        private DataGridViewTextBoxColumn textColumn567;
        private DataGridViewTextBoxColumn textColumn568;
        private DataGridViewTextBoxColumn textColumn569;
        private Label label570;
        private Label label571;
        private Label label572;
        private Label label573;
        /// <summary>
        /// Public, so code outside the form can set its Text; like any control it must be changed
        /// on the thread that created the form, so a worker thread has to go through Invoke or
        /// BeginInvoke.
        /// </summary>
        public Label label22;
        private Label label574;
        private Label label575;
        private Label label576;
        private Label label577;
        private Label label578;
        private Label label579;
        private Label label580;
        private Label label581;
        private Label label582;
        private Label label583;
        private PictureBox pictureBox584;
        private Label label585;
        private Label label586;
        private Label label587;
        private Label label588;
        private Label label589;
        private Label label590;
        private Label label591;
        private Label label592;
        private Label label593;
        private Label label594;
        private Label label595;
        private Label label596;
        private Label label597;
        private Label label598;
        private Label label599;
        private Label label600;
        private Label label601;
        private Label label602;
        private Label label603;
        private Label label604;
        private Label label605;
        private Label label606;
        private Label label607;
        private Label label608;
        private Label label609;
        private Label label610;
        private PictureBox pictureBox611;
        private Label label612;
        private Label label613;
        private Label label614;
        private Label label615;
        private Label label616;
        private Label label617;
        private Label label618;
        private Label label619;
        private PictureBox pictureBox620;
        private PictureBox pictureBox621;
        private PictureBox pictureBox622;
        private Label label623;
        private Label label624;
        private Panel panel625;
        private Label label626;
        private Button button627;
        private Button button628;
        private Label label629;
        /// <summary>
        /// A LinkLabel does nothing when clicked until a LinkClicked handler is attached; the event
        /// reports which link area was clicked.
        /// </summary>
        private LinkLabel linkLabel630;
        private Panel panel631;
        private Panel panel632;
        private Label label633;
        private DataGridViewTextBoxColumn textColumn634;
        private DataGridViewTextBoxColumn textColumn635;
        private DataGridViewTextBoxColumn textColumn636;
        private PictureBox pictureBox637;
        private PictureBox pictureBox638;
        private PictureBox pictureBox639;
        private PictureBox pictureBox640;
        private PictureBox pictureBox641;
        private LinkLabel linkLabel642;
        private PictureBox pictureBox643;
        private Label label39;
        private NumericUpDown numericUpDown645;
        private Label label646;
        private CheckBox checkBox647;
        private Button button648;
        private CheckBox checkBox649;
        private TextBox textBox650;
        private Label label651;
        private CheckBox checkBox652;
        private TextBox textBox653;
        private Label label654;
        private CheckBox checkBox655;
        private Button button656;
        private CheckBox checkBox657;
        private TextBox textBox658;
        private CheckBox checkBox659;
        private Label label660;
        private CheckBox checkBox661;
        private Label label662;
        private CheckBox checkBox663;
        private CheckBox checkBox664;
        private TabPage UpdateIProperties;
        private CheckBox checkBox665;
        private Label label666;
        private Label label667;
        private CheckBox checkBox668;
        /// <summary>
        /// These two grids are separate DataGridView instances, so selection, sorting and row state
        /// in one have no effect on the other unless both are bound to the same source.
        /// </summary>
        private DataGridView dataGridView669;
        private DataGridView dataGridView670;
        private TextBox textBox671;
        private Label label672;
        private Label label673;
        private Label label674;
        private Label label675;
        private Label label676;
        private CheckBox checkBox677;
        private Label label678;
        private Button button679;
        private Button button680;
        private Button button681;
        private CheckBox checkBox682;
        private CheckBox checkBox683;
        private Label label684;
        private RadioButton radioButton685;
        private RadioButton radioButton686;
        private RadioButton radioButton687;
        private CheckBox checkBox688;
        private TextBox textBox689;
        private Button button690;
        private Label label691;
        private CheckBox checkBox692;
        private CheckBox checkBox693;
        private CheckBox checkBox694;
        private TextBox textBox695;
        private Button button696;
        private Label label697;
        private TextBox textBox698;
        private TextBox textBox699;
        private Label label700;
        private Button button701;
        private Button button15;
        private Label label703;
        private Button button704;
        private CheckBox checkBox705;
        private TextBox textBox706;
        private Button button707;
        private Label label708;
        private TextBox textBox709;
        private TextBox textBox710;
        private TextBox textBox711;
        private TextBox textBox712;
        private TextBox textBox713;
        private Label label714;
        private TextBox textBox715;
        private Label label716;
        private Label label717;
        private Label label718;
        private Label label719;
        private Label label720;
        private Label label721;
        private Label label722;
        private Label label723;
        /// <summary>
        /// These three radio buttons form one exclusive set only when they sit in the same
        /// container; placed in different containers, each can be checked independently.
        /// </summary>
        private RadioButton radioButton724;
        private RadioButton radioButton725;
        private RadioButton radioButton726;
        private CheckBox checkBox727;
        private Label label728;
        private ComboBox comboBox729;
        private CheckBox checkBox730;
        private CheckBox checkBox731;
        /// <summary>
        /// A FlowLayoutPanel places its children one after another along FlowDirection and wraps
        /// them when WrapContents is true, so the order of its Controls collection decides the
        /// visual order.
        /// </summary>
        private FlowLayoutPanel flowPanel732;
        /// <summary>
        /// A TableLayoutPanel puts each child in a row and column cell; a child given no explicit
        /// cell takes the next free cell, and GrowStyle decides whether new rows or columns are
        /// added when every cell is already filled.
        /// </summary>
        private TableLayoutPanel tablePanel733;
        private FlowLayoutPanel flowPanel734;
        private FlowLayoutPanel flowPanel735;
        private TableLayoutPanel tablePanel736;
        private TableLayoutPanel tablePanel737;
        private TableLayoutPanel tablePanel738;
        private TableLayoutPanel tablePanel739;
        private TableLayoutPanel tablePanel740;
        private FlowLayoutPanel flowPanel741;
        private TableLayoutPanel tablePanel742;
        private TableLayoutPanel tablePanel743;
        private TableLayoutPanel tablePanel744;
        private FlowLayoutPanel flowPanel745;
        private TableLayoutPanel tablePanel746;
        private TableLayoutPanel tablePanel747;
        private FlowLayoutPanel flowPanel748;
        private TableLayoutPanel tablePanel749;
        private TableLayoutPanel tablePanel750;
        private TableLayoutPanel tablePanel751;
        private TableLayoutPanel tablePanel752;
        private TableLayoutPanel tablePanel753;
        private FlowLayoutPanel flowPanel754;
        private TableLayoutPanel tablePanel755;
        private TableLayoutPanel tablePanel756;
        private TableLayoutPanel tablePanel757;
        private FlowLayoutPanel flowPanel758;
        private TableLayoutPanel tablePanel759;
        private FlowLayoutPanel flowPanel760;
        private TableLayoutPanel tablePanel761;
        private TableLayoutPanel tablePanel762;
        private FlowLayoutPanel flowPanel763;
        private FlowLayoutPanel flowPanel764;
        private FlowLayoutPanel flowPanel765;
        private TableLayoutPanel tablePanel766;
        private TableLayoutPanel tablePanel767;
        private TableLayoutPanel tablePanel768;
        private TableLayoutPanel tablePanel769;
        private TableLayoutPanel tablePanel770;
        private TableLayoutPanel tablePanel771;
        private FlowLayoutPanel flowPanel772;
        private TableLayoutPanel tablePanel773;
        private TableLayoutPanel tablePanel774;
        private TableLayoutPanel tablePanel775;
        private TableLayoutPanel tablePanel776;
        private FlowLayoutPanel flowPanel777;
        private TableLayoutPanel tablePanel778;
        #endregion // Controls
        #endregion // Declarations

        #region SetWindowLong externe Funktion
        /// <summary>
        /// Imports user32's SetWindowLong; with no CharSet given, default Ansi marshaling lets the
        /// runtime bind it to the SetWindowLongA export. It returns the previous value stored at
        /// nIndex as an IntPtr, which is zero when the call fails and also when that previous value
        /// was zero; dwNewLong is an int, so any value passed must fit in 32 bits.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        #endregion // SetWindowLong externe Funktion
    }//public partial class end
}//end Namespace
