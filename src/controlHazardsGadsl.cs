/*
 * A settings panel where the user lists Excel workbooks in a grid, each row holding a file path,
 * an on flag, a sheet number, column letters and a label. On load the grid is filled from the
 * stored setting. After a cell edit or a file pick, the grid is written back to that setting and
 * Data.HazardsGadsl is set to null, so the old value is discarded. The Test button writes the
 * current data to a temp text file and opens it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace EmissionCalculator {
    public class controlHazardsGadsl : UserControl {
        private IContainer components;
        private Label label9;
        private Label label4;
        private LinkLabel llUrl;
        private Label label1;
        private OpenFileDialog ofdFile;
        private Button btTest;
        private iGCellStyleDesign cellStyleFile;
        private iGCellStyleDesign cellStyleCol;
        private iGDropDownList ddColumns;
        private iGCellStyleDesign cellStyleText;
        private iGColHdrStyleDesign hdrStyle;
        private iGDropDownList ddSheet;
        private iGrid grid;
        private iGCellStyleDesign cellStyleCheckbox;

        public controlHazardsGadsl() {
            InitializeComponent();
            grid.CellEllipsisButtonClick += GridOnCellEllipsisButtonClick;
            llUrl.LinkClicked += LlUrlOnLinkClicked;
            btTest.Click += BtTestOnClick;
            grid.AfterCommitEdit += GridOnAfterCommitEdit;
        }

        private void control_Load(object sender, EventArgs e) {
            HazardsUtils.GridFromSetting(AppSettings.Default.HazardsGadslFiles, grid);
        }

        /// <summary>
        /// Saves the whole grid, not only the edited cell, and clears the cached list built from
        /// the old settings.
        /// </summary>
        private void GridOnAfterCommitEdit(object sender, iGAfterCommitEditEventArgs gAfterCommitEditEventArgs) {
            AppSettings.Default.HazardsGadslFiles = HazardsUtils.GridToSetting(grid);
            Data.HazardsGadsl = null;
        }

        /// <summary>
        /// The file must be picked before the grid is saved, or the setting would keep the previous
        /// path.
        /// </summary>
        private void GridOnCellEllipsisButtonClick(object sender, iGEllipsisButtonClickEventArgs e) {
            HazardsUtils.SelectFile(sender, e, "Gadsl");
            AppSettings.Default.HazardsGadslFiles = HazardsUtils.GridToSetting(grid);
            Data.HazardsGadsl = null;
        }

        private void LlUrlOnLinkClicked(object sender, LinkLabelLinkClickedEventArgs linkLabelLinkClickedEventArgs) {
            // Opens the link's own text, so the shown address and the opened target are the same.
            Process.Start(((LinkLabel) sender).Text);
        }

        /// <summary>
        /// Clears the cache first so the output follows the current grid, then writes one key, tab,
        /// value line per entry.
        /// </summary>
        private void BtTestOnClick(object sender, EventArgs eventArgs) {
            Data.HazardsGadsl = null;

            var tempPath = Path.Combine(Path.GetTempPath(), "test.txt");
            File.WriteAllLines(tempPath, Data.HazardsGadsl.Select(x => x.Key + "\t" + x.Value).ToArray());
            Process.Start(tempPath);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ddColumns offers a blank plus A to J for the column cells, and ddSheet offers 1 to 6.
        /// </summary>
        private void InitializeComponent()
        {
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem1 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem2 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem3 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem4 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem5 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem6 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem7 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem8 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem9 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem10 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem11 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem12 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem13 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem14 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem15 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem16 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem iGDropDownListItem17 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern1 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern2 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern3 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern4 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern5 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern6 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern7 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern1 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern2 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern3 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern4 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern5 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern6 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern7 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern8 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern9 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern10 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern1 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern2 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern3 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern4 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern5 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern6 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern7 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern8 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern9 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern10 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern11 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern12 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern13 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern14 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern15 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern16 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern17 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern18 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern19 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern20 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern21 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern22 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern23 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern24 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern25 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern26 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern27 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern28 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern29 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern30 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern31 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern32 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern33 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern34 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern35 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern36 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern37 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern38 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern39 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern40 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern41 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern42 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern43 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern44 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern45 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern46 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern47 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern48 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern49 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern50 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern51 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern52 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern53 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern54 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern55 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern56 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern57 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern58 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern59 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern60 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern61 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern62 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern63 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern64 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern65 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern66 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern67 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern68 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern69 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern70 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern71 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern72 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern73 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern74 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern75 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern76 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern77 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern78 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern79 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern80 = new TenTec.Windows.iGridLib.iGCellPattern();
            this.cellStyleFile = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.hdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyleDesign();
            this.cellStyleCheckbox = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.cellStyleCol = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.ddColumns = new TenTec.Windows.iGridLib.iGDropDownList();
            this.cellStyleText = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.llUrl = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.ofdFile = new System.Windows.Forms.OpenFileDialog();
            this.btTest = new System.Windows.Forms.Button();
            this.ddSheet = new TenTec.Windows.iGridLib.iGDropDownList();
            this.grid = new TenTec.Windows.iGridLib.iGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // cellStyleFile
            // 
            this.cellStyleFile.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            this.cellStyleFile.TypeFlags = ((TenTec.Windows.iGridLib.iGCellTypeFlags)((TenTec.Windows.iGridLib.iGCellTypeFlags.HasEllipsisButton | TenTec.Windows.iGridLib.iGCellTypeFlags.NoTextEdit)));
            this.cellStyleFile.ValueType = typeof(string);
            // 
            // hdrStyle
            // 
            this.hdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            // 
            // cellStyleCheckbox
            // 
            this.cellStyleCheckbox.ImageAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.cellStyleCheckbox.Type = TenTec.Windows.iGridLib.iGCellType.Check;
            this.cellStyleCheckbox.ValueType = typeof(bool);
            // 
            // cellStyleCol
            // 
            this.cellStyleCol.DropDownControl = this.ddColumns;
            this.cellStyleCol.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            this.cellStyleCol.TypeFlags = TenTec.Windows.iGridLib.iGCellTypeFlags.NoTextEdit;
            this.cellStyleCol.ValueType = typeof(char);
            // 
            // ddColumns
            // 
            iGDropDownListItem1.Text = " ";
            iGDropDownListItem1.Value = " ";
            iGDropDownListItem2.Text = "A";
            iGDropDownListItem2.Value = "A";
            iGDropDownListItem3.Text = "B";
            iGDropDownListItem3.Value = "B";
            iGDropDownListItem4.Text = "C";
            iGDropDownListItem4.Value = "C";
            iGDropDownListItem5.Text = "D";
            iGDropDownListItem5.Value = "D";
            iGDropDownListItem6.Text = "E";
            iGDropDownListItem6.Value = "E";
            iGDropDownListItem7.Text = "F";
            iGDropDownListItem7.Value = "F";
            iGDropDownListItem8.Text = "G";
            iGDropDownListItem8.Value = "G";
            iGDropDownListItem9.Text = "H";
            iGDropDownListItem9.Value = "H";
            iGDropDownListItem10.Text = "I";
            iGDropDownListItem10.Value = "I";
            iGDropDownListItem11.Text = "J";
            iGDropDownListItem11.Value = "J";
            this.ddColumns.Items.AddRange(new TenTec.Windows.iGridLib.iGDropDownListItem[] {
            iGDropDownListItem1,
            iGDropDownListItem2,
            iGDropDownListItem3,
            iGDropDownListItem4,
            iGDropDownListItem5,
            iGDropDownListItem6,
            iGDropDownListItem7,
            iGDropDownListItem8,
            iGDropDownListItem9,
            iGDropDownListItem10,
            iGDropDownListItem11});
            // 
            // cellStyleText
            // 
            this.cellStyleText.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            this.cellStyleText.ValueType = typeof(string);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(141, 29);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 13);
            this.label9.TabIndex = 25;
            this.label9.Text = "Link (August 2018)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "Excel workbook";
            // 
            // llUrl
            // 
            this.llUrl.AutoSize = true;
            this.llUrl.Location = new System.Drawing.Point(243, 29);
            this.llUrl.Name = "llUrl";
            this.llUrl.Size = new System.Drawing.Size(113, 13);
            this.llUrl.TabIndex = 20;
            this.llUrl.TabStop = true;
            this.llUrl.Text = "https://www.gadsl.org";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(265, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "Global Automotive Declarable Substance List (GADSL)";
            // 
            // ofdFile
            // 
            this.ofdFile.DefaultExt = "xlsx";
            this.ofdFile.Filter = "Excel workbooks *.xlsx|*.xlsx";
            this.ofdFile.Title = "Select hazardous subtances Excel file";
            // 
            // btTest
            // 
            this.btTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btTest.Location = new System.Drawing.Point(766, 416);
            this.btTest.Name = "btTest";
            this.btTest.Size = new System.Drawing.Size(75, 23);
            this.btTest.TabIndex = 33;
            this.btTest.Text = "Test";
            this.btTest.UseVisualStyleBackColor = true;
            // 
            // ddSheet
            // 
            iGDropDownListItem12.Text = "1";
            iGDropDownListItem12.Value = "1";
            iGDropDownListItem13.Text = "2";
            iGDropDownListItem13.Value = "2";
            iGDropDownListItem14.Text = "3";
            iGDropDownListItem14.Value = "3";
            iGDropDownListItem15.Text = "4";
            iGDropDownListItem15.Value = "4";
            iGDropDownListItem16.Text = "5";
            iGDropDownListItem16.Value = "5";
            iGDropDownListItem17.Text = "6";
            iGDropDownListItem17.Value = "6";
            this.ddSheet.Items.AddRange(new TenTec.Windows.iGridLib.iGDropDownListItem[] {
            iGDropDownListItem12,
            iGDropDownListItem13,
            iGDropDownListItem14,
            iGDropDownListItem15,
            iGDropDownListItem16,
            iGDropDownListItem17});
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            iGColPattern1.CellStyle = this.cellStyleFile;
            iGColPattern1.ColHdrStyle = this.hdrStyle;
            iGColPattern1.Key = "File";
            iGColPattern1.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern1.Text = "File";
            iGColPattern1.Width = 500;
            iGColPattern2.CellStyle = this.cellStyleCheckbox;
            iGColPattern2.ColHdrStyle = this.hdrStyle;
            iGColPattern2.Key = "Enabled";
            iGColPattern2.Text = "On";
            iGColPattern2.Width = 28;
            iGColPattern3.ColHdrStyle = this.hdrStyle;
            iGColPattern3.Key = "Sheet";
            iGColPattern3.Text = "Sheet";
            iGColPattern3.Width = 40;
            iGColPattern4.CellStyle = this.cellStyleCol;
            iGColPattern4.ColHdrStyle = this.hdrStyle;
            iGColPattern4.Key = "CasColumn";
            iGColPattern4.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            iGColPattern4.Text = "CAS col";
            iGColPattern4.Width = 60;
            iGColPattern5.CellStyle = this.cellStyleCol;
            iGColPattern5.ColHdrStyle = this.hdrStyle;
            iGColPattern5.Key = "Label1Column";
            iGColPattern5.Text = "Label1 col";
            iGColPattern5.Width = 62;
            iGColPattern6.CellStyle = this.cellStyleCol;
            iGColPattern6.ColHdrStyle = this.hdrStyle;
            iGColPattern6.Key = "Label2Column";
            iGColPattern6.Text = "Label2 col";
            iGColPattern6.Width = 63;
            iGColPattern7.CellStyle = this.cellStyleText;
            iGColPattern7.ColHdrStyle = this.hdrStyle;
            iGColPattern7.Key = "Label";
            iGColPattern7.Text = "Label";
            iGColPattern7.Width = 60;
            this.grid.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7});
            this.grid.DefaultAutoGroupRow.Height = 20;
            this.grid.DefaultRow.Height = 20;
            this.grid.DefaultRow.NormalCellHeight = 20;
            this.grid.Header.Height = 20;
            this.grid.Location = new System.Drawing.Point(9, 58);
            this.grid.Name = "grid";
            this.grid.Rows.AddRange(new TenTec.Windows.iGridLib.iGRowPattern[] {
            iGRowPattern1,
            iGRowPattern2,
            iGRowPattern3,
            iGRowPattern4,
            iGRowPattern5,
            iGRowPattern6,
            iGRowPattern7,
            iGRowPattern8,
            iGRowPattern9,
            iGRowPattern10}, new TenTec.Windows.iGridLib.iGCellPattern[] {
            iGCellPattern1,
            iGCellPattern2,
            iGCellPattern3,
            iGCellPattern4,
            iGCellPattern5,
            iGCellPattern6,
            iGCellPattern7,
            iGCellPattern8,
            iGCellPattern9,
            iGCellPattern10,
            iGCellPattern11,
            iGCellPattern12,
            iGCellPattern13,
            iGCellPattern14,
            iGCellPattern15,
            iGCellPattern16,
            iGCellPattern17,
            iGCellPattern18,
            iGCellPattern19,
            iGCellPattern20,
            iGCellPattern21,
            iGCellPattern22,
            iGCellPattern23,
            iGCellPattern24,
            iGCellPattern25,
            iGCellPattern26,
            iGCellPattern27,
            iGCellPattern28,
            iGCellPattern29,
            iGCellPattern30,
            iGCellPattern31,
            iGCellPattern32,
            iGCellPattern33,
            iGCellPattern34,
            iGCellPattern35,
            iGCellPattern36,
            iGCellPattern37,
            iGCellPattern38,
            iGCellPattern39,
            iGCellPattern40,
            iGCellPattern41,
            iGCellPattern42,
            iGCellPattern43,
            iGCellPattern44,
            iGCellPattern45,
            iGCellPattern46,
            iGCellPattern47,
            iGCellPattern48,
            iGCellPattern49,
            iGCellPattern50,
            iGCellPattern51,
            iGCellPattern52,
            iGCellPattern53,
            iGCellPattern54,
            iGCellPattern55,
            iGCellPattern56,
            iGCellPattern57,
            iGCellPattern58,
            iGCellPattern59,
            iGCellPattern60,
            iGCellPattern61,
            iGCellPattern62,
            iGCellPattern63,
            iGCellPattern64,
            iGCellPattern65,
            iGCellPattern66,
            iGCellPattern67,
            iGCellPattern68,
            iGCellPattern69,
            iGCellPattern70,
            iGCellPattern71,
            iGCellPattern72,
            iGCellPattern73,
            iGCellPattern74,
            iGCellPattern75,
            iGCellPattern76,
            iGCellPattern77,
            iGCellPattern78,
            iGCellPattern79,
            iGCellPattern80});
            this.grid.SelCellsBackColor = System.Drawing.Color.LightSkyBlue;
            this.grid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.grid.Size = new System.Drawing.Size(829, 119);
            this.grid.TabIndex = 35;
            // 
            // controlHazardsGadsl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Controls.Add(this.btTest);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.llUrl);
            this.Name = "controlHazardsGadsl";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(849, 447);
            this.Load += new System.EventHandler(this.control_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
