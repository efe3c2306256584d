/*
 * Shows REACH hazard workbooks in a grid, loaded from and saved to
 * AppSettings.Default.HazardsReachFiles through HazardsUtils. Each committed edit or file choice
 * writes the whole grid back to that setting and sets Data.HazardsReach to null. The Test button
 * reads Data.HazardsReach and opens its pairs as a temporary text file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace EmissionCalculator {
  public partial class controlHazardsReach : UserControl {
    public controlHazardsReach() {
      InitializeComponent();
      grid.CellEllipsisButtonClick += GridOnCellEllipsisButtonClick;
      llUrl.LinkClicked += LlUrlOnLinkClicked;
      btTest.Click += BtTestOnClick;
      grid.AfterCommitEdit += GridOnAfterCommitEdit;
    }

    private void control_Load(object sender, EventArgs e) {
      HazardsUtils.GridFromSetting(AppSettings.Default.HazardsReachFiles, grid);
    }

    private void GridOnAfterCommitEdit(object sender, iGAfterCommitEditEventArgs gAfterCommitEditEventArgs) {
      AppSettings.Default.HazardsReachFiles = HazardsUtils.GridToSetting(grid);
      Data.HazardsReach = null;
    }

    /// <summary>
    /// The grid is saved after SelectFile returns, so the chosen file is included in the stored
    /// setting.
    /// </summary>
    private void GridOnCellEllipsisButtonClick(object sender, iGEllipsisButtonClickEventArgs e) {
      HazardsUtils.SelectFile(sender, e, "Reach");
      AppSettings.Default.HazardsReachFiles = HazardsUtils.GridToSetting(grid);
      Data.HazardsReach = null;
    }

    private void LlUrlOnLinkClicked(object sender, LinkLabelLinkClickedEventArgs linkLabelLinkClickedEventArgs) {
      Process.Start(((LinkLabel)sender).Text);
    }

    private void BtTestOnClick(object sender, EventArgs eventArgs) {
      Data.HazardsReach = null;
      string path = Path.Combine(Path.GetTempPath(), "test.txt");
      // Each pair becomes one line, key then tab then value; the same file is overwritten on every
      // click.
      File.WriteAllLines(path, Data.HazardsReach.Select(x => x.Key + "\t" + x.Value).ToArray());
      Process.Start(path);
    }
  }
}
