// Replacement for the grid library TenTec.Windows.iGridLib, written for this project from how
// src/ uses it (a stand-in, see README.md). This file: styles, patterns, drop-down lists, enums,
// event arguments and delegates. The control itself is in iGrid.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TenTec.Windows.iGridLib
{
    #region Enums

    public enum iGBool
    {
        NotSet,
        False,
        True
    }

    public enum iGBorderStyle
    {
        None,
        Flat,
        Single
    }

    public enum iGCellType
    {
        Text,
        Check
    }

    [Flags]
    public enum iGCellTypeFlags
    {
        None = 0,
        HasEllipsisButton = 1,
        EllipsisButton = 2,
        NoTextEdit = 4,
        TextControl = 8,
        ComboPreferValue = 16
    }

    public enum iGContentAlignment
    {
        MiddleLeft,
        MiddleCenter,
        MiddleRight
    }

    [Flags]
    public enum iGLayoutFlags
    {
        None = 0,
        EnableMoving = 1,
        EnableGrouping = 2,
        EnableSorting = 4,
        EnableColHdrWordWrap = 8,
        REALLOWSPECIALCOLS = 16
    }

    public enum iGRowSelectionInCellModeTypes
    {
        None,
        Column
    }

    public enum iGSelectionMode
    {
        MultiExtended,
        MultiRectangle
    }

    public enum iGSortOrder
    {
        None
    }

    public enum iGStringTrimming
    {
        None
    }

    #endregion

    #region Styles, patterns and drop-down lists

    /// <summary>Cell style; ValueType fixes the type of committed values, Type = Check makes check cells.</summary>
    public class iGCellStyle
    {
        public iGCellStyle(bool unused)
        {
        }

        public iGDropDownList DropDownControl { get; set; }
        public iGBool ReadOnly { get; set; }
        public iGCellType Type { get; set; }
        public iGCellTypeFlags TypeFlags { get; set; }
        public Type ValueType { get; set; }
        public iGContentAlignment TextAlign { get; set; }
        public iGContentAlignment ImageAlign { get; set; }
        public iGStringTrimming TextTrimming { get; set; }
        public string FormatString { get; set; }

        internal bool HasEllipsis
        {
            get { return (TypeFlags & (iGCellTypeFlags.HasEllipsisButton | iGCellTypeFlags.EllipsisButton)) != 0; }
        }
    }

    public class iGCellStyleDesign : iGCellStyle
    {
        public iGCellStyleDesign() : base(true)
        {
        }
    }

    public class iGColHdrStyle
    {
        public iGColHdrStyle(bool unused)
        {
        }

        public iGContentAlignment TextAlign { get; set; }
    }

    public class iGColHdrStyleDesign : iGColHdrStyle
    {
        public iGColHdrStyleDesign() : base(true)
        {
        }
    }

    /// <summary>Designer description of a column, turned into an iGCol by Cols.AddRange.</summary>
    public class iGColPattern
    {
        public iGColPattern()
        {
            Width = 60;
            Visible = true;
            AllowMoving = true;
            AllowSizing = true;
        }

        public string Key { get; set; }
        public object Text { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
        public bool AllowMoving { get; set; }
        public bool AllowSizing { get; set; }
        public iGCellStyle CellStyle { get; set; }
        public iGColHdrStyle ColHdrStyle { get; set; }
        public iGSortOrder SortOrder { get; set; }
    }

    public class iGRowPattern
    {
    }

    public class iGCellPattern
    {
    }

    public class iGDropDownList
    {
        private readonly iGDropDownListItemCollection _items = new iGDropDownListItemCollection();

        public iGDropDownListItemCollection Items
        {
            get { return _items; }
        }
    }

    public class iGDropDownListItemCollection : IEnumerable
    {
        private readonly List<iGDropDownListItem> _list = new List<iGDropDownListItem>();

        public void AddRange(iGDropDownListItem[] items)
        {
            _list.AddRange(items);
        }

        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }

    /// <summary>Text is shown in the list; Value is committed.</summary>
    public class iGDropDownListItem
    {
        public string Text { get; set; }
        public object Value { get; set; }
    }

    /// <summary>Named only in using aliases in src.</summary>
    public class iGFooterStyle
    {
    }

    public class iGHeaderStyle
    {
    }

    public class iGUserControl
    {
    }

    #endregion

    #region Small objects reached through iGrid members

    public class iGLayout
    {
        private readonly iGrid _grid;

        internal iGLayout(iGrid grid)
        {
            _grid = grid;
        }

        public iGLayoutFlags Flags
        {
            get { return _grid.LayoutFlags; }
            set { _grid.LayoutFlags = value; }
        }

        /// <summary>Column order, width and visibility; setting bad or null text throws.</summary>
        public string Text
        {
            get { return _grid.GetLayoutText(); }
            set { _grid.SetLayoutText(value); }
        }
    }

    public class iGHeader
    {
        private readonly iGrid _grid;

        internal iGHeader(iGrid grid)
        {
            _grid = grid;
        }

        public int Height
        {
            get { return _grid.ColumnHeadersHeight; }
            set { _grid.ColumnHeadersHeight = Math.Max(4, value); }
        }

        public bool Visible
        {
            get { return _grid.ColumnHeadersVisible; }
        }
    }

    public class iGRowHeader
    {
        private readonly iGrid _grid;

        internal iGRowHeader(iGrid grid)
        {
            _grid = grid;
        }

        public bool Visible
        {
            get { return _grid.RowHeadersVisible; }
        }

        public int Width
        {
            get { return _grid.RowHeadersVisible ? _grid.RowHeadersWidth : 0; }
        }
    }

    public class iGDefaultRow
    {
        private readonly iGrid _grid;

        internal iGDefaultRow(iGrid grid)
        {
            _grid = grid;
        }

        public int Height
        {
            get { return _grid.RowTemplate.Height; }
            set { _grid.RowTemplate.Height = Math.Max(2, value); }
        }

        public int NormalCellHeight { get; set; }
    }

    public class iGDefaultAutoGroupRow
    {
        public int Height { get; set; }
    }

    public class iGDefaultCol
    {
        private readonly iGrid _grid;
        private iGCellStyle _cellStyle;
        private iGColHdrStyle _colHdrStyle;

        internal iGDefaultCol(iGrid grid)
        {
            _grid = grid;
        }

        /// <summary>Style of the columns whose pattern has none.</summary>
        public iGCellStyle CellStyle
        {
            get { return _cellStyle; }
            set { _cellStyle = value; _grid.ApplyColumnStyles(); }
        }

        public iGColHdrStyle ColHdrStyle
        {
            get { return _colHdrStyle; }
            set { _colHdrStyle = value; _grid.ApplyColumnStyles(); }
        }
    }

    /// <summary>Scroll position; V is in pixels (first shown row times row height), H in pixels. Out-of-range values clamp.</summary>
    public class iGScrollBar
    {
        private readonly iGrid _grid;
        private readonly bool _vertical;

        internal iGScrollBar(iGrid grid, bool vertical)
        {
            _grid = grid;
            _vertical = vertical;
        }

        public int Value
        {
            get { return _grid.GetScroll(_vertical); }
            set { _grid.SetScroll(_vertical, value); }
        }
    }

    #endregion

    #region Event arguments and delegates

    public class iGAfterCommitEditEventArgs : EventArgs
    {
        internal iGAfterCommitEditEventArgs()
        {
        }
    }

    public class iGBeforeCommitEditEventArgs : EventArgs
    {
        internal iGBeforeCommitEditEventArgs(int row, int col, string newText, object newValue)
        {
            RowIndex = row;
            ColIndex = col;
            NewText = newText;
            NewValue = newValue;
        }

        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public string NewText { get; private set; }
        /// <summary>The new value converted to the cell style's ValueType.</summary>
        public object NewValue { get; private set; }
    }

    public class iGCellClickEventArgs : EventArgs
    {
        internal iGCellClickEventArgs(int row, int col)
        {
            RowIndex = row;
            ColIndex = col;
        }

        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
    }

    /// <summary>RowIndex/ColIndex are unused in src today; the compound grid's handler is to be filled (spectrum matching).</summary>
    public class iGCellDoubleClickEventArgs : EventArgs
    {
        internal iGCellDoubleClickEventArgs(int row, int col)
        {
            RowIndex = row;
            ColIndex = col;
        }

        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
    }

    public class iGCellDynamicContentsEventArgs : EventArgs
    {
        internal iGCellDynamicContentsEventArgs(int row, int col, string text, CheckState checkState)
        {
            RowIndex = row;
            ColIndex = col;
            Text = text;
            CheckState = checkState;
        }

        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public string Text { get; set; }
        public CheckState CheckState { get; set; }
    }

    public class iGCellDynamicFormattingEventArgs : EventArgs
    {
        internal iGCellDynamicFormattingEventArgs(int row, int col, Color backColor, Color foreColor)
        {
            RowIndex = row;
            ColIndex = col;
            BackColor = backColor;
            ForeColor = foreColor;
        }

        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    public class iGCellMouseDownEventArgs : EventArgs
    {
        internal iGCellMouseDownEventArgs(int row, int col, MouseButtons button, Point mousePos)
        {
            RowIndex = row;
            ColIndex = col;
            Button = button;
            MousePos = mousePos;
            DoDefault = true;
        }

        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public MouseButtons Button { get; private set; }
        /// <summary>Mouse position in grid client coordinates.</summary>
        public Point MousePos { get; private set; }
        /// <summary>False cancels the grid's own handling (selection, check toggle).</summary>
        public bool DoDefault { get; set; }
    }

    public class iGCellMouseEnterLeaveEventArgs : EventArgs
    {
        internal iGCellMouseEnterLeaveEventArgs()
        {
        }
    }

    public class iGCellMouseMoveEventArgs : EventArgs
    {
        internal iGCellMouseMoveEventArgs(int row, int col)
        {
            RowIndex = row;
            ColIndex = col;
        }

        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
    }

    public class iGColHdrClickEventArgs : EventArgs
    {
        internal iGColHdrClickEventArgs(int col)
        {
            ColIndex = col;
        }

        /// <summary>Column index (not display position).</summary>
        public int ColIndex { get; private set; }
    }

    public class iGColHdrMouseDownEventArgs : EventArgs
    {
        internal iGColHdrMouseDownEventArgs(int col, MouseButtons button)
        {
            ColIndex = col;
            Button = button;
        }

        public int ColIndex { get; private set; }
        public MouseButtons Button { get; private set; }
    }

    public class iGEllipsisButtonClickEventArgs : EventArgs
    {
        internal iGEllipsisButtonClickEventArgs(int row, int col)
        {
            RowIndex = row;
            ColIndex = col;
        }

        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
    }

    public class iGRequestColHdrToolTipTextEventArgs : EventArgs
    {
        internal iGRequestColHdrToolTipTextEventArgs(int col, string text)
        {
            ColIndex = col;
            Text = text;
        }

        public int ColIndex { get; private set; }
        public string Text { get; set; }
    }

    public class iGRequestEditEventArgs : EventArgs
    {
        internal iGRequestEditEventArgs(int row, int col)
        {
            RowIndex = row;
            ColIndex = col;
            DoDefault = true;
        }

        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        /// <summary>Starts true; false refuses the edit.</summary>
        public bool DoDefault { get; set; }
        /// <summary>When set, the editor's initial text.</summary>
        public string Text { get; set; }
    }

    public delegate void iGAfterCommitEditEventHandler(object sender, iGAfterCommitEditEventArgs e);
    public delegate void iGBeforeCommitEditEventHandler(object sender, iGBeforeCommitEditEventArgs e);
    public delegate void iGCellClickEventHandler(object sender, iGCellClickEventArgs e);
    public delegate void iGCellDoubleClickEventHandler(object sender, iGCellDoubleClickEventArgs e);
    public delegate void iGCellDynamicContentsEventHandler(object sender, iGCellDynamicContentsEventArgs e);
    public delegate void iGCellDynamicFormattingEventHandler(object sender, iGCellDynamicFormattingEventArgs e);
    public delegate void iGCellMouseDownEventHandler(object sender, iGCellMouseDownEventArgs e);
    public delegate void iGCellMouseEnterLeaveEventHandler(object sender, iGCellMouseEnterLeaveEventArgs e);
    public delegate void iGCellMouseMoveEventHandler(object sender, iGCellMouseMoveEventArgs e);
    public delegate void iGColHdrClickEventHandler(object sender, iGColHdrClickEventArgs e);
    public delegate void iGColHdrMouseDownEventHandler(object sender, iGColHdrMouseDownEventArgs e);
    public delegate void iGEllipsisButtonClickEventHandler(object sender, iGEllipsisButtonClickEventArgs e);
    public delegate void iGRequestColHdrToolTipTextEventHandler(object sender, iGRequestColHdrToolTipTextEventArgs e);
    public delegate void iGRequestEditEventHandler(object sender, iGRequestEditEventArgs e);

    #endregion
}
