namespace EmissionCalculator
{
    partial class controlHazardsReach
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            TenTec.Windows.iGridLib.iGDropDownListItem itemBlank = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem itemA = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem itemB = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem itemC = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem itemD = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem itemE = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem itemF = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem itemG = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem itemH = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem itemI = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem itemJ = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem itemSheet1 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem itemSheet2 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem itemSheet3 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem itemSheet4 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem itemSheet5 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGDropDownListItem itemSheet6 = new TenTec.Windows.iGridLib.iGDropDownListItem();
            TenTec.Windows.iGridLib.iGColPattern colFile = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern colEnabled = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern colSheet = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern colCasColumn = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern colLabel1Column = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern colLabel2Column = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern colLabel = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGRowPattern row1 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern row2 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern row3 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern row4 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern row5 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern row6 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern row7 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern row8 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern row9 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern row10 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell1 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell2 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell3 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell4 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell5 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell6 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell7 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell8 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell9 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell10 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell11 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell12 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell13 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell14 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell15 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell16 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell17 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell18 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell19 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell20 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell21 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell22 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell23 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell24 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell25 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell26 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell27 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell28 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell29 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell30 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell31 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell32 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell33 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell34 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell35 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell36 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell37 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell38 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell39 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell40 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell41 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell42 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell43 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell44 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell45 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell46 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell47 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell48 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell49 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell50 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell51 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell52 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell53 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell54 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell55 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell56 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell57 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell58 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell59 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell60 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell61 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell62 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell63 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell64 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell65 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell66 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell67 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell68 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell69 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell70 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell71 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell72 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell73 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell74 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell75 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell76 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell77 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell78 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell79 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern cell80 = new TenTec.Windows.iGridLib.iGCellPattern();
            this.cellStyleFile = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.hdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyleDesign();
            this.cellStyleCheckbox = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.cellStyleCol = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.ddColumns = new TenTec.Windows.iGridLib.iGDropDownList();
            this.cellStyleText = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.ddSheet = new TenTec.Windows.iGridLib.iGDropDownList();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.llUrl = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.ofdFile = new System.Windows.Forms.OpenFileDialog();
            this.btTest = new System.Windows.Forms.Button();
            this.grid = new TenTec.Windows.iGridLib.iGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // cellStyleFile
            // 
            this.cellStyleFile.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            this.cellStyleFile.TypeFlags = ((TenTec.Windows.iGridLib.iGCellTypeFlags)((TenTec.Windows.iGridLib.iGCellTypeFlags.ComboPreferValue | TenTec.Windows.iGridLib.iGCellTypeFlags.HasEllipsisButton)));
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
            this.cellStyleCol.TypeFlags = TenTec.Windows.iGridLib.iGCellTypeFlags.ComboPreferValue;
            this.cellStyleCol.ValueType = typeof(char);
            // 
            // ddColumns
            // 
            itemBlank.Text = " ";
            itemBlank.Value = " ";
            itemA.Text = "A";
            itemA.Value = "A";
            itemB.Text = "B";
            itemB.Value = "B";
            itemC.Text = "C";
            itemC.Value = "C";
            itemD.Text = "D";
            itemD.Value = "D";
            itemE.Text = "E";
            itemE.Value = "E";
            itemF.Text = "F";
            itemF.Value = "F";
            itemG.Text = "G";
            itemG.Value = "G";
            itemH.Text = "H";
            itemH.Value = "H";
            itemI.Text = "I";
            itemI.Value = "I";
            itemJ.Text = "J";
            itemJ.Value = "J";
            this.ddColumns.Items.AddRange(new TenTec.Windows.iGridLib.iGDropDownListItem[] {
            itemBlank,
            itemA,
            itemB,
            itemC,
            itemD,
            itemE,
            itemF,
            itemG,
            itemH,
            itemI,
            itemJ});
            // 
            // cellStyleText
            // 
            this.cellStyleText.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            this.cellStyleText.ValueType = typeof(string);
            // 
            // ddSheet
            // 
            itemSheet1.Text = "1";
            itemSheet1.Value = "1";
            itemSheet2.Text = "2";
            itemSheet2.Value = "2";
            itemSheet3.Text = "3";
            itemSheet3.Value = "3";
            itemSheet4.Text = "4";
            itemSheet4.Value = "4";
            itemSheet5.Text = "5";
            itemSheet5.Value = "5";
            itemSheet6.Text = "6";
            itemSheet6.Value = "6";
            this.ddSheet.Items.AddRange(new TenTec.Windows.iGridLib.iGDropDownListItem[] {
            itemSheet1,
            itemSheet2,
            itemSheet3,
            itemSheet4,
            itemSheet5,
            itemSheet6});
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
            this.llUrl.Size = new System.Drawing.Size(134, 13);
            this.llUrl.TabIndex = 20;
            this.llUrl.TabStop = true;
            this.llUrl.Text = "http://www.cirs-reach.com";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(162, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "REACH restricted substances list";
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
            this.btTest.TabIndex = 28;
            this.btTest.Text = "Test";
            this.btTest.UseVisualStyleBackColor = true;
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            colFile.CellStyle = this.cellStyleFile;
            colFile.ColHdrStyle = this.hdrStyle;
            colFile.Key = "File";
            colFile.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            colFile.Text = "File";
            colFile.Width = 500;
            colEnabled.CellStyle = this.cellStyleCheckbox;
            colEnabled.ColHdrStyle = this.hdrStyle;
            colEnabled.Key = "Enabled";
            colEnabled.Text = "On";
            colEnabled.Width = 28;
            colSheet.ColHdrStyle = this.hdrStyle;
            colSheet.Key = "Sheet";
            colSheet.Text = "Sheet";
            colSheet.Width = 40;
            colCasColumn.CellStyle = this.cellStyleCol;
            colCasColumn.ColHdrStyle = this.hdrStyle;
            colCasColumn.Key = "CasColumn";
            colCasColumn.SortOrder = TenTec.Windows.iGridLib.iGSortOrder.None;
            colCasColumn.Text = "CAS col";
            colCasColumn.Width = 60;
            colLabel1Column.CellStyle = this.cellStyleCol;
            colLabel1Column.ColHdrStyle = this.hdrStyle;
            colLabel1Column.Key = "Label1Column";
            colLabel1Column.Text = "Label1 col";
            colLabel1Column.Width = 62;
            colLabel2Column.CellStyle = this.cellStyleCol;
            colLabel2Column.ColHdrStyle = this.hdrStyle;
            colLabel2Column.Key = "Label2Column";
            colLabel2Column.Text = "Label2 col";
            colLabel.CellStyle = this.cellStyleText;
            colLabel.ColHdrStyle = this.hdrStyle;
            colLabel.Key = "Label";
            colLabel.Text = "Label";
            colLabel.Width = 60;
            this.grid.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
            colFile,
            colEnabled,
            colSheet,
            colCasColumn,
            colLabel1Column,
            colLabel2Column,
            colLabel});
            this.grid.DefaultAutoGroupRow.Height = 20;
            this.grid.DefaultRow.Height = 20;
            this.grid.DefaultRow.NormalCellHeight = 20;
            this.grid.Header.Height = 20;
            this.grid.Location = new System.Drawing.Point(9, 58);
            this.grid.Name = "grid";
            this.grid.Rows.AddRange(new TenTec.Windows.iGridLib.iGRowPattern[] {
            row1,
            row2,
            row3,
            row4,
            row5,
            row6,
            row7,
            row8,
            row9,
            row10}, new TenTec.Windows.iGridLib.iGCellPattern[] {
            cell1, cell2, cell3, cell4, cell5, cell6, cell7, cell8, cell9, cell10,
            cell11, cell12, cell13, cell14, cell15, cell16, cell17, cell18, cell19, cell20,
            cell21, cell22, cell23, cell24, cell25, cell26, cell27, cell28, cell29, cell30,
            cell31, cell32, cell33, cell34, cell35, cell36, cell37, cell38, cell39, cell40,
            cell41, cell42, cell43, cell44, cell45, cell46, cell47, cell48, cell49, cell50,
            cell51, cell52, cell53, cell54, cell55, cell56, cell57, cell58, cell59, cell60,
            cell61, cell62, cell63, cell64, cell65, cell66, cell67, cell68, cell69, cell70,
            cell71, cell72, cell73, cell74, cell75, cell76, cell77, cell78, cell79, cell80});
            this.grid.SelCellsBackColor = System.Drawing.Color.LightSkyBlue;
            this.grid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.grid.Size = new System.Drawing.Size(829, 119);
            this.grid.TabIndex = 35;
            // 
            // controlHazardsReach
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Controls.Add(this.btTest);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.llUrl);
            this.Name = "controlHazardsReach";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(849, 447);
            this.Load += new System.EventHandler(this.control_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel llUrl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog ofdFile;
        private TenTec.Windows.iGridLib.iGCellStyleDesign cellStyleFile;
        private TenTec.Windows.iGridLib.iGColHdrStyleDesign hdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyleDesign cellStyleCol;
        private TenTec.Windows.iGridLib.iGDropDownList ddColumns;
        private TenTec.Windows.iGridLib.iGCellStyleDesign cellStyleText;
        private System.Windows.Forms.Button btTest;
        private TenTec.Windows.iGridLib.iGDropDownList ddSheet;
        private TenTec.Windows.iGridLib.iGrid grid;
        private TenTec.Windows.iGridLib.iGCellStyleDesign cellStyleCheckbox;
    }
}
