/*
 * Draws a clock face whose hands show the current UTC time shifted by UtcOffset, with the
 * control's Text centred below it. The one-second timer and every property setter only invalidate
 * the control. All drawing, including reading the time, happens in OnPaint, which sizes the face
 * from the control and hands each tick mark and hand to DrawHand.
 */
#region Using directives

using System;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
#endregion

namespace ClockNet {
	/// <summary>
	/// Paints one analog clock for UTC plus UtcOffset, with its Text as the label under the face.
	/// </summary>
	public class AnalogClock : Control {
		#region Fields

		private Timer timer;

		private TimeSpan utcOffset;

		private bool tick;

		#endregion

		#region Constructors

		public AnalogClock()
		{
			// Double buffering and painting only in WM_PAINT keep the once-a-second repaint from
			// flickering, and ResizeRedraw repaints on resize because the radius depends on the
			// size.
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
			timer = new Timer();
			timer.Interval = 1000;
			timer.Tick += delegate { Invalidate(); };
			timer.Start();
		}

		#endregion

		#region Properties

		public TimeSpan UtcOffset {
			get { return utcOffset; }
			set {
				utcOffset = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Shows the second hand.
		/// </summary>
		public bool Tick {
			get { return tick; }
			set {
				tick = value;
				Invalidate();
			}
		}

		#endregion

		#region Methods

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			DateTime time = DateTime.UtcNow + utcOffset;
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			int labelHeight = 2 * Font.Height;
			// The face is the largest circle that fits the width and the height left above a
			// two-line label, less a 4-pixel margin, and never below 1. Example: Width 120, Height
			// 146 and Font.Height 13 give a label height of 26, a radius of 56 and a centre at
			// (60, 60), and the label starts at y 120.
			float radius = Math.Max(Math.Min(Width, Height - labelHeight) / 2f - 4, 1);
			PointF center = new PointF(Width / 2f, radius + 4);
			g.FillEllipse(Brushes.White, center.X - radius, center.Y - radius, 2 * radius, 2 * radius);
			using(Pen pen = new Pen(ForeColor, 2)) {
				g.DrawEllipse(pen, center.X - radius, center.Y - radius, 2 * radius, 2 * radius);
				for(int hour = 0; hour < 12; hour++)
					DrawHand(g, pen, center, radius * 0.85f, radius, hour * 30);
				pen.Width = 4;
				// The hour hand moves between hours: at 14:30 it sits at (2 + 30/60) * 30 = 75
				// degrees.
				DrawHand(g, pen, center, 0, radius * 0.5f, (time.Hour % 12 + time.Minute / 60f) * 30);
				pen.Width = 3;
				DrawHand(g, pen, center, 0, radius * 0.75f, (time.Minute + time.Second / 60f) * 6);
			}
			if(tick)
				DrawHand(g, Pens.Red, center, 0, radius * 0.85f, time.Second * 6);
			using(StringFormat format = new StringFormat()) {
				format.Alignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisWord;
				using(Brush brush = new SolidBrush(ForeColor))
					g.DrawString(Text, Font, brush, new RectangleF(0, 2 * radius + 8, Width, labelHeight), format);
			}
		}

		/// <summary>
		/// Draws a line from inner to outer along the angle in degrees, clockwise from twelve.
		/// </summary>
		private static void DrawHand(Graphics g, Pen pen, PointF center, float inner, float outer, float degrees)
		{
			double radians = degrees * Math.PI / 180;
			// Sine and negated cosine turn clockwise-from-twelve into screen coordinates, where y
			// grows downward: 0 degrees points up, as (0, -1), and 90 degrees points right, as (1,
			// 0).
			float x = (float)Math.Sin(radians), y = (float)-Math.Cos(radians);
			g.DrawLine(pen, center.X + inner * x, center.Y + inner * y, center.X + outer * x, center.Y + outer * y);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}

		#endregion
	}
}
