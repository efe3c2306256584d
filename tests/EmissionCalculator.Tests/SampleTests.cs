/*
 * Tests the sample model's own calculations on the data the started program loaded. These cover
 * the response factor from the Cal samples and the amounts it gives, and the grouping of
 * deconvoluted compounds under their peak with the way report settings pass between them. They
 * also cover defaults read from the sample comment, and edits saved and read back by a fresh Get
 * data. Each test reloads a fresh copy of the demo data and runs on the UI thread through Ui,
 * since Data is static and shared by every test of the collection.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using __ScriptNamespace;

namespace EmissionCalculator.Tests
{
  /// <summary>The add-in's own rules on the samples the started program fetched from the host.</summary>
  [Collection("Program")]
  public class SampleTests : TestBase
  {
    private readonly StartedProgram _program;

    public SampleTests(StartedProgram program) => _program = program;

    private static Sample Find(string name) => Data.Samples.Single(s => s.DataFile.EndsWith(name + ".D"));

    [Fact]
    public void AmountsFollowTheResponseFactorOfTheCalSamples()
    {
      _program.Reload();
      _program.Ui(() =>
      {
        var std = Find("Std_VOC");
        var lpw = Find("LPW1234_1_VOC");
        var blank = Find("Blank_VOC");
        // Std is Cal; its calibration compound is the peak nearest the VOC quantitation time (10 min).
        Assert.Equal(11.056, std.CalibRetentionTime, 3);
        // rf = CalAmount / CalibResponse × 1 000 000.
        var rf = AppSettings.Default.CalAmount / std.CalibResponse * 1000000;
        Assert.Equal(rf, std.CalibResponseFactor, 9);
        // LPW has no calibration of its own and takes the factor of the Cal samples.
        Assert.Equal(rf, lpw.CalibResponseFactor, 9);
        Assert.Equal(12.5, lpw.SampleAmount);
        // Amount = area / 1000 × rf / sample amount; an area of 50000 at 12.5 gives 50 × rf / 12.5
        // = 4 × rf.
        Assert.Equal(50000 / 1000.0 * rf / 12.5, lpw.CalcAmount(50000), 9);
        // AreaThreshold is the area whose amount equals the amount threshold, the inverse of
        // CalcAmount.
        Assert.Equal(AppSettings.Default.AmountThreshold, lpw.CalcAmount(lpw.AreaThreshold), 9);

        blank[SampleAttribute.SampleType] = "Cal";
        // With two Cal samples the shared factor is the mean of their own factors.
        Assert.Equal((rf + blank.CalibResponseFactor) / 2, Data.CalibResponseFactor, 9);
        std[SampleAttribute.Reject] = "True";
        // A rejected Cal sample drops out of the average, so the blank's factor is left alone.
        Assert.Equal(blank.CalibResponseFactor, Data.CalibResponseFactor, 9);
        blank[SampleAttribute.Reject] = "True";
        // With no Cal sample left the factor is NaN, and so is every amount.
        Assert.True(double.IsNaN(lpw.CalcAmount(50000)));
      });
    }

    [Fact]
    public void DeconvolutedCompoundsJoinTheirPeakAndReportCalculationCascades()
    {
      _program.Reload();
      _program.Ui(() =>
      {
        var sample = Find("LPW1234_1_VOC");
        var parent = sample.Single(c => c.HasChildren);
        var children = parent.Children.OrderBy(c => c.RetentionTime).ToList();
        var (a, b) = (children[0], children[1]);
        Assert.Equal(8.896, parent.RetentionTime, 3);
        Assert.Equal(new[] { 8.896, 8.910 }, children.Select(c => Math.Round(c.RetentionTime, 3)));
        Assert.All(children, c => Assert.Same(parent, c.Parent));
        // The children come straight after their parent in the sample's list.
        Assert.Equal(children, sample.Skip(sample.IndexOf(parent) + 1).Take(2));
        Assert.Equal(PeakType.Hump, sample.Last().PeakType);
        // Single deconvoluted compounds under a peak of the same name are dropped.
        Assert.Equal(2, sample.Count(c => c.PeakType == PeakType.Deconvolute));
        // The children's NormArea values split the parent's area, so together they add up to it.
        Assert.Equal(parent.Area, a.NormArea + b.NormArea, 6);
        // ChildAreaPercent is each child's share of the children's raw areas, so the shares add up
        // to 100.
        Assert.Equal(a.Area / (a.Area + b.Area) * 100, a.ChildAreaPercent, 6);
        Assert.Equal(100, a.ChildAreaPercent + b.ChildAreaPercent, 6);
        Assert.NotEqual(a.Height, b.Height);
        Assert.Same(a.Height > b.Height ? a : b, parent.DominantChild());
        // By default the parent is excluded and its children are reported, so the area is counted
        // once.
        Assert.Equal(ReportCalculation.Exclude, parent.ReportCalculation);
        Assert.All(sample.Where(c => c != parent), c => Assert.Equal(ReportCalculation.Report, c.ReportCalculation));

        parent.ReportCalculation = ReportCalculation.Report;
        // Reporting the parent excludes all of its children.
        Assert.All(parent.Children, c => Assert.Equal(ReportCalculation.Exclude, c.ReportCalculation));
        // Setting one child to Highlight sets its sibling to Highlight too and keeps the parent
        // excluded.
        a.ReportCalculation = ReportCalculation.Highlight;
        Assert.Equal(ReportCalculation.Exclude, parent.ReportCalculation);
        Assert.Equal(ReportCalculation.Highlight, b.ReportCalculation);
        // Excluding one child again leaves its sibling and the parent as they were.
        a.ReportCalculation = ReportCalculation.Exclude;
        Assert.Equal(ReportCalculation.Exclude, parent.ReportCalculation);
        Assert.Equal(ReportCalculation.Highlight, b.ReportCalculation);

        // Several deconvoluted compounds all named as their peak are dropped too.
        children.ForEach(c => c.Hit.Name = parent.Hit.Name);
        // ResetRelations and CorrelateCompounds group the compounds again with the renamed hits.
        parent.ResetRelations();
        sample.CorrelateCompounds();
        Assert.False(parent.HasChildren);
        Assert.DoesNotContain(a, sample);
        Assert.DoesNotContain(b, sample);
      });
    }

    [Fact]
    public void SampleDefaultsComeFromCommentAndNames()
    {
      _program.Reload("LPW1234");
      _program.Ui(() =>
      {
        // The amount in the comment ("Door seal 12.5mg") under a culture with a decimal comma.
        var sample = Data.Samples.Single();
        var culture = Thread.CurrentThread.CurrentCulture;
        // Under a culture whose decimal separator is a comma, the "12.5" in the comment must still
        // read as 12.5, not 125.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
          sample.DefaultSampleData();
        }
        finally
        {
          // Restoring the culture in finally keeps the later tests on the UI thread from running
          // under de-DE.
          Thread.CurrentThread.CurrentCulture = culture;
        }
        Assert.Equal(12.5, sample.SampleAmount);

        // A data file without sample information.
        var bare = new Sample(Path.Combine(TestHost.Root, "LPW9999_1_VOC.D"), 99);
        bare.ReadSampleInformation();
        bare.DefaultSampleData();
        // Without sample information the type falls back to Sample.
        Assert.Equal(SampleType.Sample, bare.SampleType);
      });
    }

    [Fact]
    public void SavedSampleAndCompoundEditsComeBackOnGetData()
    {
      _program.Reload("LPW1234");
      _program.Ui(() =>
      {
        var sample = Data.Samples.Single();
        sample[SampleAttribute.Comment] = "Door seal, edited";
        sample[SampleAttribute.SampleAmount] = "20";
        sample[SampleAttribute.ReportDate] = "2024-05-06";
        sample.Single(c => c.HasChildren).ReportCalculation = ReportCalculation.Report;
        var first = sample.First();
        first.Comment = "checked";
        first.ReviewStatus = ReviewStatus.CApproved;
        var hump = sample.Signals[SignalType.Hump].Single();
        hump.Hit = new Hit(hump) { ManualIdentification = true, Name = "Paraffins" };
        // Save stores the edits. GetData then builds new Sample objects, so matching values show
        // the edits were read back and not just kept in memory.
        sample.Save();

        __ScriptProxy.Instance.GetData();
        var loaded = Data.Samples.Single();
        Assert.NotSame(sample, loaded);
        Assert.Equal("Door seal, edited", loaded.Comment);
        Assert.Equal(20, loaded.SampleAmount);
        Assert.Equal(new DateTime(2024, 5, 6), loaded.ReportDate);
        var parent = loaded.Single(c => c.HasChildren);
        Assert.Equal(ReportCalculation.Report, parent.ReportCalculation);
        // The parent comes back reported with its children still excluded.
        Assert.All(parent.Children, c => Assert.Equal(ReportCalculation.Exclude, c.ReportCalculation));
        Assert.Equal("checked", loaded.First().Comment);
        Assert.Equal(ReviewStatus.CApproved, loaded.First().ReviewStatus);
        var hit = loaded.Signals[SignalType.Hump].Single().Hit;
        Assert.Equal("Paraffins", hit.Name);
        Assert.True(hit.ManualIdentification);
      });
    }
  }
}
