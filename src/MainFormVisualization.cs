/*
 * Draws the entries of the hits menu and compares mass spectra. Each MyHitMenuItem paints one hit
 * as columns: a delta retention index cell coloured against warning and error limits, the library,
 * a match score cell and the name. Clicking an item copies its hit into the compound, passes it to
 * the Addin's SetBest and repaints the form. NxySpectrum holds points grouped by integer mass N,
 * offers trimming steps, and scores the similarity of two compounds' spectra. Scores go into a
 * static cache keyed by the pair of spectrum ids and stay there until MatchCacheClear is called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EmissionCalculator
{
	public partial class MainForm
	{
		private bool IsNotHeaderItem(ToolStripItem i)
		{
			// Compares by reference, so only that exact item counts as the header.
			return i != headerToolStripMenuItem;
		}

		private void RemoveHitItem(ToolStripItem i)
		{
			cmsHits.Items.Remove(i);
		}

		private sealed class MyHitMenuItem : ToolStripMenuItem
		{
			private readonly Compound _compound;
			private readonly Hit _hit;
			private readonly MainForm _mainForm;

			public MyHitMenuItem(MainForm mainForm, Compound compound, Hit hit)
			{
				_mainForm = mainForm;
				_compound = compound;
				_hit = hit;
				AutoSize = true;
				// The 150 blanks only make AutoSize give the item a wide size; the visible text is
				// drawn by OnPaint.
				Text = new string(' ', 150);
				Click += OnClick;
			}

			private void OnClick(object sender, EventArgs eventArgs)
			{
				// The compound receives a clone rather than the hit object this item keeps.
				_compound.Hit = (Hit) _hit.Clone();
				_mainForm.Addin.SetBest(_compound, _hit);
				// Passing true also repaints the form's child controls.
				_mainForm.Invalidate(true);
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				Color backColor;

				base.OnPaint(e);

				var drawFormat = new StringFormat
					{
						FormatFlags = StringFormatFlags.NoWrap,
						LineAlignment = StringAlignment.Center,
						Alignment = StringAlignment.Far,
					};

				// The item's own bounds: ClipRectangle is only the area to repaint.
				var r = new Rectangle(Point.Empty, Size);

				if (Selected)
					e.Graphics.FillRectangle(Brushes.SkyBlue, r);

				// Columns left to right: 30 px delta RI, 80 px library, 30 px score, then the rest
				// for the name; on a 400 px item the name starts at 140 and is 260 wide.
				r.Width = 30;

				// A NaN leaves the cell blank, but its width is still skipped at the offset below.
				if (!double.IsNaN(_hit.DeltaRetentionIndex))
				{
					// A larger absolute deviation is worse; the error limit is tested first, so it
					// wins when both limits are exceeded.
					if (Math.Abs(_hit.DeltaRetentionIndex) > AppSettings.Default.OutlierDeltaRiError)
						backColor = Color.Red;
					else if (Math.Abs(_hit.DeltaRetentionIndex) > AppSettings.Default.OutlierDeltaRiWarning)
						backColor = Color.Yellow;
					else
						backColor = Color.Lime;

					backColor = ColorExtensions.Blend(backColor, Color.White, 0.3);

					using (var brush = new SolidBrush(backColor))
						e.Graphics.FillRectangle(brush, r);

					drawFormat.Alignment = StringAlignment.Far;

					e.Graphics.DrawString(_hit.Text(CompoundAttribute.HitDeltaRetentionIndex), Font, Brushes.Black, r,
						drawFormat);
				}

				r.Offset(r.Width, 0);
				r.Width = 80;

				drawFormat.Alignment = StringAlignment.Near;

				e.Graphics.DrawString(_hit.Library ?? "", Font, Brushes.Black, r, drawFormat);

				r.Offset(r.Width, 0);
				r.Width = 30;

				if (!double.IsNaN(_hit.MatchScore))
				{
					// For the score a lower value is worse, so the comparisons run the opposite
					// way to the delta RI column.
					if (_hit.MatchScore < AppSettings.Default.OutlierSpectrumMatchError)
						backColor = Color.Red;
					else if (_hit.MatchScore < AppSettings.Default.OutlierSpectrumMatchWarning)
						backColor = Color.Yellow;
					else
						backColor = Color.Lime;

					backColor = ColorExtensions.Blend(backColor, Color.White, 0.3);
					using (var brush = new SolidBrush(backColor))
						e.Graphics.FillRectangle(brush, r);

					drawFormat.Alignment = StringAlignment.Far;

					e.Graphics.DrawString(_hit.Text(CompoundAttribute.HitMatchScore), Font, Brushes.Black, r, drawFormat);
				}

				r.Offset(r.Width, 0);
				r.Width = Width - r.Left;

				drawFormat.Alignment = StringAlignment.Near;

				e.Graphics.DrawString(_hit.Name ?? "", Font, Brushes.Black, r, drawFormat);
				drawFormat.Dispose();

				// Height is cut by one because DrawRectangle covers one pixel beyond the given
				// height, which would put the bottom edge outside the item.
				r = new Rectangle(Point.Empty, Size);

				if (Selected)
				{
					r.Height -= 1;
					using (var p = new Pen(SystemColors.Highlight))
					{
						p.Width = 1.0f;
						e.Graphics.DrawRectangle(p, r);
					}
				}
			}
		}
	}

	public class NxyPoint : IComparable
	{
		private const double HydrogenMassDefectOffset = 0.3;
		public readonly short N;
		public readonly double X;
		public bool Largest;
		public double Y;

		public NxyPoint(double x, double y)
		{
			X = x;
			Y = y;
			// Floors after adding 0.3: x = 43.8 gives 44, x = 43.6 gives 43.
			N = (short) Math.Floor(x + HydrogenMassDefectOffset);
		}

		#region IComparable Members

		/// <summary>
		/// Sorting uses the exact X, whereas Equals and GetHashCode use only N.
		/// </summary>
		public int CompareTo(object obj)
		{
			var p = (NxyPoint) obj;
			return X.CompareTo(p.X);
		}

		#endregion IComparable Members

		#region Overrides

		public override bool Equals(object obj)
		{
			return Equals((NxyPoint) obj);
		}

		protected bool Equals(NxyPoint other)
		{
			// Points with the same N are equal whatever their X and Y; Except in CalculateMatch
			// depends on this.
			return N == other.N;
		}

		public override int GetHashCode()
		{
			return N;
		}

		#endregion Overrides
	}

	public class NxySpectrum : List<NxyPoint>
	{
		private NxySpectrum _dominant;
		private static readonly Dictionary<long, double> MatchCache = new Dictionary<long, double>();

		/// <summary>
		///     Gets the mass as text list.
		/// </summary>
		public string MassListText()
		{
			return string.Join(", ", MassTextList());
		}

		public List<string> MassTextList()
		{
			return
				(from m in AppSettings.Default.DominantMassesOrderByMass ? this.OrderBy(p => p.X) : this.AsEnumerable()
					select string.Format("{0}{1}", Math.Truncate(m.X + 0.3),
						AppSettings.Default.DominantHighestWithHash && m.Largest ? "#" : "")).ToList();
		}

		public List<int> MassIntList()
		{
			return
				(from m in AppSettings.Default.DominantMassesOrderByMass ? this.OrderBy(p => p.X) : this.AsEnumerable()
					select (int) Math.Truncate(m.X + 0.3)).ToList();
		}

		public static double Match(Compound cmp1, Compound cmp2)
		{
			int id1 = cmp1.SpecId;
			int id2 = cmp2.SpecId;

			// The smaller id goes in the high 32 bits, so Match(a, b) and Match(b, a) share a key:
			// ids 5 and 3 give (3 << 32) | 5.
			var hash = id1 < id2 ? ((long) id1 << 32) | (uint) id2 : ((long) id2 << 32) | (uint) id1;

			if (id1 == id2)
				return 100;

			double match;
			if (!MatchCache.TryGetValue(hash, out match))
				match = MatchCache[hash] = CalculateMatch(cmp1.Spectrum, cmp2.Spectrum);
			return match;
		}

		public static void MatchCacheClear()
		{
			MatchCache.Clear();
		}

		public void AddPoint(double x, double y)
		{
			Add(new NxyPoint(x, y));
		}

		public NxySpectrum Dominant
		{
			get
			{
				// Rebuilt on every get, so changed settings take effect each time. It works on copies
				// of the points, so the spectrum itself keeps its scale.
				_dominant = new NxySpectrum();
				_dominant.AddRange(this.Select(p => new NxyPoint(p.X, p.Y)));
				_dominant.Normalize(100);
				// Keeps at most the configured number of largest peaks, then drops those below the
				// threshold on the 0–100 scale.
				_dominant.ReducePoints(AppSettings.Default.DominantMassesMaxCount);
				_dominant.Threshold(AppSettings.Default.DominantMassesThreshold);
				return _dominant;
			}
		}

		public double[] Xs
		{
			get { return this.Select(p => p.X).ToArray(); }
		}

		public double[] Ys
		{
			get { return this.Select(p => p.Y).ToArray(); }
		}

		public void RemoveSmallerNDuplicates()
		{
			if (Count == 0)
				return;

			// Keeps the highest point of each N; the groups come out in descending Y order.
			var list =
				this.OrderByDescending(p => p.Y)
					.GroupBy(p => p.N)
					.Select(p => p.First())
					.ToList();

			Clear();
			AddRange(list);
		}

		public void ReducePoints(int count)
		{
			if (Count == 0)
				return;

			// A count of zero or less leaves the list empty; the first kept point has the highest
			// Y.
			var list = this.OrderByDescending(p => p.Y).Take(count).ToList();
			Clear();
			AddRange(list);
			if (list.Count > 0)
				list[0].Largest = true;
		}

		public void Normalize(double norm)
		{
			if (Count == 0)
				return;

			// Largest value at norm
			double high = this.OrderByDescending(p => p.Y).First().Y;
			// An all-zero spectrum is left unchanged; otherwise with high 250 and norm 100, Y = 50
			// becomes 20.
			if (Math.Abs(high) > 1e-10)
			{
				ForEach(p => p.Y = p.Y*norm/high);
			}
		}

		public void Threshold(double threshold)
		{
			if (Count == 0)
				return;

			// Points exactly at the threshold are kept.
			var list = this.Where(p => p.Y >= threshold).ToList();
			Clear();
			AddRange(list);
		}

		private static double CalculateMatch(NxySpectrum spectrum1, NxySpectrum spectrum2)
		{
			if (spectrum1 == null || spectrum1.Count == 0)
				return double.NaN;

			if (spectrum2 == null || spectrum2.Count == 0)
				return double.NaN;

			var items =
				(from s1 in spectrum1 join s2 in spectrum2 on s1.N equals s2.N select new {s1, s2}).ToList();

			// Abundances of unmatched points
			double not1 = spectrum1.Except(items.Select(i => i.s1)).Sum(i => i.Y);
			double not2 = spectrum2.Except(items.Select(i => i.s2)).Sum(i => i.Y);

			// Sum of abundances in common
			double sum1 = items.Sum(i => i.s1.Y + i.s2.Y);
			double sum2 = items.Sum(i => Math.Min(i.s1.Y, i.s2.Y));

			if (Math.Abs(sum1 + not1 + not2) < 1e-10)
				return 0;

			// Example: points (43:100, 57:50) and (43:80, 71:40) give sum2 80, sum1 180, not1 50,
			// not2 40, so 160/270*100 = 59.26, rounded up to 60.
			return Math.Ceiling(sum2*2/(sum1 + not1 + not2)*100);
		}

		public void OrderByMz()
		{
			Sort((p1, p2) => Math.Sign(p1.X - p2.X));
		}
	}
}
