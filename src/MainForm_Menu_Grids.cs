/*
 * Reports progress in the status strip and drives the sample and compound iGrid grids. Cells are
 * filled and coloured on demand by dynamic-content and dynamic-formatting events that read
 * Data.Samples or Sample.VisibleCompounds by row index. Edits go back to the model in
 * BeforeCommitEdit, and RequestEdit limits which sample columns can be edited. Moving the sample
 * grid's current row sets Sample and clears _compound; clicking a compound cell sets _compound for
 * the double-click match. Edit menu commands act on whichever control has focus, and the
 * column-header menu records the clicked header in _lastMouseDownColHeaderKey and
 * _lastMouseDownColHeaderGrid for the hide, show-all and chooser items.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace EmissionCalculator
{
  public partial class MainForm
  {
    #region Event Handling - Progress

    /// <summary>
    /// Advances the bar one step and refreshes the time, sample and peak labels. A sample's peaks
    /// are its compounds plus the counts of every non-null Signals entry, so one sample with 5
    /// compounds and Signals values of 2 and null adds 7. statusStrip.Update repaints the labels at
    /// once, so they move during a loop that does not return to the message loop.
    /// </summary>
    public void Progress()
    {
      ProgressBar.PerformStep();
      tsslPerformance.Text = string.Format("{0} ms", _stopwatch.ElapsedMilliseconds );
      tsslSamples.Text = string.Format("{0} Samples", Data.Samples.Count);
      tsslPeaks.Text = string.Format("{0} Peaks", Data.Samples.Sum( s => s.Compounds.Count +
        s.Signals.Values.Where( v => v != null ).Sum( i => i.Count ) ) );
      statusStrip.Update();
    }

    /// <summary>
    /// Call this with the step count before a run of Progress calls. The bar then starts at 1 and
    /// gains 1 per step, so max - 1 steps reach the maximum.
    /// </summary>
    public void ProgressInit( int max )
    {
      ProgressBar.Maximum = max;
      // A count below 1 stops the stopwatch and leaves the bar as it is. This is how a caller ends
      // timing; Maximum has already been set.
      if ( max < 1 )
      {
        _stopwatch.Stop();
        return;
      }
      _stopwatch.Restart();
      ProgressBar.Minimum = 1;
      ProgressBar.Value = 1;
      ProgressBar.Step = 1;
    }

    #endregion

    #region Event Handling - Grid Sample

    /// <summary>
    /// Copies each sample's Reject flag into its row's Reject cell. This assumes grid row i shows
    /// Data.Samples[i], the same mapping every sample-grid handler here uses.
    /// </summary>
    private void UpdateSamplesCheckBoxColumns()
    {
      foreach ( iGRow row in gridSample.Rows )
      {
        var sample = Data.Samples[row.Index];
        row.Cells["Reject"].Value = sample.Reject;
      }
    }

    /// <summary>
    /// Writes a committed sample-cell edit back through the sample's attribute indexer. The
    /// attribute is found by mapping the column key through SampleAttributes.GetValue. Attributes
    /// with no write-back keep their value, and because cell text comes from CellDynamicContents,
    /// the next redraw shows the sample's unchanged value.
    /// </summary>
    private void gridSample_BeforeCommitEdit( object sender, iGBeforeCommitEditEventArgs e )
    {
      // Indexes at or past the sample count belong to the grid's new-row line, which has no
      // sample.
      if ( e.RowIndex >= Data.Samples.Count ) { return; } // last row is a new one
      var sample = Data.Samples[e.RowIndex];
      var attr = SampleAttributes.GetValue(gridSample.Cols[e.ColIndex].Key);
      switch ( attr )
      {
        case SampleAttribute.AnalysisType:
        case SampleAttribute.Reject:
        case SampleAttribute.SampleType:
          // These columns carry a value rather than typed text, so NewValue is formatted. A bool
          // becomes "True" or "False" and null becomes an empty string; any parsing is left to the
          // indexer.
          sample[attr] = string.Format( "{0}", e.NewValue );
          break;
        case SampleAttribute.Comment:
        case SampleAttribute.LaboratoryName:
        case SampleAttribute.CustomerName:
        case SampleAttribute.CustomerOrder:
        case SampleAttribute.SampleReceived:
        case SampleAttribute.SampleNumber:
        case SampleAttribute.CalibResponse:
        case SampleAttribute.CalibAmount:
        case SampleAttribute.Multiplier:
        case SampleAttribute.SampleAmount:
        case SampleAttribute.AreaThreshold:
        case SampleAttribute.ProductionDate:
        case SampleAttribute.ReportDate:
        case SampleAttribute.Dimensions:
        case SampleAttribute.TubeNumber:
        case SampleAttribute.ConditionStart:
        case SampleAttribute.ConditionEnd:
        case SampleAttribute.PartNumber:
          sample[attr] = e.NewText;
          break;
        // These attributes are not written here, and GridSampleCanEdit also refuses to open an
        // editor for them.
        case SampleAttribute.DataFile: break;
        case SampleAttribute.DataFileName: break;
        case SampleAttribute.SampleName: break; 
        case SampleAttribute.CalibRetentionTime: break;
        case SampleAttribute.CalibResponseFactor: break;
        default: break;
      }
    }

    /// <summary>
    /// Supplies each sample cell's content at draw time, so the grid keeps no copy of the data.
    /// Reject is shown as a check state and RetentionIndexCalibrationValid as Y or N; every other
    /// column takes its text from GetSampleText.
    /// </summary>
    private void gridSample_CellDynamicContents( object sender, iGCellDynamicContentsEventArgs e )
    {
      if ( e.RowIndex >= Data.Samples.Count ) { return; } // last row is a new one
      var sample = Data.Samples[e.RowIndex];
      var attr = SampleAttributes.GetValue(gridSample.Cols[e.ColIndex].Key);
      switch ( attr )
      {
        case SampleAttribute.Reject:
          e.CheckState = sample.Reject ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
          break;
        case SampleAttribute.RetentionIndexCalibrationValid:
          e.Text = sample.RetentionIndexCalibrationValid ? "Y" : "N";
          break;  
        default: 
          e.Text = GetSampleText( e.RowIndex, sample, gridSample.Cols[e.ColIndex].Key );
          break;

      }
    }

    /// <summary>
    /// RowNumber is not a sample attribute and shows a 1-based position, so row 0 shows "1". Any
    /// other key is mapped to a SampleAttribute and read from the same indexer that
    /// BeforeCommitEdit writes to.
    /// </summary>
    private string GetSampleText( int row, Sample sample, string sKey )
    {
      if ( sKey == "RowNumber" ) { return string.Format("{0}", row + 1); }

      var attribute = SampleAttributes.GetValue(sKey);
      return sample[attribute];
     }

    /// <summary>
    /// Colours each sample cell from the value behind its column, starting from white. Red marks
    /// values that are required or invalid, orange marks descriptive fields left empty on Sample
    /// rows, and lime marks valid values. Most checks apply to one SampleType only, so an empty
    /// CustomerName on a Cal row stays white. The foreground comes from the final background
    /// through ContrastColor.
    /// </summary>
    private void gridSample_CellDynamicFormatting( object sender, iGCellDynamicFormattingEventArgs e )
    {
      if ( e.RowIndex >= Data.Samples.Count ) { return; } // last row is a new one
      var sample = Data.Samples[e.RowIndex];
      // A null entry in Data.Samples leaves the grid's default formatting in place.
      if ( sample == null ) { return; }
      Color color = Color.White;
      var attribute = SampleAttributes.GetValue(gridSample.Cols[e.ColIndex].Key);

      switch ( attribute )
      {
        case SampleAttribute.Reject:
          color = color.Blend(sample.Reject ? Color.Red : Color.Lime, 0.7);
          break;
        case SampleAttribute.SampleType:
          if ( sample.SampleType == SampleType.Unknown ) 
          { 
            color = color.Blend( Color.Red, 0.7 ); 
          }
          break;
        case SampleAttribute.SampleName:
          if ( sample.SampleType == SampleType.Sample && string.IsNullOrWhiteSpace( sample.SampleName ) ) 
          { 
            color = color.Blend( Color.Red, 0.7 ); 
          }
          break;
        case SampleAttribute.SampleNumber:
          if ( sample.SampleType == SampleType.Sample && string.IsNullOrWhiteSpace( sample.SampleNumber ) ) 
          { 
            color = color.Blend( Color.Red, 0.7 ); 
          }
          break;
        case SampleAttribute.AnalysisType:
          if ( sample.AnalysisType == AnalysisType.Unknown ) 
          { 
            color = color.Blend( Color.Red, 0.7 ); 
          }
          break;
        case SampleAttribute.CustomerName:
          if ( sample.SampleType == SampleType.Sample && string.IsNullOrWhiteSpace( sample.CustomerName ) ) 
          { 
            color = color.Blend( Color.Orange, 0.7 ); 
          }
          break;
        case SampleAttribute.CustomerOrder:
          if ( sample.SampleType == SampleType.Sample && string.IsNullOrWhiteSpace( sample.CustomerOrder ) ) 
          { 
            color = color.Blend( Color.Orange, 0.7 ); 
          }
          break;
        case SampleAttribute.SampleReceived:
          // A date equal to DateTime.MinValue counts as unset; the same test is used for the other
          // date columns below.
          if ( sample.SampleType == SampleType.Sample && DateTime.MinValue == sample.Received ) 
          { 
            color = color.Blend( Color.Orange, 0.7 ); 
          }
          break;
        case SampleAttribute.CalibResponse:
          if ( sample.SampleType == SampleType.Cal ) 
          { 
            color = color.Blend( sample.CalibResponse.IsZeroOrInfOrNaN() ? Color.Red : Color.Lime, 0.7 );
          }
          break;
        case SampleAttribute.CalibRetentionTime:
          if ( sample.SampleType == SampleType.Cal)
          {
            // Data.Quantitation, indexed by the sample's analysis type, gives the reference
            // retention time. If that reference is zero, infinite or NaN there is nothing to
            // compare with, and the cell stays white.
            var rt = Data.Quantitation[sample.AnalysisType];
            if ( !rt.IsZeroOrInfOrNaN() )
            {
              // With a reference of 12.0, a value of 12.25 differs by 0.25 and is lime, 12.4
              // differs by 0.4 (more than 0.3) and is orange, and a missing value of 0 is red.
              color = !sample.CalibRetentionTime.IsZeroOrInfOrNaN() ?
                color.Blend(Math.Abs( sample.CalibRetentionTime - rt ) > 0.3 ? Color.Orange : Color.Lime, 0.7) :
                color.Blend(Color.Red, 0.7);
            }
          }
          break;
        case SampleAttribute.CalibAmount:
          if ( sample.SampleType == SampleType.Cal )
          {
            color = color.Blend( sample.CalibAmount.IsZeroOrInfOrNaN() ? Color.Red : Color.Lime, 0.7 );
          }
          break;
        case SampleAttribute.CalibResponseFactor:
          if ( sample.SampleType == SampleType.Cal )
          {
            color = color.Blend( sample.CalibResponseFactor.IsZeroOrInfOrNaN() ? Color.Red : Color.Lime, 0.7 );
          }
          break;
        case SampleAttribute.SampleAmount:
          if ( sample.SampleType == SampleType.Sample )
          {
            color = color.Blend( sample.SampleAmount.IsZeroOrInfOrNaN() ? Color.Red : Color.Lime, 0.7 );
          }
          break;
        case SampleAttribute.AreaThreshold:
          if ( sample.SampleType == SampleType.Sample )
          {
            color = color.Blend( sample.AreaThreshold.IsZeroOrInfOrNaN() ? Color.Red : Color.Lime, 0.7 );
          }
          break;
        case SampleAttribute.ProductionDate:
          if ( sample.SampleType == SampleType.Sample && DateTime.MinValue == sample.ProductionDate ) 
          { 
            color = color.Blend( Color.Orange, 0.7 ); 
          }
          break;
        case SampleAttribute.ReportDate:
          if ( sample.SampleType == SampleType.Sample && DateTime.MinValue == sample.ReportDate ) 
          { 
            color = color.Blend( Color.Orange, 0.7 ); 
          }
          break;
        case SampleAttribute.Dimensions:
          if ( sample.SampleType == SampleType.Sample && string.IsNullOrWhiteSpace( sample.Dimensions ) ) 
          { 
            color = color.Blend( Color.Orange, 0.7 ); 
          }
          break;
        case SampleAttribute.TubeNumber:
          if ( sample.SampleType == SampleType.Sample && string.IsNullOrWhiteSpace( sample.TubeNumber ) ) 
          { 
            color = color.Blend( Color.Orange, 0.7 ); 
          }
          break;
        case SampleAttribute.ConditionStart:
          if ( sample.SampleType == SampleType.Sample && DateTime.MinValue == sample.ConditionStart ) 
          { 
            color = color.Blend( Color.Orange, 0.7 ); 
          }
          break;
        case SampleAttribute.ConditionEnd:
          if ( sample.SampleType == SampleType.Sample && DateTime.MinValue == sample.ConditionEnd ) 
          { 
            color = color.Blend( Color.Orange, 0.7 ); 
          }
          break;
        case SampleAttribute.PartNumber:
          if ( sample.SampleType == SampleType.Sample && string.IsNullOrWhiteSpace( sample.PartNumber ) ) 
          { 
            color = color.Blend( Color.Orange, 0.7 ); 
          }
          break;
        case SampleAttribute.RetentionIndexCalibrationValid:
          // This column is coloured only for Sample, Qc and RiCal rows; rows of other types stay
          // white.
          if ( sample.SampleType == SampleType.Sample || sample.SampleType == SampleType.Qc || sample.SampleType == SampleType.RiCal )
          {
            color = color.Blend( sample.RetentionIndexCalibrationValid ? Color.Lime : Color.Red, 0.7 );
          }
          break;
        default: break;
      }


      // Selection is blended on top of the status colour, so a selected cell still hints at its
      // status.
      if ( gridSample.Cells[e.RowIndex, e.ColIndex].Selected )
      {
        color = color.Blend(Color.SkyBlue, 0.5);
      }
      e.BackColor = color;
      e.ForeColor = color.ContrastColor();
    }


    /// <summary>
    /// The mask test also accepts a right click made while other buttons are held down.
    /// </summary>
    private void gridSample_CellMouseDown( object sender, iGCellMouseDownEventArgs e )
    {
      if ( MouseButtons.Right != ( e.Button & MouseButtons.Right )) { return; }
      this.cmsSample.Show( Cursor.Position, ToolStripDropDownDirection.Default );
    }

    #region Menu - Edit

    /// <summary>
    /// Each Edit command works the same way. For a focused iGrid it uses the grid's selection
    /// method and invalidates the form and its children, so dynamically drawn cells repaint. For a
    /// TextBox it uses the box's own method. Any other control is ignored.
    /// </summary>
    private void tsmiCopy_Click( object sender, EventArgs e )
    {
      var c = this.FindFocusedControl();
      if ( c is iGrid )
      {
        ( (iGrid)c ).SelectionCopyToClipboard();
        this.Invalidate( true );
        return;
      }
      ( c as TextBox )?.Copy();
    }

    private void tsmiCut_Click( object sender, EventArgs e )
    {
      var c = this.FindFocusedControl();
      if ( c is iGrid )
      {
        ( (iGrid) c ).SelectionCutToClipboard();
        this.Invalidate( true );
        return;
      }
      ( c as TextBox )?.Cut();
    }

    private void tsmiPaste_Click( object sender, EventArgs e )
    {
      var c = this.FindFocusedControl();
      if ( c is iGrid )
      {
        ( (iGrid) c ).Paste();
        this.Invalidate( true );
        return;
      }
      ( c as TextBox )?.Paste();
    }

    /// <summary>
    /// For a TextBox, replacing SelectedText with an empty string deletes the selection.
    /// </summary>
    private void tsmiDelete_Click( object sender, EventArgs e )
    {
      var c = this.FindFocusedControl();
      if ( c is iGrid )
      {
        ( (iGrid) c ).SelectionClear();
        this.Invalidate(true);
        return;
      }
      var textBox = c as TextBox;
      if ( textBox != null ) { textBox.SelectedText = ""; }
    }

    private void tsmiSelectAll_Click( object sender, EventArgs e )
    {
      SelectAllRows();
    }

    #endregion


    /// <summary>
    /// Switches to the data tab and cancels any open cell edit, so it is dropped rather than
    /// committed. It then selects cell (0,0) and focuses gridSample. The focus must come before
    /// SelectAllRows, which acts on whichever control is focused.
    /// </summary>
    public void SelectAllRuns()
    {
      tabs.SelectedTab = tpData;
      gridSample.CancelEditCurCell();
      gridSample.Cells[0,0].Selected = true;
      gridSample.Focus();
      SelectAllRows();
    }


    /// <summary>
    /// The flag is raised for the bulk SelectAllCells call and lowered in finally, so an exception
    /// cannot leave it set.
    /// </summary>
    public void SelectAllRows()
    {
      var c = this.FindFocusedControl();
      if ( c is iGrid )
      {
        c.Focus();
        // ReSharper disable once InconsistentlySynchronizedField
        _inSelectionChanged = true;
        try
        {
          ( (iGrid) c ).SelectAllCells();
        }
        finally
        {
          // ReSharper disable once InconsistentlySynchronizedField
          _inSelectionChanged = false;
        }

        this.Invalidate(true);
        return;
      }
      var textBox = c as TextBox;
      textBox?.SelectAll();
    }

    /// <summary>
    /// Does nothing unless an iGrid has focus.
    /// </summary>
    private void tsmiFillDown_Click( object sender, EventArgs e )
    {
      var grid = this.FindFocusedControl() as iGrid;
      if ( grid == null ) { return; }
      grid.FillDown();
      this.Invalidate(true);
    }



    private void gridSample_ColHdrClick( object sender, iGColHdrClickEventArgs e )
    {
      var grid = sender as iGrid;
      if ( grid == null ) { return; }
      // ReSharper disable once InconsistentlySynchronizedField
      _inSelectionChanged = true;
      try
      {
        // Column header clicks select only that column's cells; the first displayed column selects
        // the whole grid instead. The flag is held for the whole change so selection-changed
        // handling skips the per-cell updates and runs once afterwards.
        if ( grid.Cols[e.ColIndex].Order != 0 )
        {
          // ToList copies each cell sequence before selection flags change. The return inside the
          // try still runs the finally, so the flag is lowered on this path too.
          grid.Cells.Cast<iGCell>().ToList().ForEach( c => c.Selected = false );
          grid.Cols[e.ColIndex].Cells.Cast<iGCell>().ToList().ForEach( c => c.Selected = true );
          return;
        }
        grid.SelectAllCells();
      }
      finally
      {
        // ReSharper disable once InconsistentlySynchronizedField
        _inSelectionChanged = false;
      }
    }

    // ---------------------------------------------------

    private void gridSample_ColHdrMouseDown( object sender, iGColHdrMouseDownEventArgs e )
    {
      // Rebuilds the column context menu on a right click. Items after the last separator are
      // dropped, keeping the fixed items above it, and then one item is added per hidden column,
      // sorted by key. A column counts as hidden when it is invisible or narrower than 5 pixels.
      if ( MouseButtons.Right != ( e.Button & MouseButtons.Right ) ) { return; }

      var grid = sender as iGrid;
      if ( grid == null ) { return; }

      // Removes items from the end until the last one is a separator, so the menu must contain at
      // least one separator.
      while( !( cmsGridColumns.Items[cmsGridColumns.Items.Count-1] is ToolStripSeparator)) { cmsGridColumns.Items.RemoveAt(cmsGridColumns.Items.Count-1); }

      // Read later by the hide, show-all, chooser and restore-column handlers.
      _lastMouseDownColHeaderKey = grid.Cols[e.ColIndex].Key;
      _lastMouseDownColHeaderGrid = grid;
      var hiddenColumnKeys = grid.Cols.Cast<iGCol>()
        .Where(col => ( !col.Visible || col.Width < 5 ) )
        .Select( col => col.Key ).OrderBy( c => c ).ToList();


      foreach( var key in hiddenColumnKeys )
      {
        var item = new ToolStripMenuItem( key );
        // Restores the chosen column. A visible but narrow column is auto-sized, and an invisible
        // one is shown at its stored width. The handler reads _lastMouseDownColHeaderKey when
        // clicked, not when the menu was built.
        item.Click += ( o, args ) =>
        {
          var menuItem = o as ToolStripMenuItem;
          if ( menuItem == null ) { return; }
          var c = grid.Cols[menuItem.Text];
          if ( c.Visible ) { c.AutoWidth(); }
          c.Visible = true;
          // This places the column just after the clicked header. With that header at order 3, a
          // column at order 1 moves to 3 and one at order 7 moves to 4.
          var order = _lastMouseDownColHeaderKey == null ? 0 : grid.Cols[_lastMouseDownColHeaderKey].Order;
          c.Move( order + ( c.Order < order ? 0 : 1 ) );

        };
        cmsGridColumns.Items.Add( item);
      }

      cmsGridColumns.Show( Cursor.Position, ToolStripDropDownDirection.Default );
    }

    /// <summary>
    /// Hides the column whose header was last right-clicked. It does nothing if no header has been
    /// recorded.
    /// </summary>
    private void hideToolStripMenuItem_Click( object sender, EventArgs e )
    {
      var grid = _lastMouseDownColHeaderGrid;
      if ( _lastMouseDownColHeaderKey == null ) { return; }
      var col = grid?.Cols[_lastMouseDownColHeaderKey];
      if ( col != null ) { col.Visible = false; }
    }

    /// <summary>
    /// Makes every column of the last right-clicked grid visible. Columns under 5 pixels are
    /// auto-sized, matching the width test that lists columns as hidden.
    /// </summary>
    private void showAllToolStripMenuItem_Click( object sender, EventArgs e )
    {
      var grid = _lastMouseDownColHeaderGrid;
      foreach ( iGCol col in grid.Cols )
      {
        col.Visible = true;
        if ( col.Width < 5 ) { col.AutoWidth(); }
      }
    }

    /// <summary>
    /// Shows the column chooser modally for the last right-clicked grid; using disposes the form
    /// once the dialog closes.
    /// </summary>
    private void tsmiAddRemoveColumns_Click( object sender, EventArgs e )
    {
      using ( var form = new ChooseColumnsForm(_lastMouseDownColHeaderGrid) )
        form.ShowDialog(this);
    }



    /// <summary>
    /// Returns null for any grid other than the compound and sample grids.
    /// </summary>
    public string GetGridColumnToolTip( iGrid grid, string sKey )
    {
      if ( grid == gridCompound ) { return Compound.ToolTip( sKey ); }
      return grid == gridSample ? Sample.ToolTip( sKey ) : null;
    }


    #endregion

    #region Event Handling - Grid Compound

    /// <summary>
    /// Clearing _compound stops a later double-click from matching a compound picked under another
    /// sample. Sample becomes null when there is no current row or the new-row line is current.
    /// </summary>
    private void gridSample_CurRowChanged( object sender, EventArgs e )
    {
      _compound = null;
      Sample = gridSample.CurRow == null || gridSample.CurRow.Index >= Data.Samples.Count ? null : Data.Samples[gridSample.CurRow.Index];
    }

    /// <summary>
    /// The grid opens its default editor only when GridSampleCanEdit allows the column.
    /// </summary>
    private void gridSample_RequestEdit( object sender, iGRequestEditEventArgs e )
    {
      e.DoDefault = GridSampleCanEdit(e.ColIndex);
    }

    /// <summary>
    /// Returns true only for the listed attributes; any attribute not matched by a case leaves the
    /// result false.
    /// </summary>
    private bool GridSampleCanEdit( int col )
    {
      var attribute = SampleAttributes.GetValue(gridSample.Cols[col].Key);
      var result = false;
      switch ( attribute )
      {
        case SampleAttribute.Reject:
        case SampleAttribute.SampleType:
        case SampleAttribute.SampleNumber:
        case SampleAttribute.Comment:
        case SampleAttribute.AnalysisType:
        case SampleAttribute.LaboratoryName:
        case SampleAttribute.CustomerName:
        case SampleAttribute.CustomerOrder:
        case SampleAttribute.SampleReceived:
        case SampleAttribute.CalibAmount:
        case SampleAttribute.Multiplier:
        case SampleAttribute.SampleAmount:
        case SampleAttribute.AreaThreshold:
        case SampleAttribute.ProductionDate:
        case SampleAttribute.ReportDate:
        case SampleAttribute.Dimensions:
        case SampleAttribute.TubeNumber:
        case SampleAttribute.ConditionStart:
        case SampleAttribute.ConditionEnd:
        case SampleAttribute.PartNumber:
          result = true;
          break;
        case SampleAttribute.DataFile: break;
        case SampleAttribute.DataFileName: break;
        case SampleAttribute.SampleName: break;
        case SampleAttribute.CalibResponse: break; 
        case SampleAttribute.CalibRetentionTime: break;
        case SampleAttribute.CalibResponseFactor: break;
      }
      return result;
    }

    private void tsmiExploreDataFile_Click( object sender, EventArgs e )
    {
      this.ExploreSample();
    }

    /// <summary>
    /// Opens DataFile only when it is an existing directory. Process.Start with a folder path opens
    /// it in the Windows shell.
    /// </summary>
    private void ExploreSample()
    {
      if ( Sample == null ) { return; }
      if ( !Directory.Exists( Sample.DataFile )) { return; }
      Process.Start( Sample.DataFile );
    }

    /// <summary>
    /// Compound rows index Sample.VisibleCompounds, not every compound of the sample. Of these
    /// edits, only a ReportCalculation change also sets Sample.Modified.
    /// </summary>
    private void gridCompound_BeforeCommitEdit( object sender, iGBeforeCommitEditEventArgs e )
    {
      if ( Sample == null ) { return; }
      if ( e.RowIndex >= Sample.VisibleCompounds.Count ) { return; } // last row is a new one
      var compound = Sample.VisibleCompounds[e.RowIndex];
      var attr = CompoundAttributes.GetValue(gridCompound.Cols[e.ColIndex].Key);
      switch ( attr )
      {
        case CompoundAttribute.GroupName:
        case CompoundAttribute.CompoundComment:
          compound[attr] = e.NewText;
          break;
        case CompoundAttribute.ReportCalculation:
          compound[attr] = (string)e.NewValue;
          Sample.Modified = true;
          break;

        case CompoundAttribute.ReviewStatus:
          compound[attr] = (string)e.NewValue;
          break;
      }
    }

    /// <summary>
    /// Records the clicked compound in _compound for the double-click handler, even when the
    /// compound has no Hit. For the HitCas column, the UrlCas setting is used as a format string,
    /// with the cell's CAS text replacing {0}. An empty setting or empty text opens nothing, and
    /// formatting or browser errors are logged instead of thrown.
    /// </summary>
    private void gridCompound_CellClick( object sender, iGCellClickEventArgs e )
    {
      if ( Sample == null ) { return; }
      if ( e.RowIndex >= Sample.VisibleCompounds.Count ) { return; }
      _compound = Sample.VisibleCompounds[e.RowIndex];
      if ( _compound.Hit == null ) { return; }
      string url = null;
      string value = null;
      if (CompoundAttributes.GetValue(gridCompound.Cols[e.ColIndex].Key) == CompoundAttribute.HitCas)
      {
        url = AppSettings.Default.UrlCas;
        value = GetGridText(e.RowIndex, _compound, gridCompound.Cols[e.ColIndex].Key);
      }
      try
      {
        if ( string.IsNullOrWhiteSpace( url ) ) { return; }
        if ( string.IsNullOrWhiteSpace( value ) ) { return; }
        url = string.Format( url, value );
        WebBrowserUtils.OpenUrl( url );
      }
      catch ( Exception ex ) { Logging.Error( ex.Message, "URL click" ); }
    }

    private void gridCompound_CellDoubleClick( object sender, iGCellDoubleClickEventArgs e )
    {
      // The current cell's compound is matched with every compound of its sample (itself gives
      // 100); the scores show in the SpectrumMatch column.
      if ( _compound?.Spectrum == null ) { return; }
      // Invalidate makes the SpectrumMatch column redraw with the new scores through
      // CellDynamicContents.
      _compound.Sample.ForEach( c => c.SpectrumMatch = NxySpectrum.Match( _compound, c ) );
      gridCompound.Invalidate();
    }



    /// <summary>
    /// Supplies compound cell text at draw time from the current Sample's visible compounds; with
    /// no current Sample nothing is set.
    /// </summary>
    private void gridCompound_CellDynamicContents( object sender, iGCellDynamicContentsEventArgs e )
    {
      if ( Sample == null ) { return; }
      if ( e.RowIndex >= Sample.VisibleCompounds.Count ) { return; }
      var compound = Sample.VisibleCompounds[e.RowIndex];
      e.Text = GetGridText(e.RowIndex, compound, gridCompound.Cols[e.ColIndex].Key);
    }

    /// <summary>
    /// RowNumber shows a 1-based position, as in GetSampleText; any other key is passed to
    /// compound.Text.
    /// </summary>
    private string GetGridText( int row, Compound compound, string key )
    {
      if ( key == "RowNumber" ) { return $"{row + 1}"; }

      return compound.Text(key);
    }
    #endregion

  }
}
