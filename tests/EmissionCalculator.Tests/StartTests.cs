/*
 * Checks that starting the add-in the way the host does shows the host's data. The sample grid
 * lists all six demo runs, their types and peaks are read, and choosing a sample fills the
 * compound grid with its visible compounds. There is no Reload here, so the test sees the data
 * fetched at start.
 */
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Xunit;

namespace EmissionCalculator.Tests
{
  [Collection("Program")]
  public class StartTests : TestBase
  {
    private readonly StartedProgram _program;

    public StartTests(StartedProgram program) => _program = program;

    [Fact]
    public void ScriptMainShowsTheSamplesAndCompoundsOfTheHostData()
    {
      _program.Ui(() =>
      {
        var gridSample = (iGrid)_program.Main.Controls.Find("gridSample", true).Single();
        var gridCompound = (iGrid)_program.Main.Controls.Find("gridCompound", true).Single();
        Assert.Equal(6, gridSample.Rows.Count);
        Assert.Contains(Data.Samples, s => s.SampleType == SampleType.RiCal);
        var sample = Data.Samples.Single(s => s.DataFile.EndsWith("LPW1234_1_VOC.D"));
        Assert.Equal(SampleType.Sample, sample.SampleType);
        Assert.Equal(AnalysisType.Voc, sample.AnalysisType);
        Assert.NotEmpty(sample.Signals[SignalType.Peak]);
        // Setting Main.Sample fills the compound grid, one row per visible compound.
        _program.Main.Sample = sample;
        Assert.Equal(sample.VisibleCompounds.Count, gridCompound.Rows.Count);
        Assert.True(gridCompound.Rows.Count > 0);
      });
    }
  }
}
