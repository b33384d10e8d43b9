using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace InventorTools
{
    /// <summary>
    /// The designer part of frmKonfig: every control the pieces declare or use, on its tab page, in the
    /// plainest layout (one flow panel per tab, group boxes stacked), and the hookups of their handlers.
    /// A control is named after its field; buttons, boxes, labels and pages show that name as their text.
    /// </summary>
    public partial class frmKonfig
    {
        // Controls and the table the pieces use but never declare.
        private Panel panel85;
        /// <summary>
        /// DataGridView1 and dataGridView1 are two separate grids whose names differ only in case.
        /// </summary>
        private DataGridView DataGridView1;
        private DataGridView dataGridView1;
        private DataGridView dataGridView2;
        private DataGridView dgvKonfig;
        private Label labPrintNamen;
        private Label lblDefaultxmlFile;
        private TextBox txtKonfigname;
        private TextBox stlConfigTextBox;
        private ComboBox cbox_Projekt;
        private CheckBox chkTe3DInventorTabpageEinschalten;
        private ComboBox cbHalbautomatCncDrehNRe24;
        private ComboBox cbHalbautomatCncDrehNRe32;
        private ComboBox cbHalbautomatCncDrehNRe36;
        private ComboBox cbHalbautomatCncDrehNRe60;
        private ComboBox cbHalbautomatCncDrehNRe65;
        private DataTable dt_DB;

        /// <summary>
        /// Every field is created before the reflection loop names it. Export.Name is set after
        /// that loop so the loop does not overwrite it. Inner group boxes are arranged before the
        /// box holding them, so the outer one is sized from their final size.
        /// </summary>
        private void InitializeComponent()
        {
            this.Components = new System.ComponentModel.Container();
            this.toolTip494 = new ToolTip(this.Components);
            this.mainTabs = new TabControl();
            BrowsernamenIPT = new TabPage(); BrowsernamenIAM = new TabPage(); KonfigurationIDW = new TabPage(); KonfigurationIPT = new TabPage(); KonfigurationIAM = new TabPage(); KonfigurationIPN = new TabPage();
            Eigenschaften = new TabPage(); Drucken = new TabPage(); Export = new TabPage(); BeimSpeichern = new TabPage(); Benutzerbefehle = new TabPage(); BeimSpeichern2 = new TabPage();
            BeimOeffnen = new TabPage(); BeimSpeichernBlech = new TabPage(); UpdateIProperties = new TabPage();
            comboBox1 = new ComboBox(); comboBox12 = new ComboBox(); comboBox17 = new ComboBox(); comboBox22 = new ComboBox(); comboBox28 = new ComboBox(); comboBox33 = new ComboBox();
            comboBox38 = new ComboBox(); comboBox39 = new ComboBox(); comboBox40 = new ComboBox(); comboBox41 = new ComboBox(); comboBox43 = new ComboBox(); comboBox46 = new ComboBox();
            comboBox47 = new ComboBox(); comboBox48 = new ComboBox(); comboBox334 = new ComboBox(); comboBox336 = new ComboBox(); comboBox338 = new ComboBox(); comboBox340 = new ComboBox();
            comboBox342 = new ComboBox(); comboBox475 = new ComboBox(); comboBox476 = new ComboBox(); comboBox477 = new ComboBox(); comboBox487 = new ComboBox(); comboBox506 = new ComboBox();
            comboBox507 = new ComboBox(); comboBox508 = new ComboBox(); comboBox509 = new ComboBox(); comboBox510 = new ComboBox(); comboBox540 = new ComboBox(); comboBox729 = new ComboBox();
            cbox_Projekt = new ComboBox(); cbHalbautomatCncDrehNRe24 = new ComboBox(); cbHalbautomatCncDrehNRe32 = new ComboBox(); cbHalbautomatCncDrehNRe36 = new ComboBox(); cbHalbautomatCncDrehNRe60 = new ComboBox(); cbHalbautomatCncDrehNRe65 = new ComboBox();
            button2 = new Button(); button3 = new Button(); button4 = new Button(); button5 = new Button(); button6 = new Button(); button87 = new Button();
            button91 = new Button(); button92 = new Button(); button93 = new Button(); button94 = new Button(); button95 = new Button(); button96 = new Button();
            button97 = new Button(); button98 = new Button(); button99 = new Button(); button100 = new Button(); button124 = new Button(); button162 = new Button();
            button163 = new Button(); button168 = new Button(); button169 = new Button(); button174 = new Button(); button175 = new Button(); button180 = new Button();
            button181 = new Button(); button186 = new Button(); button187 = new Button(); button192 = new Button(); button193 = new Button(); button202 = new Button();
            button230 = new Button(); button233 = new Button(); button234 = new Button(); button235 = new Button(); button236 = new Button(); button237 = new Button();
            button238 = new Button(); button239 = new Button(); button240 = new Button(); button241 = new Button(); button262 = new Button(); button282 = new Button();
            button283 = new Button(); button284 = new Button(); button285 = new Button(); button286 = new Button(); button287 = new Button(); button288 = new Button();
            button289 = new Button(); button290 = new Button(); button292 = new Button(); button350 = new Button(); button351 = new Button(); button355 = new Button();
            button360 = new Button(); button365 = new Button(); button370 = new Button(); button375 = new Button(); button380 = new Button(); button392 = new Button();
            button398 = new Button(); button420 = new Button(); button422 = new Button(); button428 = new Button(); button433 = new Button(); button434 = new Button();
            button438 = new Button(); button439 = new Button(); button443 = new Button(); button444 = new Button(); button454 = new Button(); button455 = new Button();
            button459 = new Button(); button460 = new Button(); button464 = new Button(); button465 = new Button(); button488 = new Button(); button515 = new Button();
            button520 = new Button(); button522 = new Button(); button552 = new Button(); button560 = new Button(); button627 = new Button(); button628 = new Button();
            button648 = new Button(); button656 = new Button(); button679 = new Button(); button680 = new Button(); button681 = new Button(); button690 = new Button();
            button696 = new Button(); button701 = new Button(); button15 = new Button(); button704 = new Button(); button707 = new Button();
            checkBox7 = new CheckBox(); checkBox8 = new CheckBox(); checkBox9 = new CheckBox(); checkBox10 = new CheckBox(); checkBox13 = new CheckBox(); checkBox14 = new CheckBox();
            checkBox15 = new CheckBox(); checkBox18 = new CheckBox(); checkBox19 = new CheckBox(); checkBox20 = new CheckBox(); checkBox23 = new CheckBox(); checkBox24 = new CheckBox();
            checkBox25 = new CheckBox(); checkBox29 = new CheckBox(); checkBox30 = new CheckBox(); checkBox31 = new CheckBox(); checkBox34 = new CheckBox(); checkBox35 = new CheckBox();
            checkBox36 = new CheckBox(); checkBox51 = new CheckBox(); checkBox52 = new CheckBox(); checkBox55 = new CheckBox(); checkBox90 = new CheckBox(); checkBox104 = new CheckBox();
            checkBox105 = new CheckBox(); checkBox106 = new CheckBox(); checkBox108 = new CheckBox(); checkBox110 = new CheckBox(); checkBox113 = new CheckBox(); checkBox115 = new CheckBox();
            checkBox117 = new CheckBox(); checkBox119 = new CheckBox(); checkBox120 = new CheckBox(); checkBox123 = new CheckBox(); checkBox125 = new CheckBox(); checkBox126 = new CheckBox();
            checkBox131 = new CheckBox(); checkBox134 = new CheckBox(); checkBox135 = new CheckBox(); checkBox139 = new CheckBox(); checkBox140 = new CheckBox(); checkBox141 = new CheckBox();
            checkBox142 = new CheckBox(); checkBox143 = new CheckBox(); checkBox144 = new CheckBox(); checkBox146 = new CheckBox(); checkBox147 = new CheckBox(); checkBox148 = new CheckBox();
            checkBox149 = new CheckBox(); checkBox150 = new CheckBox(); checkBox151 = new CheckBox(); checkBox152 = new CheckBox(); checkBox153 = new CheckBox(); checkBox154 = new CheckBox();
            checkBox167 = new CheckBox(); checkBox173 = new CheckBox(); checkBox179 = new CheckBox(); checkBox185 = new CheckBox(); checkBox191 = new CheckBox(); checkBox200 = new CheckBox();
            checkBox203 = new CheckBox(); checkBox226 = new CheckBox(); checkBox227 = new CheckBox(); checkBox228 = new CheckBox(); checkBox231 = new CheckBox(); checkBox242 = new CheckBox();
            checkBox243 = new CheckBox(); checkBox244 = new CheckBox(); checkBox245 = new CheckBox(); checkBox246 = new CheckBox(); checkBox247 = new CheckBox(); checkBox248 = new CheckBox();
            checkBox249 = new CheckBox(); checkBox250 = new CheckBox(); checkBox263 = new CheckBox(); checkBox273 = new CheckBox(); checkBox274 = new CheckBox(); checkBox275 = new CheckBox();
            checkBox276 = new CheckBox(); checkBox277 = new CheckBox(); checkBox278 = new CheckBox(); checkBox279 = new CheckBox(); checkBox280 = new CheckBox(); checkBox281 = new CheckBox();
            checkBox293 = new CheckBox(); checkBox345 = new CheckBox(); checkBox346 = new CheckBox(); checkBox347 = new CheckBox(); checkBox348 = new CheckBox(); checkBox349 = new CheckBox();
            checkBox352 = new CheckBox(); checkBox357 = new CheckBox(); checkBox358 = new CheckBox(); checkBox362 = new CheckBox(); checkBox363 = new CheckBox(); checkBox367 = new CheckBox();
            checkBox368 = new CheckBox(); checkBox372 = new CheckBox(); checkBox373 = new CheckBox(); checkBox377 = new CheckBox(); checkBox378 = new CheckBox(); checkBox382 = new CheckBox();
            checkBox383 = new CheckBox(); checkBox394 = new CheckBox(); checkBox395 = new CheckBox(); checkBox400 = new CheckBox(); checkBox401 = new CheckBox(); checkBox403 = new CheckBox();
            checkBox405 = new CheckBox(); checkBox413 = new CheckBox(); checkBox414 = new CheckBox(); checkBox418 = new CheckBox(); checkBox429 = new CheckBox(); checkBox437 = new CheckBox();
            checkBox442 = new CheckBox(); checkBox447 = new CheckBox(); checkBox458 = new CheckBox(); checkBox463 = new CheckBox(); checkBox468 = new CheckBox(); checkBox472 = new CheckBox();
            checkBox473 = new CheckBox(); checkBox478 = new CheckBox(); checkBox482 = new CheckBox(); checkBox483 = new CheckBox(); checkBox491 = new CheckBox(); checkBox493 = new CheckBox();
            checkBox495 = new CheckBox(); checkBox496 = new CheckBox(); checkBox499 = new CheckBox(); checkBox500 = new CheckBox(); checkBox511 = new CheckBox(); checkBox524 = new CheckBox();
            checkBox526 = new CheckBox(); checkBox527 = new CheckBox(); checkBox528 = new CheckBox(); checkBox530 = new CheckBox(); checkBox531 = new CheckBox(); checkBox532 = new CheckBox();
            checkBox533 = new CheckBox(); checkBox534 = new CheckBox(); checkBox535 = new CheckBox(); checkBox536 = new CheckBox(); checkBox537 = new CheckBox(); checkBox538 = new CheckBox();
            checkBox541 = new CheckBox(); checkBox542 = new CheckBox(); checkBox544 = new CheckBox(); checkBox545 = new CheckBox(); checkBox546 = new CheckBox(); checkBox547 = new CheckBox();
            checkBox549 = new CheckBox(); checkBox550 = new CheckBox(); checkBox551 = new CheckBox(); checkBox561 = new CheckBox(); checkBox562 = new CheckBox(); checkBox563 = new CheckBox();
            checkBox564 = new CheckBox(); checkBox565 = new CheckBox(); checkBox647 = new CheckBox(); checkBox649 = new CheckBox(); checkBox652 = new CheckBox(); checkBox655 = new CheckBox();
            checkBox657 = new CheckBox(); checkBox659 = new CheckBox(); checkBox661 = new CheckBox(); checkBox663 = new CheckBox(); checkBox664 = new CheckBox(); checkBox665 = new CheckBox();
            checkBox668 = new CheckBox(); checkBox677 = new CheckBox(); checkBox682 = new CheckBox(); checkBox683 = new CheckBox(); checkBox688 = new CheckBox(); checkBox692 = new CheckBox();
            checkBox693 = new CheckBox(); checkBox694 = new CheckBox(); checkBox705 = new CheckBox(); checkBox727 = new CheckBox(); checkBox730 = new CheckBox(); checkBox731 = new CheckBox();
            chkTe3DInventorTabpageEinschalten = new CheckBox();
            groupBox11 = new GroupBox(); groupBox16 = new GroupBox(); groupBox21 = new GroupBox(); groupBox27 = new GroupBox(); groupBox32 = new GroupBox(); groupBox137 = new GroupBox();
            groupBox138 = new GroupBox(); groupBox145 = new GroupBox(); groupBox353 = new GroupBox(); groupBox354 = new GroupBox(); groupBox391 = new GroupBox(); groupBox419 = new GroupBox();
            groupBox484 = new GroupBox(); groupBox514 = new GroupBox();
            pictureBox26 = new PictureBox(); pictureBox37 = new PictureBox(); pictureBox49 = new PictureBox(); pictureBox50 = new PictureBox(); pictureBox62 = new PictureBox(); pictureBox164 = new PictureBox();
            pictureBox170 = new PictureBox(); pictureBox176 = new PictureBox(); pictureBox182 = new PictureBox(); pictureBox188 = new PictureBox(); pictureBox194 = new PictureBox(); pictureBox385 = new PictureBox();
            pictureBox388 = new PictureBox(); pictureBox390 = new PictureBox(); pictureBox448 = new PictureBox(); pictureBox449 = new PictureBox(); pictureBox450 = new PictureBox(); pictureBox469 = new PictureBox();
            pictureBox470 = new PictureBox(); pictureBox471 = new PictureBox(); pictureBox492 = new PictureBox(); pictureBox584 = new PictureBox(); pictureBox611 = new PictureBox(); pictureBox620 = new PictureBox();
            pictureBox621 = new PictureBox(); pictureBox622 = new PictureBox(); pictureBox637 = new PictureBox(); pictureBox638 = new PictureBox(); pictureBox639 = new PictureBox(); pictureBox640 = new PictureBox();
            pictureBox641 = new PictureBox(); pictureBox643 = new PictureBox();
            label42 = new Label(); label60 = new Label(); label61 = new Label(); label63 = new Label(); label64 = new Label(); label65 = new Label();
            label66 = new Label(); label75 = new Label(); label79 = new Label(); label81 = new Label(); label85 = new Label(); label86 = new Label();
            label88 = new Label(); label89 = new Label(); label121 = new Label(); label128 = new Label(); label129 = new Label(); label133 = new Label();
            label136 = new Label(); label160 = new Label(); label195 = new Label(); label197 = new Label(); label198 = new Label(); label205 = new Label();
            label209 = new Label(); label213 = new Label(); label217 = new Label(); label224 = new Label(); label225 = new Label(); label232 = new Label();
            label313 = new Label(); label315 = new Label(); label317 = new Label(); label319 = new Label(); label321 = new Label(); label322 = new Label();
            label326 = new Label(); label328 = new Label(); label332 = new Label(); label333 = new Label(); label335 = new Label(); label337 = new Label();
            label339 = new Label(); label341 = new Label(); label343 = new Label(); label386 = new Label(); label387 = new Label(); label389 = new Label();
            label397 = new Label(); label406 = new Label(); label407 = new Label(); label408 = new Label(); label409 = new Label(); label410 = new Label();
            label411 = new Label(); label412 = new Label(); label415 = new Label(); label417 = new Label(); label424 = new Label(); label474 = new Label();
            label485 = new Label(); label486 = new Label(); label489 = new Label(); label501 = new Label(); label502 = new Label(); label503 = new Label();
            label504 = new Label(); label505 = new Label(); label512 = new Label(); label513 = new Label(); label516 = new Label(); label519 = new Label();
            label521 = new Label(); label525 = new Label(); label539 = new Label(); label543 = new Label(); label553 = new Label(); label554 = new Label();
            label570 = new Label(); label571 = new Label(); label572 = new Label(); label573 = new Label(); label22 = new Label(); label574 = new Label();
            label575 = new Label(); label576 = new Label(); label577 = new Label(); label578 = new Label(); label579 = new Label(); label580 = new Label();
            label581 = new Label(); label582 = new Label(); label583 = new Label(); label585 = new Label(); label586 = new Label(); label587 = new Label();
            label588 = new Label(); label589 = new Label(); label590 = new Label(); label591 = new Label(); label592 = new Label(); label593 = new Label();
            label594 = new Label(); label595 = new Label(); label596 = new Label(); label597 = new Label(); label598 = new Label(); label599 = new Label();
            label600 = new Label(); label601 = new Label(); label602 = new Label(); label603 = new Label(); label604 = new Label(); label605 = new Label();
            label606 = new Label(); label607 = new Label(); label608 = new Label(); label609 = new Label(); label610 = new Label(); label612 = new Label();
            label613 = new Label(); label614 = new Label(); label615 = new Label(); label616 = new Label(); label617 = new Label(); label618 = new Label();
            label619 = new Label(); label623 = new Label(); label624 = new Label(); label626 = new Label(); label629 = new Label(); label633 = new Label();
            label39 = new Label(); label646 = new Label(); label651 = new Label(); label654 = new Label(); label660 = new Label(); label662 = new Label();
            label666 = new Label(); label667 = new Label(); label672 = new Label(); label673 = new Label(); label674 = new Label(); label675 = new Label();
            label676 = new Label(); label678 = new Label(); label684 = new Label(); label691 = new Label(); label697 = new Label(); label700 = new Label();
            label703 = new Label(); label708 = new Label(); label714 = new Label(); label716 = new Label(); label717 = new Label(); label718 = new Label();
            label719 = new Label(); label720 = new Label(); label721 = new Label(); label722 = new Label(); label723 = new Label(); label728 = new Label();
            labPrintNamen = new Label(); lblDefaultxmlFile = new Label();
            radioButton44 = new RadioButton(); radioButton45 = new RadioButton(); radioButton54 = new RadioButton(); radioButton56 = new RadioButton(); radioButton57 = new RadioButton(); radioButton58 = new RadioButton();
            radioButton59 = new RadioButton(); radioButton260 = new RadioButton(); radioButton261 = new RadioButton(); radioButton426 = new RadioButton(); radioButton427 = new RadioButton(); radioButton479 = new RadioButton();
            radioButton480 = new RadioButton(); radioButton481 = new RadioButton(); RB_Leeren = new RadioButton(); radioButton685 = new RadioButton(); radioButton686 = new RadioButton(); radioButton687 = new RadioButton();
            radioButton724 = new RadioButton(); radioButton725 = new RadioButton(); radioButton726 = new RadioButton();
            textBox53 = new TextBox(); textBox67 = new TextBox(); textBox68 = new TextBox(); textBox69 = new TextBox(); textBox70 = new TextBox(); textBox71 = new TextBox();
            textBox72 = new TextBox(); textBox73 = new TextBox(); textBox74 = new TextBox(); textBox76 = new TextBox(); textBox77 = new TextBox(); textBox78 = new TextBox();
            textBox80 = new TextBox(); textBox82 = new TextBox(); textBox83 = new TextBox(); textBox84 = new TextBox(); textBox101 = new TextBox(); textBox102 = new TextBox();
            textBox103 = new TextBox(); textBox107 = new TextBox(); textBox109 = new TextBox(); textBox111 = new TextBox(); textBox112 = new TextBox(); textBox114 = new TextBox();
            textBox116 = new TextBox(); textBox118 = new TextBox(); textBox122 = new TextBox(); textBox130 = new TextBox(); textBox132 = new TextBox(); textBox155 = new TextBox();
            textBox156 = new TextBox(); textBox157 = new TextBox(); textBox158 = new TextBox(); textBox159 = new TextBox(); textBox161 = new TextBox(); textBox165 = new TextBox();
            textBox166 = new TextBox(); textBox171 = new TextBox(); textBox172 = new TextBox(); textBox177 = new TextBox(); textBox178 = new TextBox(); textBox183 = new TextBox();
            textBox184 = new TextBox(); textBox189 = new TextBox(); textBox190 = new TextBox(); textBox196 = new TextBox(); textBox199 = new TextBox(); textBox201 = new TextBox();
            textBox206 = new TextBox(); textBox207 = new TextBox(); textBox208 = new TextBox(); textBox210 = new TextBox(); textBox211 = new TextBox(); textBox212 = new TextBox();
            textBox214 = new TextBox(); textBox215 = new TextBox(); textBox216 = new TextBox(); textBox218 = new TextBox(); textBox219 = new TextBox(); textBox220 = new TextBox();
            textBox221 = new TextBox(); textBox222 = new TextBox(); textBox223 = new TextBox(); textBox229 = new TextBox(); textBox251 = new TextBox(); textBox252 = new TextBox();
            textBox253 = new TextBox(); textBox254 = new TextBox(); textBox255 = new TextBox(); textBox256 = new TextBox(); textBox257 = new TextBox(); textBox258 = new TextBox();
            textBox259 = new TextBox(); textBox264 = new TextBox(); textBox265 = new TextBox(); textBox266 = new TextBox(); textBox267 = new TextBox(); textBox268 = new TextBox();
            textBox269 = new TextBox(); textBox270 = new TextBox(); textBox271 = new TextBox(); textBox272 = new TextBox(); textBox291 = new TextBox(); textBox294 = new TextBox();
            textBox295 = new TextBox(); textBox296 = new TextBox(); textBox297 = new TextBox(); textBox298 = new TextBox(); textBox299 = new TextBox(); textBox300 = new TextBox();
            textBox301 = new TextBox(); textBox302 = new TextBox(); textBox303 = new TextBox(); textBox304 = new TextBox(); textBox305 = new TextBox(); textBox306 = new TextBox();
            textBox307 = new TextBox(); textBox308 = new TextBox(); textBox309 = new TextBox(); textBox310 = new TextBox(); textBox311 = new TextBox(); textBox312 = new TextBox();
            textBox314 = new TextBox(); textBox316 = new TextBox(); textBox318 = new TextBox(); textBox320 = new TextBox(); textBox323 = new TextBox(); textBox324 = new TextBox();
            textBox325 = new TextBox(); textBox327 = new TextBox(); textBox329 = new TextBox(); textBox330 = new TextBox(); textBox331 = new TextBox(); textBox356 = new TextBox();
            textBox359 = new TextBox(); textBox361 = new TextBox(); textBox364 = new TextBox(); textBox366 = new TextBox(); textBox369 = new TextBox(); textBox371 = new TextBox();
            textBox374 = new TextBox(); textBox376 = new TextBox(); textBox379 = new TextBox(); textBox381 = new TextBox(); textBox384 = new TextBox(); textBox393 = new TextBox();
            textBox396 = new TextBox(); textBox399 = new TextBox(); textBox402 = new TextBox(); textBox404 = new TextBox(); textBox416 = new TextBox(); textBox421 = new TextBox();
            textBox423 = new TextBox(); textBox425 = new TextBox(); textBox430 = new TextBox(); textBox431 = new TextBox(); textBox432 = new TextBox(); textBox435 = new TextBox();
            textBox436 = new TextBox(); textBox440 = new TextBox(); textBox441 = new TextBox(); textBox445 = new TextBox(); textBox446 = new TextBox(); textBox451 = new TextBox();
            textBox452 = new TextBox(); textBox453 = new TextBox(); textBox456 = new TextBox(); textBox457 = new TextBox(); textBox461 = new TextBox(); textBox462 = new TextBox();
            textBox466 = new TextBox(); textBox467 = new TextBox(); textBox490 = new TextBox(); textBox497 = new TextBox(); textBox498 = new TextBox(); textBox517 = new TextBox();
            textBox518 = new TextBox(); textBox523 = new TextBox(); textBox548 = new TextBox(); textBox555 = new TextBox(); textBox556 = new TextBox(); textBox557 = new TextBox();
            textBox558 = new TextBox(); textBox559 = new TextBox(); textBox650 = new TextBox(); textBox653 = new TextBox(); textBox658 = new TextBox(); textBox671 = new TextBox();
            textBox689 = new TextBox(); textBox695 = new TextBox(); textBox698 = new TextBox(); textBox699 = new TextBox(); textBox706 = new TextBox(); textBox709 = new TextBox();
            textBox710 = new TextBox(); textBox711 = new TextBox(); textBox712 = new TextBox(); textBox713 = new TextBox(); textBox715 = new TextBox(); txtKonfigname = new TextBox();
            stlConfigTextBox = new TextBox();
            NUD_Bildbreite = new NumericUpDown(); numericUpDown127 = new NumericUpDown(); numericUpDown204 = new NumericUpDown(); numericUpDown645 = new NumericUpDown();
            progressBar344 = new ProgressBar();
            dataGridView529 = new DataGridView(); dataGridView566 = new DataGridView(); dataGridView669 = new DataGridView(); dataGridView670 = new DataGridView(); DataGridView1 = new DataGridView(); dataGridView1 = new DataGridView();
            dataGridView2 = new DataGridView(); dgvKonfig = new DataGridView();
            panel625 = new Panel(); panel631 = new Panel(); panel632 = new Panel(); panel85 = new Panel();
            linkLabel630 = new LinkLabel(); linkLabel642 = new LinkLabel();
            flowPanel732 = new FlowLayoutPanel(); flowPanel734 = new FlowLayoutPanel(); flowPanel735 = new FlowLayoutPanel(); flowPanel741 = new FlowLayoutPanel(); flowPanel745 = new FlowLayoutPanel(); flowPanel748 = new FlowLayoutPanel();
            flowPanel754 = new FlowLayoutPanel(); flowPanel758 = new FlowLayoutPanel(); flowPanel760 = new FlowLayoutPanel(); flowPanel763 = new FlowLayoutPanel(); flowPanel764 = new FlowLayoutPanel(); flowPanel765 = new FlowLayoutPanel();
            flowPanel772 = new FlowLayoutPanel(); flowPanel777 = new FlowLayoutPanel();
            tablePanel733 = new TableLayoutPanel(); tablePanel736 = new TableLayoutPanel(); tablePanel737 = new TableLayoutPanel(); tablePanel738 = new TableLayoutPanel(); tablePanel739 = new TableLayoutPanel(); tablePanel740 = new TableLayoutPanel();
            tablePanel742 = new TableLayoutPanel(); tablePanel743 = new TableLayoutPanel(); tablePanel744 = new TableLayoutPanel(); tablePanel746 = new TableLayoutPanel(); tablePanel747 = new TableLayoutPanel(); tablePanel749 = new TableLayoutPanel();
            tablePanel750 = new TableLayoutPanel(); tablePanel751 = new TableLayoutPanel(); tablePanel752 = new TableLayoutPanel(); tablePanel753 = new TableLayoutPanel(); tablePanel755 = new TableLayoutPanel(); tablePanel756 = new TableLayoutPanel();
            tablePanel757 = new TableLayoutPanel(); tablePanel759 = new TableLayoutPanel(); tablePanel761 = new TableLayoutPanel(); tablePanel762 = new TableLayoutPanel(); tablePanel766 = new TableLayoutPanel(); tablePanel767 = new TableLayoutPanel();
            tablePanel768 = new TableLayoutPanel(); tablePanel769 = new TableLayoutPanel(); tablePanel770 = new TableLayoutPanel(); tablePanel771 = new TableLayoutPanel(); tablePanel773 = new TableLayoutPanel(); tablePanel774 = new TableLayoutPanel();
            tablePanel775 = new TableLayoutPanel(); tablePanel776 = new TableLayoutPanel(); tablePanel778 = new TableLayoutPanel();
            textColumn567 = new DataGridViewTextBoxColumn(); textColumn568 = new DataGridViewTextBoxColumn(); textColumn569 = new DataGridViewTextBoxColumn(); textColumn634 = new DataGridViewTextBoxColumn(); textColumn635 = new DataGridViewTextBoxColumn(); textColumn636 = new DataGridViewTextBoxColumn();
            this.SuspendLayout();

            foreach (FieldInfo feld in typeof(frmKonfig).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                if (feld.GetValue(this) is Control c)
                {
                    c.Name = feld.Name;
                    if (c is ButtonBase || c is Label || c is GroupBox || c is TabPage) c.Text = feld.Name;
                    if (c is ButtonBase || c is Label) c.AutoSize = true;
                    if (c is PictureBox) c.Size = new Size(24, 24);
                }
            }
            // Export_Leave, the Leave handler of this page, saves it under this name.
            Export.Name = "epplan";

            label629.Font = new Font(this.Font.FontFamily, 15.75F);
            Anordnen(groupBox11, false, comboBox12, checkBox13, checkBox14, checkBox15, comboBox38);
            Anordnen(groupBox16, false, comboBox17, checkBox18, checkBox19, checkBox20, comboBox39);
            Anordnen(groupBox21, false, comboBox22, checkBox23, checkBox24, checkBox25, pictureBox26, comboBox40);
            Anordnen(groupBox27, false, comboBox28, checkBox29, checkBox30, checkBox31, comboBox41);
            Anordnen(groupBox32, false, comboBox33, checkBox34, checkBox35, checkBox36, pictureBox37, comboBox43);
            Anordnen(groupBox138, false, checkBox139, checkBox140, checkBox141, checkBox142, checkBox143, checkBox144);
            Anordnen(groupBox145, false, checkBox146, checkBox147, checkBox148, checkBox149, checkBox150, checkBox151);
            Anordnen(groupBox137, false, groupBox138, groupBox145);
            Anordnen(groupBox353, false, button355, textBox356, checkBox357, checkBox358, textBox359, button360, textBox361, checkBox362,
                checkBox363, textBox364, button365, textBox366, checkBox367, checkBox368, textBox369);
            Anordnen(groupBox354, false, button370, textBox371, checkBox372, checkBox373, textBox374, button375, textBox376, checkBox377,
                checkBox378, textBox379, button380, textBox381, checkBox382, checkBox383, textBox384);
            Anordnen(groupBox391, false, button392, textBox393, checkBox394, checkBox395, textBox396, label397, button398, textBox399,
                checkBox400, checkBox401, textBox402, checkBox403, textBox404, checkBox405);
            Anordnen(groupBox419, false, checkBox418, button420, textBox421, button422, textBox423, label424);
            Anordnen(groupBox484, false, label485, label486, comboBox487, button488, label489, textBox490, checkBox491, pictureBox492,
                checkBox493, checkBox495, RB_Leeren, checkBox496, textBox497, textBox498, checkBox499, checkBox500,
                label501, label502, label503, label504, label505, comboBox506, comboBox507, comboBox508,
                comboBox509, comboBox510, checkBox511);
            Anordnen(groupBox514, false, button515, label516, textBox517, textBox518, label519, button520, label521, button522,
                textBox523, checkBox524, label525, checkBox526, checkBox527, checkBox528);
            Anordnen(panel85, false, groupBox353, groupBox354, pictureBox385, label386, label387, pictureBox388, label389, pictureBox390,
                groupBox391, label406, label407, label408, label409, label410, label411, label412,
                checkBox413, label415, textBox416, label417);
            Anordnen(panel625, true, label626, button627, button628, label629, linkLabel630);
            Anordnen(panel631, true, comboBox1, button2, button3, radioButton44, radioButton45, label136, button230, checkBox414,
                button15);
            Anordnen(panel632, true, button4, button5, button6, label633, pictureBox637, pictureBox638, pictureBox639, pictureBox640,
                pictureBox641, linkLabel642, pictureBox643, label39);

            flowPanel732.Controls.AddRange(new Control[] {
                comboBox46, comboBox47, comboBox48, pictureBox49, pictureBox50, checkBox51, checkBox52, textBox53,
                radioButton54, checkBox55, radioButton56, radioButton57, radioButton58, radioButton59, label60, label61,
                pictureBox62, label63, label64, label65, label66,
            });
            flowPanel734.Controls.AddRange(new Control[] {
                textBox67, textBox68, textBox69, textBox70, textBox71, textBox72, textBox73, textBox74,
                label75, textBox76, textBox77, textBox78, label79, textBox80, label81, textBox82,
                textBox83, textBox84, label85, label86, panel85,
            });
            tablePanel743.Controls.AddRange(new Control[] {
                checkBox7, checkBox8, checkBox9, checkBox10, textBox425, radioButton426, radioButton427, button428,
            });
            flowPanel735.Controls.AddRange(new Control[] {
                groupBox11, groupBox16, groupBox21, groupBox27, groupBox32, label42, label332, label333,
                comboBox334, label335, comboBox336, label337, comboBox338, label339, comboBox340, label341,
                comboBox342, label343, progressBar344, checkBox345, checkBox346, checkBox347, checkBox348, checkBox349,
                button350, button351, checkBox352, DataGridView1, labPrintNamen,
            });
            flowPanel741.Controls.AddRange(new Control[] {
                button87, label88, label89, NUD_Bildbreite, checkBox90, button91, button92, button93,
                button94, button95, button96, button97, button98, button99, button100, textBox101,
                textBox102, textBox103, checkBox104, checkBox105, checkBox106, textBox107, checkBox108, textBox109,
                checkBox110, textBox111, textBox112, checkBox113, textBox114, checkBox115, textBox116, checkBox117,
                textBox118, checkBox119, checkBox120, label121, textBox122, checkBox123, button124, checkBox125,
                checkBox126, numericUpDown127, label128, label129, textBox130, checkBox131, textBox132, label133,
                checkBox134, checkBox135, checkBox472, checkBox473, label474, comboBox475, comboBox476, comboBox477,
                checkBox478, radioButton479, radioButton480, radioButton481, checkBox482, dataGridView566, button656, checkBox657,
                textBox658, dgvKonfig, stlConfigTextBox, cbox_Projekt,
            });
            flowPanel760.Controls.AddRange(new Control[] {
                groupBox137, checkBox153, checkBox154, numericUpDown645, label646, checkBox647, button648, checkBox649,
                textBox650, label651, checkBox652, textBox653, label654, checkBox655,
            });
            flowPanel745.Controls.AddRange(new Control[] {
                textBox155, textBox156, textBox157, textBox158, textBox159, label160, textBox161, button162,
                button163, pictureBox164, textBox165, textBox166, checkBox167, button168, button169, pictureBox170,
                textBox171, textBox172, checkBox173, button174, button175, pictureBox176, textBox177, textBox178,
                checkBox179, button180, button181, pictureBox182, textBox183, textBox184, checkBox185, button186,
                button187, pictureBox188, textBox189, textBox190, checkBox191, button192, button193, pictureBox194,
                label195, textBox196, label197, label198, textBox199, checkBox200, textBox201, button202,
                checkBox203, numericUpDown204, label205, textBox206, textBox207, textBox208, label209, textBox210,
                textBox211, textBox212, label213, textBox214, textBox215, textBox216, label217, textBox218,
                textBox219, textBox220, textBox221, textBox222, textBox223, label224, label225, checkBox226,
                checkBox227, checkBox228, textBox229, checkBox231, label232, button233, button234, button235,
                button236, button237, button238, button239, button240, button241, checkBox242, checkBox243,
                checkBox244, checkBox245, checkBox246, checkBox247, checkBox248, checkBox249, checkBox250, textBox251,
                textBox252, textBox253, textBox254, textBox255, textBox256, textBox257, textBox258, textBox259,
                radioButton260, radioButton261, button262, checkBox263, textBox264, textBox265, textBox266, textBox267,
                textBox268, textBox269, textBox270, textBox271, textBox272, checkBox273, checkBox274, checkBox275,
                checkBox276, checkBox277, checkBox278, checkBox279, checkBox280, checkBox281, button282, button283,
                button284, button285, button286, button287, button288, button289, button290, textBox291,
                button292, checkBox293, textBox294, textBox295, textBox296, textBox297, textBox298, textBox299,
                textBox300, textBox301, textBox302, textBox303, textBox304, textBox305, textBox306, textBox307,
                textBox308, textBox309, textBox310, textBox311, textBox312, label313, textBox314, label315,
                textBox316, label317, textBox318, label319, textBox320, label321, label322, textBox323,
                textBox324, textBox325, label326, textBox327, label328, textBox329, textBox330, textBox331,
                checkBox429, textBox430, textBox431, textBox432, button433, button434, textBox435, textBox436,
                checkBox437, button438, button439, textBox440, textBox441, checkBox442, button443, button444,
                textBox445, textBox446, checkBox447, pictureBox448, pictureBox449, pictureBox450, textBox451, textBox452,
                textBox453, button454, button455, textBox456, textBox457, checkBox458, button459, button460,
                textBox461, textBox462, checkBox463, button464, button465, textBox466, textBox467, checkBox468,
                pictureBox469, pictureBox470, pictureBox471,
            });
            flowPanel758.Controls.AddRange(new Control[] {
                checkBox483, groupBox484, checkBox688, textBox689, button690, label691, checkBox692, checkBox693,
                checkBox694, textBox695, button696, label697, textBox698, textBox699, label700, button701,
                label703, button704, checkBox705, textBox706, button707, chkTe3DInventorTabpageEinschalten, cbHalbautomatCncDrehNRe24, cbHalbautomatCncDrehNRe32,
                cbHalbautomatCncDrehNRe36, cbHalbautomatCncDrehNRe60, cbHalbautomatCncDrehNRe65,
            });
            flowPanel763.Controls.AddRange(new Control[] {
                label512, label513, groupBox514, dataGridView529, checkBox530, checkBox531, checkBox532, checkBox533,
                checkBox534, checkBox535, checkBox536, checkBox537, checkBox538, label539, comboBox540, checkBox541,
                checkBox542, label543, checkBox544, checkBox545, checkBox546, checkBox547, textBox548, checkBox549,
                checkBox550, checkBox551, button552, label553, label554, textBox555, textBox556, textBox557,
                textBox558, textBox559, button560, checkBox561, checkBox562, checkBox563, checkBox564, checkBox565,
                label570, label571, label572, label573, label22, label574, label575, label576,
                label577, label578, label579, label580, label581, label582, label583, pictureBox584,
                label585, label586, label587, label588, label589, label590, label591, label592,
                label593, label594, label595, label596, label597, label598, label599, label600,
                label601, label602, label603, label604, label605, label606, label607, label608,
                label609, label610, pictureBox611, label612, label613, label614, label615, label616,
                label617, label618, label619, pictureBox620, pictureBox621, pictureBox622, label623, label624,
                checkBox659, label660, checkBox661, label662, checkBox663, label708, textBox709, textBox710,
                textBox711, textBox712, textBox713, label714, textBox715, label716, label717, label718,
                label719, label720, label721, label722, label723, radioButton724, radioButton725, radioButton726,
                checkBox727, label728, comboBox729, checkBox730, checkBox731, lblDefaultxmlFile, txtKonfigname,
            });
            flowPanel764.Controls.AddRange(new Control[] {
                checkBox664, checkBox665, label666, label667, checkBox668, dataGridView669, dataGridView670, textBox671,
                label672, label673, label674, label675, label676, checkBox677, label678, button679,
                button680, button681, checkBox682, checkBox683, label684, radioButton685, radioButton686, radioButton687,
                dataGridView1, dataGridView2,
            });
            tablePanel743.ColumnCount = 4;
            foreach (Control seite in new Control[] { flowPanel732, flowPanel734, tablePanel743, flowPanel735, flowPanel741, flowPanel760, flowPanel745, panel85, flowPanel758, flowPanel763, flowPanel764 })
            {
                seite.Dock = DockStyle.Fill;
                ((ScrollableControl)seite).AutoScroll = true;
            }
            BrowsernamenIPT.Controls.Add(flowPanel732);
            BrowsernamenIAM.Controls.Add(flowPanel734);
            Eigenschaften.Controls.Add(tablePanel743);
            Drucken.Controls.Add(flowPanel735);
            Export.Controls.Add(flowPanel741);
            BeimSpeichern.Controls.Add(flowPanel760);
            Benutzerbefehle.Controls.Add(flowPanel745);
            BeimSpeichern2.Controls.Add(panel85);
            BeimOeffnen.Controls.Add(flowPanel758);
            BeimSpeichernBlech.Controls.Add(flowPanel763);
            UpdateIProperties.Controls.Add(flowPanel764);
            checkBox152.Dock = DockStyle.Top;
            groupBox419.Dock = DockStyle.Top;
            BeimSpeichern.Controls.AddRange(new Control[] { checkBox152, groupBox419 });
            textColumn567.DataPropertyName = textColumn567.Name;
            textColumn568.DataPropertyName = textColumn568.Name;
            textColumn569.DataPropertyName = textColumn569.Name;
            dataGridView566.AutoGenerateColumns = false;
            dataGridView566.Columns.AddRange(textColumn567, textColumn568, textColumn569);
            dt_DB = new DataTable("DB");
            dt_DB.Columns.Add(textColumn567.Name);
            dt_DB.Columns.Add(textColumn568.Name);
            dt_DB.Columns.Add(textColumn569.Name);
            dataGridView566.DataSource = dt_DB;
            dgvKonfig.Columns.AddRange(textColumn634, textColumn635, textColumn636);
            button4.Enabled = false;
            comboBox475.Items.Add("");
            comboBox476.Items.Add("");
            comboBox477.Items.Add("");

            mainTabs.TabPages.AddRange(new TabPage[] { BrowsernamenIPT, BrowsernamenIAM, KonfigurationIDW, KonfigurationIPT, KonfigurationIAM, KonfigurationIPN, Eigenschaften, Drucken, Export, BeimSpeichern, Benutzerbefehle, BeimSpeichern2, BeimOeffnen, BeimSpeichernBlech, UpdateIProperties });
            mainTabs.Dock = DockStyle.Fill;
            mainTabs.Multiline = true;
            mainTabs.SizeMode = TabSizeMode.Fixed;
            mainTabs.ItemSize = new Size(139, 20);
            panel625.Dock = DockStyle.Top;
            panel631.Dock = DockStyle.Top;
            panel632.Dock = DockStyle.Bottom;
            this.Controls.AddRange(new Control[] { mainTabs, panel632, panel631, panel625 });
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.KeyPreview = true;

            // The form and its tabs
            this.Load += new EventHandler(this.frmKonfig_Load);
            this.FormClosing += new FormClosingEventHandler(this.OnFormClosingSaveLayout);
            this.FormClosed += new FormClosedEventHandler(this.OnFormClosed);
            this.HelpRequested += new HelpEventHandler(this.OnHelpRequested);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmKonfig_HelpButtonClicked);
            panel625.Paint += new PaintEventHandler(this.OnBannerPaint);
            mainTabs.DrawItem += new DrawItemEventHandler(this.DrawTabItem);
            mainTabs.Selecting += new TabControlCancelEventHandler(this.OnTabSelecting);
            BrowsernamenIPT.Enter += new EventHandler(this.BrowsernamenIPT_Enter);
            BrowsernamenIPT.Leave += new EventHandler(this.BrowsernamenIPT_Leave);
            BrowsernamenIAM.Enter += new EventHandler(this.BrowsernamenIAM_Enter);
            BrowsernamenIAM.Leave += new EventHandler(this.BrowsernamenIAM_Leave);
            KonfigurationIDW.Enter += new EventHandler(this.KonfigurationIDW_Enter);
            KonfigurationIDW.Leave += new EventHandler(this.KonfigurationIDW_Leave);
            KonfigurationIPT.Enter += new EventHandler(this.KonfigurationIPT_Enter);
            KonfigurationIPT.Leave += new EventHandler(this.KonfigurationIPT_Leave);
            KonfigurationIAM.Enter += new EventHandler(this.KonfigurationIAM_Enter);
            KonfigurationIAM.Leave += new EventHandler(this.KonfigurationIAM_Leave);
            KonfigurationIPN.Enter += new EventHandler(this.KonfigurationIPN_Enter);
            KonfigurationIPN.Leave += new EventHandler(this.KonfigurationIPN_Leave);
            Eigenschaften.Enter += new EventHandler(this.Eigenschaften_Enter);
            Eigenschaften.Leave += new EventHandler(this.Eigenschaften_Leave);
            Drucken.Enter += new EventHandler(this.Drucken_Enter);
            Drucken.Leave += new EventHandler(this.Drucken_Leave);
            Export.Enter += new EventHandler(this.Export_Enter);
            Export.Leave += new EventHandler(this.Export_Leave);
            BeimSpeichern.Enter += new EventHandler(this.BeimSpeichern_Enter);
            BeimSpeichern.Leave += new EventHandler(this.BeimSpeichern_Leave);
            Benutzerbefehle.Enter += new EventHandler(this.Benutzerbefehle_Enter);
            Benutzerbefehle.Leave += new EventHandler(this.Benutzerbefehle_Leave);
            BeimSpeichern2.Enter += new EventHandler(this.BeimSpeichern2_Enter);
            BeimSpeichern2.Leave += new EventHandler(this.BeimSpeichern2_Leave);
            BeimOeffnen.Enter += new EventHandler(this.BeimOeffnen_Enter);
            BeimOeffnen.Leave += new EventHandler(this.BeimOeffnen_Leave);
            BeimSpeichernBlech.Enter += new EventHandler(this.BeimSpeichernBlech_Enter);
            BeimSpeichernBlech.Leave += new EventHandler(this.BeimSpeichernBlech_Leave);
            UpdateIProperties.Enter += new EventHandler(this.UpdateIProperties_Enter);
            UpdateIProperties.Leave += new EventHandler(this.UpdateIProperties_Leave);

            // Configuration choice, save, save as, delete, consistency, licence
            comboBox1.SelectedIndexChanged += new EventHandler(this.ConfirmAndSave);
            radioButton45.CheckedChanged += new EventHandler(this.LoadProjectConfig);
            button2.Click += new EventHandler(this.OnSaveAsClick);
            button3.Click += new EventHandler(this.OnDeleteClick);
            button4.Click += new EventHandler(this.button4_Click);
            button5.Click += new EventHandler(this.button5_Click);
            button6.Click += new EventHandler(this.OnCancelClick);
            button230.Click += new EventHandler(this.CheckProjectConsistency);
            button15.Click += new EventHandler(this.OnLaunchProcessClick);
            pictureBox637.Click += new EventHandler(this.OnWebsiteClick);
            pictureBox638.Click += new EventHandler(this.OnForumClick);
            pictureBox639.Click += new EventHandler(this.OnSupportLinkClicked);
            linkLabel642.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnHomepageLinkClicked);

            // Browser names
            textBox53.TextChanged += new EventHandler(this.textBox53_TextChanged);
            radioButton54.CheckedChanged += new EventHandler(this.OnValidationChanged);
            checkBox55.CheckedChanged += new EventHandler(this.OnValidationChanged);
            textBox130.TextChanged += new EventHandler(this.OnValidationChanged);
            checkBox405.CheckedChanged += new EventHandler(this.UpdateButtonState);

            // Properties
            radioButton427.CheckedChanged += new EventHandler(this.UpdateControlStates);
            button428.Click += new EventHandler(this.OnBrowseFile);
            textBox425.TextChanged += new EventHandler(this.OnPathChanged);

            // Printing
            comboBox12.SelectedIndexChanged += new EventHandler(this.OnPaperComboChanged);
            comboBox17.SelectedIndexChanged += new EventHandler(this.OnTrayComboChanged);
            comboBox22.SelectedIndexChanged += new EventHandler(this.OnOrientationComboChanged);
            comboBox28.SelectedIndexChanged += new EventHandler(this.OnSourceComboChanged);
            comboBox33.SelectedIndexChanged += new EventHandler(this.OnQualityComboChanged);
            comboBox38.SelectedIndexChanged += new EventHandler(this.OnPageFormatChanged);
            comboBox39.SelectedIndexChanged += new EventHandler(this.OnPageOrientationChanged);
            comboBox40.SelectedIndexChanged += new EventHandler(this.OnPageMarginChanged);
            comboBox41.SelectedIndexChanged += new EventHandler(this.OnPageScaleChanged);
            comboBox43.SelectedIndexChanged += new EventHandler(this.OnPageSizeChanged);
            DataGridView1.RowValidating += new DataGridViewCellCancelEventHandler(this.DataGridView1_RowValidating);
            DataGridView1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.OnGridEditingControlShowing);
            DataGridView1.Sorted += new EventHandler(this.OnGridRefresh);
            button350.Click += new EventHandler(this.OpenPrintSizeAssistant);
            button351.Click += new EventHandler(this.EditPlotMarkerSettings);

            // Export paths, STL options, image counter
            checkBox117.CheckedChanged += new EventHandler(this.OnFirstOptionToggled);
            checkBox115.CheckedChanged += new EventHandler(this.OnSecondOptionToggled);
            checkBox113.CheckedChanged += new EventHandler(this.OnThirdOptionToggled);
            checkBox120.CheckedChanged += new EventHandler(this.OnFourthOptionToggled);
            checkBox110.CheckedChanged += new EventHandler(this.OnFifthOptionToggled);
            checkBox108.CheckedChanged += new EventHandler(this.OnSixthOptionToggled);
            checkBox106.CheckedChanged += new EventHandler(this.OnSeventhOptionToggled);
            checkBox104.CheckedChanged += new EventHandler(this.OnEighthOptionToggled);
            checkBox105.CheckedChanged += new EventHandler(this.OnNinthOptionToggled);
            checkBox657.CheckedChanged += new EventHandler(this.OnTenthOptionToggled);
            checkBox119.CheckedChanged += new EventHandler(this.OnEleventhOptionToggled);
            checkBox123.CheckedChanged += new EventHandler(this.OnOptionCheckedChanged);
            button100.Click += new EventHandler(this.BrowseForFolder);
            button99.Click += new EventHandler(this.BrowseForSecondFolder);
            button98.Click += new EventHandler(this.BrowseForThirdFolder);
            button97.Click += new EventHandler(this.BrowseForFourthFolder);
            button96.Click += new EventHandler(this.BrowseForFifthFolder);
            button95.Click += new EventHandler(this.BrowseForSixthFolder);
            button94.Click += new EventHandler(this.BrowseForSeventhFolder);
            button93.Click += new EventHandler(this.BrowseForEighthFolder);
            button92.Click += new EventHandler(this.BrowseFirstFolder);
            button656.Click += new EventHandler(this.BrowseSecondFolder);
            button91.Click += new EventHandler(this.BrowseThirdFolder);
            button124.Click += new EventHandler(this.BrowseOutputFolder);
            button87.Click += new EventHandler(this.EditStlConfiguration);
            button202.Click += new EventHandler(this.OnImageCounterClick);
            radioButton260.CheckedChanged += new EventHandler(this.SyncEnabledFromCheck);

            // On saving
            checkBox152.CheckedChanged += new EventHandler(this.UpdateTableControlsEnabled);
            checkBox418.CheckedChanged += new EventHandler(this.OnSelectionChanged);
            button420.Click += new EventHandler(this.OnBrowseFileClicked);
            button422.Click += new EventHandler(this.OnBrowseSecondFileClicked);
            checkBox655.CheckedChanged += new EventHandler(this.OnFirstCheckedChanged);
            checkBox652.CheckedChanged += new EventHandler(this.OnSecondCheckedChanged);

            // User commands
            checkBox226.CheckedChanged += new EventHandler(this.OnCheckChanged);
            checkBox227.CheckedChanged += new EventHandler(this.OnCheckChanged);
            checkBox228.CheckedChanged += new EventHandler(this.OnCheckChanged);
            foreach (Button auswahl in new[] { button233, button234, button235, button236, button237, button238, button239, button240, button241 })
                auswahl.Click += new EventHandler(this.OnSelectFromList);

            // On saving 2: six file paths
            checkBox363.CheckedChanged += new EventHandler(this.ToggleFirstPathBox);
            checkBox373.CheckedChanged += new EventHandler(this.ToggleSecondCheckbox);
            checkBox383.CheckedChanged += new EventHandler(this.ToggleThirdCheckbox);
            checkBox358.CheckedChanged += new EventHandler(this.ToggleFourthCheckbox);
            checkBox368.CheckedChanged += new EventHandler(this.ToggleFifthCheckbox);
            checkBox378.CheckedChanged += new EventHandler(this.ToggleSixthCheckbox);
            checkBox362.CheckedChanged += new EventHandler(this.SyncSecondPathBox);
            checkBox372.CheckedChanged += new EventHandler(this.SyncSecondBox);
            checkBox382.CheckedChanged += new EventHandler(this.SyncThirdBox);
            checkBox357.CheckedChanged += new EventHandler(this.SyncFourthBox);
            checkBox367.CheckedChanged += new EventHandler(this.SyncFifthBox);
            checkBox377.CheckedChanged += new EventHandler(this.SyncSixthBox);
            button360.Click += new EventHandler(this.BrowseFirstFile);
            button370.Click += new EventHandler(this.BrowseSecondFile);
            button380.Click += new EventHandler(this.BrowseThirdFile);
            button355.Click += new EventHandler(this.BrowseFourthFile);
            button365.Click += new EventHandler(this.BrowseFifthFile);
            button375.Click += new EventHandler(this.BrowseSixthFile);

            // On opening: drawing template, title block and borders
            checkBox491.CheckedChanged += new EventHandler(this.UpdateApplyButton);
            checkBox511.CheckedChanged += new EventHandler(this.UpdateApplyButton);
            button488.Click += new EventHandler(this.BrowseImportFile);
            button690.Click += new EventHandler(this.BrowseTitleBlockFile);
            button696.Click += new EventHandler(this.BrowseSheetFile);
            button701.Click += new EventHandler(this.BrowseFrameFile);
            button704.Click += new EventHandler(this.BrowseBorderFile);
            button707.Click += new EventHandler(this.ClearTemplatePath);

            // On saving sheet metal
            checkBox526.CheckedChanged += new EventHandler(this.SetSaveEnabled);
            checkBox527.CheckedChanged += new EventHandler(this.SetSaveEnabled);
            checkBox526.CheckedChanged += new EventHandler(this.ToggleDependentCheck);
            checkBox527.CheckedChanged += new EventHandler(this.ToggleDependentCheck);
            checkBox524.CheckedChanged += new EventHandler(this.CheckBoxChanged);
            checkBox528.CheckedChanged += new EventHandler(this.SetUnitSelection);
            checkBox536.CheckedChanged += new EventHandler(this.SyncValueChanged);
            checkBox538.CheckedChanged += new EventHandler(this.OnToggleEnabledChanged);
            button515.Click += new EventHandler(this.BrowseFile);
            button522.Click += new EventHandler(this.BrowseFolder);
            button520.Click += new EventHandler(this.OpenNamesDialog);
            button552.Click += new EventHandler(this.OnEditNamesClicked);
            button560.Click += new EventHandler(this.OnEditDimensionsClicked);
            button648.Click += new EventHandler(this.OnFavoriteColorsClicked);
            dataGridView529.CellMouseDown += new DataGridViewCellMouseEventHandler(this.DataGridCellMouseDown);
            dataGridView529.RowValidating += new DataGridViewCellCancelEventHandler(this.DataGridCellValidating);
            dataGridView529.DataSourceChanged += new EventHandler(this.ClearGridSelection);

            // Commands and their tab assignment
            button679.Click += new EventHandler(this.MoveRowUp);
            button680.Click += new EventHandler(this.MoveRowDown);
            button681.Click += new EventHandler(this.ClearFirstGrid);
            button292.Click += new EventHandler(this.ClearSecondGrid);
            dataGridView1.MouseDown += new MouseEventHandler(this.OnGridMouseDown);
            dataGridView2.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.OnEditControlShowing);
            this.ResumeLayout(false);
        }

        /// <summary>Puts the controls into a group box or panel one below the other (or side by side) and fits it to them.</summary>
        private static void Anordnen(Control behälter, bool nebeneinander, params Control[] elemente)
        {
            // In a group box the first control starts at y 18 to stay clear of the caption; in a
            // panel it starts at 4.
            int x = 6, y = behälter is GroupBox ? 18 : 4, breite = 0, höhe = 0;
            foreach (Control c in elemente)
            {
                c.Location = new Point(x, y);
                // A control that sizes itself may not have its final Size yet, so PreferredSize is
                // used.
                Size größe = c.AutoSize ? c.PreferredSize : c.Size;
                if (nebeneinander) x += größe.Width + 6; else y += größe.Height + 4;
                breite = Math.Max(breite, c.Left + größe.Width);
                höhe = Math.Max(höhe, c.Top + größe.Height);
            }
            behälter.Controls.AddRange(elemente);
            // A 6-pixel margin goes right and below; one 100 by 20 control in a group box gives
            // 112 by 44.
            behälter.Size = new Size(breite + 6, höhe + 6);
        }
    }
}
