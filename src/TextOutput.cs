/*
 * Draws layered overlay frames into one ARGB bitmap, OutputImage, and passes each finished frame
 * to the inherited SetBitmap. One class serves several display modes, and the mode depends on
 * which methods the owner calls. Scroller messages are pre-rendered once by AddScroller into five
 * opacity variants held in parallel lists; MoveMessages then moves them upward for DrawScroller,
 * or IncrementTimer ages them for DrawFader, which stacks them with fade-in and fade-out.
 * Countdown timers live in two parallel lists: AddTimer fills them, CountdownTimers ticks them and
 * DrawTimers repaints them, and an expiring timer posts a message to the window linked through
 * SetOtherWindow. SetDPS, SetLive and SetTanking paint one-shot panels and arm a countdown that
 * the matching Draw method lowers on each call, clearing the frame when it reaches one. Every
 * drawing path first clears to ClearColor, so StartAdjustments and EndAdjustments change the
 * background that all modes paint on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace VelroVel
{
	/// <summary>
	/// SetBitmap comes from PerPixelAlphaForm; every redraw in this class passes OutputImage to it
	/// at opacity 255, and only DrawBatman passes a lower value.
	/// </summary>
	class TextOutput : PerPixelAlphaForm
	{
		/// <summary>
		/// The bar strips are decoded from embedded resources in field initializers, so both
		/// constructors get them; SetLive crops them with a source rectangle to draw the filled and
		/// unfilled parts of each row.
		/// </summary>
		private Bitmap BlackBar = (Bitmap)Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("VelroVel.Resources.BlackBar.png"));
		private Bitmap RedBar = (Bitmap)Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("VelroVel.Resources.RedBar.png"));
		private Bitmap BlueBar = (Bitmap)Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("VelroVel.Resources.BlueBar.png"));
		private Bitmap GreenBar = (Bitmap)Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("VelroVel.Resources.GreenBar.png"));

		/// <summary>
		/// The single frame that every draw method paints into; its Width and Height drive scroller
		/// placement, timer row width and live bar widths, and SetViewSize replaces it.
		/// </summary>
		private Bitmap OutputImage;

		/// <summary>
		/// Read only by StartAdjustments and EndAdjustments, which repaint the background at once
		/// only while this list is empty.
		/// </summary>
		private List<string> ScrollerOutputs = new List<string>();
		private List<int> ScrollerHeights = new List<int>();
		/// <summary>
		/// ScrollerImage through ScrollerTimer are parallel lists: index i in each describes the
		/// same message. AddScroller appends to all seven together, and MoveMessages and
		/// IncrementTimer remove from all seven at the same index. The numbered lists hold the same
		/// text pre-rendered at 80, 60, 40 and 20 percent opacity.
		/// </summary>
		private List<Bitmap> ScrollerImage = new List<Bitmap>();
		private List<Bitmap> ScrollerImage80 = new List<Bitmap>();
		private List<Bitmap> ScrollerImage60 = new List<Bitmap>();
		private List<Bitmap> ScrollerImage40 = new List<Bitmap>();
		private List<Bitmap> ScrollerImage20 = new List<Bitmap>();
		/// <summary>
		/// Top-left corner of each message in OutputImage; MoveMessages lowers Y by one per call,
		/// and DrawFader lifts it further by the heights of newer messages.
		/// </summary>
		private List<Point> ScrollerLocation = new List<Point>();
		/// <summary>
		/// Age of each message in IncrementTimer calls, starting at 0; DrawFader picks the opacity
		/// variant from it, and IncrementTimer drops the message once it passes FaderTimer.
		/// </summary>
		private List<int> ScrollerTimer = new List<int>();
		
		/// <summary>
		/// Parallel lists: TimerOutputs[i] is the label and Timers[i] the remaining count of the
		/// same timer, and AddTimer uses the label as the key. DrawTimers reads each count as
		/// seconds when formatting it.
		/// </summary>
		private List<string> TimerOutputs = new List<string>();
		private List<long> Timers = new List<long>();

		/// <summary>
		/// SetDPS arms DPSTimer at 1 + DisplayTime * 2, so the default 20 keeps that panel up for
		/// 40 DrawDPS calls before it is cleared.
		/// </summary>
		public int DisplayTime = 20;

		private StringFormat HeadingFormat = new StringFormat(StringFormatFlags.NoClip);
		private StringFormat LeftFormat = new StringFormat(StringFormatFlags.NoClip);
		private StringFormat RightFormat = new StringFormat(StringFormatFlags.NoClip);

		/// <summary>
		/// Countdowns armed by SetTanking, SetLive and SetDPS and lowered by DrawTanking, DrawLive
		/// and DrawDPS; each panel is cleared on the call that brings its value to 1.
		/// </summary>
		private int TankingTimer = 0;
		private int LiveTimer = 0;
		private int DPSTimer = 0;
		
		/// <summary>
		/// Call counter for MakeTopMost.
		/// </summary>
		private int RefreshTopMost = 0;

		/// <summary>
		/// Lifetime of scroller messages in IncrementTimer calls (default 300) and, under the image
		/// constructor, the remaining DrawBatman calls (15). In DrawFader the last four ticks
		/// before expiry select the fade-out variants.
		/// </summary>
		private int FaderTimer = 300;

		/// <summary>
		/// Text brush at full opacity plus variants at 80, 60, 40 and 20 percent (alpha 204, 153,
		/// 102 and 51 of 255); SetColour replaces all five together, so every fade step keeps the
		/// same hue.
		/// </summary>
		private Brush Colour;
		private Brush Colour80;
		private Brush Colour60;
		private Brush Colour40;
		private Brush Colour20;

		/// <summary>
		/// Black outline and shadow brushes at the same five alpha steps; AddScroller pairs each
		/// opacity variant with the black of matching strength, so outlines fade with the text.
		/// </summary>
		private Brush Black = new SolidBrush(Color.FromArgb(255, 0, 0, 0));
		private Brush Black80 = new SolidBrush(Color.FromArgb(204, 0, 0, 0));
		private Brush Black60 = new SolidBrush(Color.FromArgb(153, 0, 0, 0));
		private Brush Black40 = new SolidBrush(Color.FromArgb(102, 0, 0, 0));
		private Brush Black20 = new SolidBrush(Color.FromArgb(51, 0, 0, 0));

		/// <summary>
		/// Font for scroller messages, replaced by SetFontSize; TimerFontSize and TimerTextHeight
		/// do the same job for DrawTimers, where TimerTextHeight is the row pitch in pixels.
		/// </summary>
		private Font ScrollerFont;
		private float TimerFontSize = 12;
		private int TimerTextHeight = 20;

		/// <summary>
		/// Background that every draw method clears to. It is fully transparent normally and
		/// translucent red between StartAdjustments and EndAdjustments; while its alpha is above
		/// zero, DrawScroller and DrawFader also redraw on every call.
		/// </summary>
		private Color ClearColor = Color.FromArgb(0, 0, 0, 0);

		/// <summary>
		/// IncrementTimer sets this when it drops a message, so the next DrawFader redraws even if
		/// no remaining message is fading; DrawFader resets it afterwards.
		/// </summary>
		private bool UpdateOutput = false;

		/// <summary>
		/// When true, CountdownTimers posts a message to OtherWindow for each expiring timer, so
		/// OtherWindow must be linked through SetOtherWindow before any timer can expire.
		/// </summary>
		private bool ReportTimerEnd = true;
		private TextOutput OtherWindow = null;

		private Brush TextColour = Brushes.Yellow;

		/// <summary>
		/// Builds a text overlay of SizeX by SizeY at the given screen position. Only Mode
		/// "Scroller" centres HeadingFormat; any other value leaves it at the default near
		/// alignment, so timer and panel text is left-aligned there. The window starts with a blank
		/// transparent frame.
		/// </summary>
		public TextOutput(int LocX, int LocY, int SizeX, int SizeY, string Mode)
		{
			TopMost = true;
			ShowInTaskbar = false;
			if (Mode == "Scroller")
				HeadingFormat.Alignment = StringAlignment.Center;
			// Only the first SetLive overload uses LeftFormat and RightFormat, to put the name and
			// the damage text at opposite ends of the same row rectangle, vertically centred.
			LeftFormat.LineAlignment = StringAlignment.Center;
			RightFormat.LineAlignment = StringAlignment.Center;
			LeftFormat.Alignment = StringAlignment.Near;
			RightFormat.Alignment = StringAlignment.Far;

			ScrollerFont = new Font("Arial", 30, FontStyle.Bold);

			// Alpha steps 255, 204, 153, 102 and 51 are the same set that SetColour("Yellow")
			// assigns.
			Colour = new SolidBrush(Color.FromArgb(255, 255, 255, 0));//Yellow for most
			Colour80 = new SolidBrush(Color.FromArgb(204, 255, 255, 0));
			Colour60 = new SolidBrush(Color.FromArgb(153, 255, 255, 0));
			Colour40 = new SolidBrush(Color.FromArgb(102, 255, 255, 0));
			Colour20 = new SolidBrush(Color.FromArgb(51, 255, 255, 0));
			
			// An explicit 32 bpp ARGB format keeps per-pixel alpha, so a cleared transparent
			// background stays transparent.
			OutputImage = new Bitmap(SizeX, SizeY, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			Location = new Point(LocX, LocY);
			SetBitmap(OutputImage, 255);
		}

		/// <summary>
		/// Shows a ready-made image instead of drawn text. FaderTimer is set to 15, so DrawBatman
		/// keeps the image at full opacity for the first 10 calls and fades it over the next five.
		/// The passed bitmap itself becomes OutputImage, as a reference and not a copy.
		/// </summary>
		public TextOutput(int LocX, int LocY, Bitmap BatmanImage)
		{
			TopMost = true;
			ShowInTaskbar = false;
			OutputImage = BatmanImage;
			FaderTimer = 15;
			Location = new Point(LocX, LocY);
			SetBitmap(OutputImage, 255);
		}

		/// <summary>
		/// Reasserts TopMost once every 601 calls: the counter climbs to 601, then exceeds 600,
		/// resets to 0 and sets TopMost again. The Draw methods call this on every tick while a
		/// panel is counting down.
		/// </summary>
		public void MakeTopMost()
		{
			RefreshTopMost++;
			if (RefreshTopMost > 600)
			{
				RefreshTopMost = 0;
				TopMost = true;
			}
		}

		/// <summary>
		/// Replaces all five text brushes with one hue at the fixed alpha steps; a name that
		/// matches no branch keeps the current brushes. Brushes are read at draw time, so panels
		/// and timers take the new colour on their next redraw, while scroller messages already
		/// rendered by AddScroller keep their old colour.
		/// </summary>
		public void SetColour(string NewColour)
		{
			if (NewColour == "Yellow")
			{
				Colour = new SolidBrush(Color.FromArgb(255, 255, 255, 0));//Yellow for most
				Colour80 = new SolidBrush(Color.FromArgb(204, 255, 255, 0));
				Colour60 = new SolidBrush(Color.FromArgb(153, 255, 255, 0));
				Colour40 = new SolidBrush(Color.FromArgb(102, 255, 255, 0));
				Colour20 = new SolidBrush(Color.FromArgb(51, 255, 255, 0));
			}
			else if (NewColour == "White")
			{
				Colour = new SolidBrush(Color.FromArgb(255, 255, 255, 255));
				Colour80 = new SolidBrush(Color.FromArgb(204, 255, 255, 255));
				Colour60 = new SolidBrush(Color.FromArgb(153, 255, 255, 255));
				Colour40 = new SolidBrush(Color.FromArgb(102, 255, 255, 255));
				Colour20 = new SolidBrush(Color.FromArgb(51, 255, 255, 255));
			}
			else if (NewColour == "Light Blue")
			{
				Colour = new SolidBrush(Color.FromArgb(255, 160, 160, 255));
				Colour80 = new SolidBrush(Color.FromArgb(204, 160, 160, 255));
				Colour60 = new SolidBrush(Color.FromArgb(153, 160, 160, 255));
				Colour40 = new SolidBrush(Color.FromArgb(102, 160, 160, 255));
				Colour20 = new SolidBrush(Color.FromArgb(51, 160, 160, 255));
			}
			else if (NewColour == "Light Green")
			{
				Colour = new SolidBrush(Color.FromArgb(255, 128, 255, 128));
				Colour80 = new SolidBrush(Color.FromArgb(204, 128, 255, 128));
				Colour60 = new SolidBrush(Color.FromArgb(153, 128, 255, 128));
				Colour40 = new SolidBrush(Color.FromArgb(102, 128, 255, 128));
				Colour20 = new SolidBrush(Color.FromArgb(51, 128, 255, 128));
			}
			else if (NewColour == "Pink")
			{
				Colour = new SolidBrush(Color.FromArgb(255, 255, 64, 192));
				Colour80 = new SolidBrush(Color.FromArgb(204, 255, 64, 192));
				Colour60 = new SolidBrush(Color.FromArgb(153, 255, 64, 192));
				Colour40 = new SolidBrush(Color.FromArgb(102, 255, 64, 192));
				Colour20 = new SolidBrush(Color.FromArgb(51, 255, 64, 192));
			}
			else if (NewColour == "Orange")
			{
				Colour = new SolidBrush(Color.FromArgb(255, 255, 128, 32));
				Colour80 = new SolidBrush(Color.FromArgb(204, 255, 128, 32));
				Colour60 = new SolidBrush(Color.FromArgb(153, 255, 128, 32));
				Colour40 = new SolidBrush(Color.FromArgb(102, 255, 128, 32));
				Colour20 = new SolidBrush(Color.FromArgb(51, 255, 128, 32));
			}
			else if (NewColour == "Gray")
			{
				Colour = new SolidBrush(Color.FromArgb(255, 128, 128, 128));
				Colour80 = new SolidBrush(Color.FromArgb(204, 128, 128, 128));
				Colour60 = new SolidBrush(Color.FromArgb(153, 128, 128, 128));
				Colour40 = new SolidBrush(Color.FromArgb(102, 128, 128, 128));
				Colour20 = new SolidBrush(Color.FromArgb(51, 128, 128, 128));
			}
			else if (NewColour == "Green")
			{
				Colour = new SolidBrush(Color.FromArgb(255, 64, 255, 64));
				Colour80 = new SolidBrush(Color.FromArgb(204, 64, 255, 64));
				Colour60 = new SolidBrush(Color.FromArgb(153, 64, 255, 64));
				Colour40 = new SolidBrush(Color.FromArgb(102, 64, 255, 64));
				Colour20 = new SolidBrush(Color.FromArgb(51, 64, 255, 64));
			}
			else if (NewColour == "Red")
			{
				Colour = new SolidBrush(Color.FromArgb(255, 255, 64, 64));
				Colour80 = new SolidBrush(Color.FromArgb(204, 255, 64, 64));
				Colour60 = new SolidBrush(Color.FromArgb(153, 255, 64, 64));
				Colour40 = new SolidBrush(Color.FromArgb(102, 255, 64, 64));
				Colour20 = new SolidBrush(Color.FromArgb(51, 255, 64, 64));
			}
			else if (NewColour == "Blue")
			{
				Colour = new SolidBrush(Color.FromArgb(255, 64, 64, 255));
				Colour80 = new SolidBrush(Color.FromArgb(204, 64, 64, 255));
				Colour60 = new SolidBrush(Color.FromArgb(153, 64, 64, 255));
				Colour40 = new SolidBrush(Color.FromArgb(102, 64, 64, 255));
				Colour20 = new SolidBrush(Color.FromArgb(51, 64, 64, 255));
			}
		}

		/// <summary>
		/// Switches the scroller font and the timer text metrics together. The old ScrollerFont is
		/// disposed before it is replaced, and a size that matches no branch leaves everything
		/// unchanged. Only AddScroller reads ScrollerFont, so messages already rendered keep their
		/// previous size.
		/// </summary>
		public void SetFontSize(string Size)
		{
			if (Size == "Small")
			{
				ScrollerFont.Dispose();
				ScrollerFont = new Font("Arial", 20, FontStyle.Bold);
				TimerFontSize = 10;
				TimerTextHeight = 16;
			}
			else if (Size == "Regular")
			{
				ScrollerFont.Dispose();
				ScrollerFont = new Font("Arial", 30, FontStyle.Bold);
				TimerFontSize = 12;
				TimerTextHeight = 20;
			}
			else if (Size == "Large")
			{
				ScrollerFont.Dispose();
				ScrollerFont = new Font("Arial", 40, FontStyle.Bold);
				TimerFontSize = 15;
				TimerTextHeight = 25;
			}
		}

		/// <summary>
		/// Paints every message at its current ScrollerLocation at full opacity; this is the mode
		/// that MoveMessages drives. With no messages and a transparent background, no redraw
		/// happens and the frame stays as it is.
		/// </summary>
		public void DrawScroller()
		{
			if (ScrollerImage.Count > 0 || ClearColor.A > 0)
			{
				Graphics Drawer = Graphics.FromImage(OutputImage);
				Drawer.Clear(ClearColor);
				for (int i = 0; i < ScrollerImage.Count; i++)
					Drawer.DrawImage(ScrollerImage[i], ScrollerLocation[i]);
				Drawer.Dispose();
				SetBitmap(OutputImage, 255);
			}
		}
		/// <summary>
		/// Redraws the stacked, fading messages only when the picture can change: in adjustment
		/// mode, when any message is in its first six ticks or its last four, or after
		/// IncrementTimer has dropped one. With FaderTimer 300, a tick of 3 or 298 triggers a
		/// redraw and a tick of 150 does not.
		/// </summary>
		public void DrawFader()
		{
			if (ClearColor.A > 0)
				UpdateOutput = true;
			for (int i = 0; i < ScrollerTimer.Count; i++)
				if (ScrollerTimer[i] < 6 || ScrollerTimer[i] + 4 > FaderTimer)//Only update the image if something is on it
					UpdateOutput = true;

			if (UpdateOutput)
			{
				Graphics Drawer = Graphics.FromImage(OutputImage);
				Drawer.Clear(ClearColor);
				int Height = 0;
				// Walks from newest to oldest, so the newest message sits at its own bottom
				// location and each older one is lifted by the summed heights of everything newer.
				// With heights 40 (newest) and 50 on a 200-pixel frame, the newest draws at Y 160
				// and the older at 150 - 40 = 110.
				for (int i = ScrollerImage.Count - 1; i >= 0; i--)
				{
					// Ticks 1 to 4 fade in through the 20, 40, 60 and 80 percent images, and ticks
					// FaderTimer - 3 to FaderTimer fade out from 80 down to 20; tick 0 and every
					// tick in between use the full image. With FaderTimer 300, tick 299 picks the
					// 40 percent image.
					if (ScrollerTimer[i] == 1 || ScrollerTimer[i] == FaderTimer)
						Drawer.DrawImage(ScrollerImage20[i], ScrollerLocation[i].X, ScrollerLocation[i].Y - Height);
					else if (ScrollerTimer[i] == 2 || ScrollerTimer[i] == FaderTimer - 1)
						Drawer.DrawImage(ScrollerImage40[i], ScrollerLocation[i].X, ScrollerLocation[i].Y - Height);
					else if (ScrollerTimer[i] == 3 || ScrollerTimer[i] == FaderTimer - 2)
						Drawer.DrawImage(ScrollerImage60[i], ScrollerLocation[i].X, ScrollerLocation[i].Y - Height);
					else if (ScrollerTimer[i] == 4 || ScrollerTimer[i] == FaderTimer - 3)
						Drawer.DrawImage(ScrollerImage80[i], ScrollerLocation[i].X, ScrollerLocation[i].Y - Height);
					else
						Drawer.DrawImage(ScrollerImage[i], ScrollerLocation[i].X, ScrollerLocation[i].Y - Height);
					// The full image's height stands in for every variant; it matches because
					// AddScroller creates all five at the same size.
					Height += ScrollerImage[i].Height;
				}
				Drawer.Dispose();
				SetBitmap(OutputImage, 255);
			}
			// Cleared on every call, even when nothing was drawn, so a flag set by IncrementTimer
			// affects only the next DrawFader.
			UpdateOutput = false;
		}

		/// <summary>
		/// The target receives calls to AddScroller, so it needs the font and brushes that only the
		/// text constructor sets up.
		/// </summary>
		public void SetOtherWindow(TextOutput WindowToLink)
		{
			OtherWindow = WindowToLink;
		}

		/// <summary>
		/// Turns the expiry messages from CountdownTimers on or off; they are on by default.
		/// </summary>
		public void SetTimerMessage(bool MessageOn)
		{
			ReportTimerEnd = MessageOn;
		}

		/// <summary>
		/// Repaints the whole timer list from the current counts, so the display changes only when
		/// this runs after CountdownTimers; AddTimer calls it itself. With no timers the frame is
		/// only cleared, with no heading.
		/// </summary>
		public void DrawTimers()
		{
			Graphics Drawer = Graphics.FromImage(OutputImage);
			Drawer.Clear(ClearColor);

			if (TimerOutputs.Count > 0)
			{
				// Four black copies, each offset one pixel diagonally, with the coloured copy
				// centred on top give the text a dark outline.
				Drawer.DrawString("Active timers:", new Font("Arial", TimerFontSize, FontStyle.Bold), Black, new Rectangle(+1, +1, OutputImage.Width, TimerTextHeight), HeadingFormat);
				Drawer.DrawString("Active timers:", new Font("Arial", TimerFontSize, FontStyle.Bold), Black, new Rectangle(-1, +1, OutputImage.Width, TimerTextHeight), HeadingFormat);
				Drawer.DrawString("Active timers:", new Font("Arial", TimerFontSize, FontStyle.Bold), Black, new Rectangle(+1, -1, OutputImage.Width, TimerTextHeight), HeadingFormat);
				Drawer.DrawString("Active timers:", new Font("Arial", TimerFontSize, FontStyle.Bold), Black, new Rectangle(-1, -1, OutputImage.Width, TimerTextHeight), HeadingFormat);
				Drawer.DrawString("Active timers:", new Font("Arial", TimerFontSize, FontStyle.Bold), Colour, new Rectangle(0, 0, OutputImage.Width, TimerTextHeight), HeadingFormat);
			}
			for (int i = 0; i < TimerOutputs.Count; i++)
			{
				// Splits a count of seconds into two-digit fields: 3725 gives 1 hour, 3725 % 3600
				// / 60 = 2 minutes and 3725 % 60 = 5 seconds, shown as 01:02:05. Counts of 100
				// hours or more keep all their digits.
				long Hours = (Timers[i] / 60 / 60);
				long Minutes = (Timers[i] % (60 * 60) / 60);
				long Seconds = Timers[i] % 60;
				string HoursLeft = Hours.ToString();
				string MinutesLeft = Minutes.ToString();
				string SecondsLeft = Seconds.ToString();
				if (HoursLeft.Length == 1) HoursLeft = "0" + HoursLeft;
				if (MinutesLeft.Length == 1) MinutesLeft = "0" + MinutesLeft;
				if (SecondsLeft.Length == 1) SecondsLeft = "0" + SecondsLeft;
				// Row i sits at (i + 1) * TimerTextHeight + 10, below the heading row and a
				// 10-pixel gap: at the regular height of 20 the first timer is at Y 30 and the
				// second at 50. The black copies use offsets of 9 and 11 around that line.
				Drawer.DrawString(HoursLeft + ":" + MinutesLeft + ":" + SecondsLeft + "    " + TimerOutputs[i], new Font("Arial", TimerFontSize, FontStyle.Bold), Black, new Rectangle(+1, (i + 1) * TimerTextHeight + 11, OutputImage.Width, TimerTextHeight), HeadingFormat);
				Drawer.DrawString(HoursLeft + ":" + MinutesLeft + ":" + SecondsLeft + "    " + TimerOutputs[i], new Font("Arial", TimerFontSize, FontStyle.Bold), Black, new Rectangle(-1, (i + 1) * TimerTextHeight + 11, OutputImage.Width, TimerTextHeight), HeadingFormat);
				Drawer.DrawString(HoursLeft + ":" + MinutesLeft + ":" + SecondsLeft + "    " + TimerOutputs[i], new Font("Arial", TimerFontSize, FontStyle.Bold), Black, new Rectangle(+1, (i + 1) * TimerTextHeight + 9, OutputImage.Width, TimerTextHeight), HeadingFormat);
				Drawer.DrawString(HoursLeft + ":" + MinutesLeft + ":" + SecondsLeft + "    " + TimerOutputs[i], new Font("Arial", TimerFontSize, FontStyle.Bold), Black, new Rectangle(-1, (i + 1) * TimerTextHeight + 9, OutputImage.Width, TimerTextHeight), HeadingFormat);
				Drawer.DrawString(HoursLeft + ":" + MinutesLeft + ":" + SecondsLeft + "    " + TimerOutputs[i], new Font("Arial", TimerFontSize, FontStyle.Bold), Colour, new Rectangle(0, (i + 1) * TimerTextHeight + 10, OutputImage.Width, TimerTextHeight), HeadingFormat);
			}

			Drawer.Dispose();
			SetBitmap(OutputImage, 255);
		}

		/// <summary>
		/// Ticks the countdown that SetLive arms. After SetLive sets 4, the third call brings it to
		/// 1 and clears the frame; the fourth brings it to 0, and later calls do nothing, so the
		/// clear happens once. Each call made while the count is positive also feeds MakeTopMost.
		/// </summary>
		public void DrawLive()
		{
			if (LiveTimer > 0)
			{
				LiveTimer--;
				MakeTopMost();
			}
			if (LiveTimer == 1)
			{
				Graphics Drawer = Graphics.FromImage(OutputImage);
				Drawer.Clear(ClearColor);
				Drawer.Dispose();
				SetBitmap(OutputImage, 255);
			}
		}

		/// <summary>
		/// Same countdown as DrawLive, for the panel from SetDPS; with DisplayTime 20 the count
		/// starts at 41 and the 40th call clears the frame.
		/// </summary>
		public void DrawDPS()
		{
			if (DPSTimer > 0)
			{
				DPSTimer--;
				MakeTopMost();
			}
			if (DPSTimer == 1)
			{
				Graphics Drawer = Graphics.FromImage(OutputImage);
				Drawer.Clear(ClearColor);
				Drawer.Dispose();
				SetBitmap(OutputImage, 255);
			}
		}

		/// <summary>
		/// Same countdown as DrawLive, for the panel from SetTanking, which also arms it at 4.
		/// </summary>
		public void DrawTanking()
		{
			if (TankingTimer > 0)
			{
				TankingTimer--;
				MakeTopMost();
			}
			if (TankingTimer == 1)
			{
				Graphics Drawer = Graphics.FromImage(OutputImage);
				Drawer.Clear(ClearColor);
				Drawer.Dispose();
				SetBitmap(OutputImage, 255);
			}
		}

		/// <summary>
		/// Counts down the life of the image window and returns the remaining count, so the caller
		/// can close the window at 0. Opacity is left unchanged while the count is 5 or more; below
		/// that it scales as count * 255 / 5, giving 204, 153, 102, 51 and finally 0.
		/// Convert.ToByte throws OverflowException for counts outside 0 to 255, so calls must stop
		/// once 0 is returned.
		/// </summary>
		public int DrawBatman()
		{
			FaderTimer--;
			byte Opacity = Convert.ToByte(FaderTimer);
			if (Opacity >= 5)
				Opacity = 255;
			else
			{
				// Opacity is a byte, but the product is computed as an int, so 4 * 255 = 1020 does
				// not wrap before the division by 5.
				Opacity = Convert.ToByte(Opacity * 255 / 5);
				SetBitmap(OutputImage, Opacity);
			}
			return FaderTimer;
		}

		/// <summary>
		/// Scrolls every message up one pixel per call and drops it once its bottom edge is above
		/// the top of the frame (Y + height &lt; 0). A 40-pixel message at Y -40 is kept; it is
		/// removed on the next call, at Y -41.
		/// </summary>
		public void MoveMessages()
		{
			for (int i = 0; i < ScrollerLocation.Count; i++)
			{
				ScrollerLocation[i] = new Point(ScrollerLocation[i].X, ScrollerLocation[i].Y - 1);
				if (ScrollerLocation[i].Y + ScrollerImage[i].Height < 0)
				{
					// All five rendered bitmaps are disposed before the entry is removed from
					// every parallel list at the same index; i-- makes the loop revisit the index
					// that the next entry has shifted into, so that entry is still moved on this
					// call.
					ScrollerImage[i].Dispose();
					ScrollerImage80[i].Dispose();
					ScrollerImage60[i].Dispose();
					ScrollerImage40[i].Dispose();
					ScrollerImage20[i].Dispose();
					ScrollerLocation.RemoveAt(i);
					ScrollerImage.RemoveAt(i);
					ScrollerImage80.RemoveAt(i);
					ScrollerImage60.RemoveAt(i);
					ScrollerImage40.RemoveAt(i);
					ScrollerImage20.RemoveAt(i);
					ScrollerTimer.RemoveAt(i);
					i--;
				}
			}
		}

		public void IncrementTimer()
		{
			// Ages every message by one tick and removes any past FaderTimer: with 300, a message
			// is dropped on the call that takes it to 301, so ticks 297 to 300 are its fade-out
			// frames. Removal works as in MoveMessages and also sets UpdateOutput, so DrawFader
			// repaints the frame without the message.
			for (int i = 0; i < ScrollerTimer.Count; i++)
			{
				ScrollerTimer[i]++;
				if (ScrollerTimer[i] > FaderTimer)
				{
					ScrollerImage[i].Dispose();
					ScrollerImage80[i].Dispose();
					ScrollerImage60[i].Dispose();
					ScrollerImage40[i].Dispose();
					ScrollerImage20[i].Dispose();
					ScrollerLocation.RemoveAt(i);
					ScrollerImage.RemoveAt(i);
					ScrollerImage80.RemoveAt(i);
					ScrollerImage60.RemoveAt(i);
					ScrollerImage40.RemoveAt(i);
					ScrollerImage20.RemoveAt(i);
					ScrollerTimer.RemoveAt(i);
					i--;
					UpdateOutput = true;
				}
			}
		}

		/// <summary>
		/// Ticks every countdown down by one, then removes timers that reached exactly 0, one per
		/// pass: each removal leaves the scan because RemoveAt shifts later indexes, and the while
		/// loop rescans until no zero is left. A timer added with 0 or less goes past zero and is
		/// never matched. Nothing is redrawn here; DrawTimers shows the new counts.
		/// </summary>
		public void CountdownTimers()
		{
			for (int i = 0; i < Timers.Count; i++)
				Timers[i]--;
			while (Timers.Contains(0))
			{
				for (int i = 0; i < Timers.Count; i++)
					if (Timers[i] == 0)
					{
						// The message is sent before RemoveAt, while TimerOutputs[i] still holds
						// the label; with this flag on and no window linked, the call throws
						// NullReferenceException.
						if(ReportTimerEnd)
							OtherWindow.AddScroller("Timer ended: " + TimerOutputs[i]);
						// Removing from both lists at the same index keeps labels and counts
						// aligned.
						Timers.RemoveAt(i);
						TimerOutputs.RemoveAt(i);
						break;
					}
			}
		}

		/// <summary>
		/// Renders a message once into five bitmaps of the same size at descending opacity, then
		/// appends it to every parallel scroller list with age 0, at the bottom of the frame and
		/// centred across it. Later frames only copy these images, so the text is never laid out
		/// again.
		/// </summary>
		public void AddScroller(string NewMessage)
		{
			Graphics TestImage = Graphics.FromImage(OutputImage);
			// The layout box caps the width at OutputImage.Width - 1, so long text wraps onto more
			// lines, and the height at 600 pixels; one pixel is then added to each dimension.
			// Convert.ToInt32 rounds the float sizes to the nearest integer.
			SizeF TextSize = new SizeF(TestImage.MeasureString(NewMessage, ScrollerFont, new SizeF(OutputImage.Width - 1, 600)));
			TextSize.Width += 1; TextSize.Height += 1;
			TestImage.Dispose();
			ScrollerImage.Add(new Bitmap(Convert.ToInt32(TextSize.Width), Convert.ToInt32(TextSize.Height)));
			ScrollerImage80.Add(new Bitmap(Convert.ToInt32(TextSize.Width), Convert.ToInt32(TextSize.Height)));
			ScrollerImage60.Add(new Bitmap(Convert.ToInt32(TextSize.Width), Convert.ToInt32(TextSize.Height)));
			ScrollerImage40.Add(new Bitmap(Convert.ToInt32(TextSize.Width), Convert.ToInt32(TextSize.Height)));
			ScrollerImage20.Add(new Bitmap(Convert.ToInt32(TextSize.Width), Convert.ToInt32(TextSize.Height)));
			// Centres using the rounded width and puts the message's bottom edge on the frame's
			// bottom edge: a message 202 pixels wide and 50 high in a 400 by 300 frame starts at
			// (99, 250).
			ScrollerLocation.Add(new Point((OutputImage.Width - Convert.ToInt32(TextSize.Width)) / 2, (OutputImage.Height - ScrollerImage[ScrollerImage.Count - 1].Height)));
			ScrollerTimer.Add(0);

			// Full-opacity variant: a one-pixel black outline from four axis offsets, then a
			// translucent drop shadow stepping down and right to +5, then the coloured text on
			// top.
			TestImage = Graphics.FromImage(ScrollerImage[ScrollerImage.Count - 1]);
			// Each variant is cleared to ClearColor, so a message added in adjustment mode carries
			// the translucent red background inside its own bitmaps.
			TestImage.Clear(ClearColor);
			TestImage.DrawString(NewMessage, ScrollerFont, Black, new Rectangle(-1, 0, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black, new Rectangle(0, +1, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black, new Rectangle(+1, 0, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black, new Rectangle(0, -1, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black40, new Rectangle(+2, +2, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black40, new Rectangle(+3, +3, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black40, new Rectangle(+4, +4, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black20, new Rectangle(+5, +5, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Colour, new Rectangle(0, 0, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.Dispose();

			// Each weaker variant outlines in the black that matches its own strength and has a
			// shorter shadow: 80 percent reaches +4, 60 percent +3, 40 percent +2 and 20 percent
			// has none, so these effects fade along with the text.
			TestImage = Graphics.FromImage(ScrollerImage80[ScrollerImage80.Count - 1]);
			TestImage.Clear(ClearColor);
			// The rectangles take their width from the newest ScrollerImage, which equals this
			// bitmap's width because all five were created at the same size.
			TestImage.DrawString(NewMessage, ScrollerFont, Black80, new Rectangle(-1, 0, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black80, new Rectangle(0, +1, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black80, new Rectangle(+1, 0, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black80, new Rectangle(0, -1, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black40, new Rectangle(+2, +2, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black40, new Rectangle(+3, +3, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black20, new Rectangle(+4, +4, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Colour80, new Rectangle(0, 0, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.Dispose();

			TestImage = Graphics.FromImage(ScrollerImage60[ScrollerImage60.Count - 1]);
			TestImage.Clear(ClearColor);
			TestImage.DrawString(NewMessage, ScrollerFont, Black60, new Rectangle(-1, 0, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black60, new Rectangle(0, +1, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black60, new Rectangle(+1, 0, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black60, new Rectangle(0, -1, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black40, new Rectangle(+2, +2, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black20, new Rectangle(+3, +3, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Colour60, new Rectangle(0, 0, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.Dispose();

			TestImage = Graphics.FromImage(ScrollerImage40[ScrollerImage40.Count - 1]);
			TestImage.Clear(ClearColor);
			TestImage.DrawString(NewMessage, ScrollerFont, Black40, new Rectangle(-1, 0, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black40, new Rectangle(0, +1, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black40, new Rectangle(+1, 0, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black40, new Rectangle(0, -1, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black20, new Rectangle(+2, +2, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Colour40, new Rectangle(0, 0, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.Dispose();

			TestImage = Graphics.FromImage(ScrollerImage20[ScrollerImage20.Count - 1]);
			TestImage.Clear(ClearColor);
			TestImage.DrawString(NewMessage, ScrollerFont, Black20, new Rectangle(-1, 0, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black20, new Rectangle(0, +1, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black20, new Rectangle(+1, 0, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Black20, new Rectangle(0, -1, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.DrawString(NewMessage, ScrollerFont, Colour20, new Rectangle(0, 0, ScrollerImage[ScrollerImage.Count - 1].Width, Convert.ToInt32(TextSize.Height)), HeadingFormat);
			TestImage.Dispose();
		}

		/// <summary>
		/// Adds a timer keyed by its label. A new label is appended to both lists; an existing
		/// label restarts with the new count only when Restart is true and otherwise keeps its
		/// current count. The display is redrawn in every case.
		/// </summary>
		public void AddTimer(string NewTimerDescription, long NewTimer, bool Restart)
		{
			if (!TimerOutputs.Contains(NewTimerDescription))
			{
				TimerOutputs.Add(NewTimerDescription);
				Timers.Add(NewTimer);
			}
			else if (Restart)
				Timers[TimerOutputs.IndexOf(NewTimerDescription)] = NewTimer;
			DrawTimers();
		}

		/// <summary>
		/// Paints a table 420 pixels wide: a 20-pixel title strip, then one 17-pixel row per entry
		/// in Names, with alternating shading. All lists are indexed by the same position as Names
		/// and must be at least as long. Also arms DPSTimer, so DrawDPS clears the table later.
		/// </summary>
		public void SetDPS(string Opponent, string FightTime, List<string> Names, List<string> Damage,
			List<string> Percentage, List<string> DPS, List<string> Scaled, List<string> Ranks, HashSet<string> SameClass, string KillShot)
		{
			DPSTimer = 1 + (DisplayTime * 2);
			// Row pitch; row i spans Y 20 + 17i to 36 + 17i, so row 2 starts at 54.
			int ImageOffset = 17;

			Graphics Drawer = Graphics.FromImage(OutputImage);
			Drawer.Clear(ClearColor);
			Drawer.FillRectangle(Black60, 0, 0, 420, 20);
			// The black copies sit at offsets 0 and +2 and the coloured copy at +1, so each
			// outlined group sits one pixel right of and below its cell origin.
			Drawer.DrawString(Opponent + " in " + FightTime + "sec", new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(0, 0, 420, 20), HeadingFormat);
			Drawer.DrawString(Opponent + " in " + FightTime + "sec", new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(0, +2, 420, 20), HeadingFormat);
			Drawer.DrawString(Opponent + " in " + FightTime + "sec", new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(+2, 0, 420, 20), HeadingFormat);
			Drawer.DrawString(Opponent + " in " + FightTime + "sec", new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(+2, +2, 420, 20), HeadingFormat);
			Drawer.DrawString(Opponent + " in " + FightTime + "sec", new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(+1, +1, 420, 20), HeadingFormat);

			for (int i = 0; i < Names.Count; i++)//First row is the crit bar (number 0)
			{
				if(i%2==0)
					Drawer.FillRectangle(Black40, 0, 20 + (i * ImageOffset), 420, ImageOffset);
				else
					Drawer.FillRectangle(Black60, 0, 20 + (i * ImageOffset), 420, ImageOffset);
				// Column layout: rank 0 to 40, name 40 to 170, damage 170 to 250, percentage 250
				// to 310, DPS 310 to 360, scaled 360 to 410.
				Drawer.DrawString(Ranks[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(0, 20 + (i * ImageOffset), 40, 15), HeadingFormat);
				Drawer.DrawString(Ranks[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(0, 22 + (i * ImageOffset), 40, 15), HeadingFormat);
				Drawer.DrawString(Ranks[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(+2, 20 + (i * ImageOffset), 40, 15), HeadingFormat);
				Drawer.DrawString(Ranks[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(+2, 22 + (i * ImageOffset), 40, 15), HeadingFormat);
				Drawer.DrawString(Ranks[i], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(+1, 21 + (i * ImageOffset), 40, 15), HeadingFormat);
				Drawer.DrawString(Names[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(40, 20 + (i * ImageOffset), 130, 15), HeadingFormat);
				Drawer.DrawString(Names[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(40, 22 + (i * ImageOffset), 130, 15), HeadingFormat);
				Drawer.DrawString(Names[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(42, 20 + (i * ImageOffset), 130, 15), HeadingFormat);
				Drawer.DrawString(Names[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(42, 22 + (i * ImageOffset), 130, 15), HeadingFormat);
				// Name colour priority: the KillShot name in red wins over the player's own name
				// in green (compared with MainScreen.Player), which wins over SameClass members in
				// light blue; every other name uses Colour.
				if (Names[i] == KillShot)
				{
					Drawer.DrawString(Names[i], new Font("Arial", 9, FontStyle.Bold), new SolidBrush(Color.FromArgb(255, 255, 64, 64)), new Rectangle(41, 21 + (i * ImageOffset), 130, 15), HeadingFormat);
				}
				else if (Names[i] == MainScreen.Player)
				{
					Drawer.DrawString(Names[i], new Font("Arial", 9, FontStyle.Bold), new SolidBrush(Color.FromArgb(255, 64, 255, 64)), new Rectangle(41, 21 + (i * ImageOffset), 130, 15), HeadingFormat);
				}
				else if (SameClass.Contains(Names[i]))
				{
					Drawer.DrawString(Names[i], new Font("Arial", 9, FontStyle.Bold), new SolidBrush(Color.FromArgb(255, 160, 160, 255)), new Rectangle(41, 21 + (i * ImageOffset), 130, 15), HeadingFormat);
				}
				else
				{
					Drawer.DrawString(Names[i], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(41, 21 + (i * ImageOffset), 130, 15), HeadingFormat);
				}

				if (i > 0)
				{
					double ThisDamage = Convert.ToDouble(Damage[i]); string DamageText = "";
					double ThisDPS = Convert.ToDouble(DPS[i]); string DPSText = "";
					double ThisScaled = Convert.ToDouble(Scaled[i]); string ScaledText = "";

					// Damage above Options.RoundToMillionsAfter becomes millions with one decimal;
					// otherwise damage above RoundToThousandsAfter becomes thousands. So 2345678
					// above the millions threshold shows as 2.3m, and 45678 between the thresholds
					// shows as 45.7k. DPS and scaled values only get the thousands step.
					if (ThisDamage > Options.RoundToMillionsAfter)
						DamageText = (Math.Round(ThisDamage / 1000000, 1)).ToString("N1") + "m";
					else if (ThisDamage > Options.RoundToThousandsAfter)
						DamageText = (Math.Round(ThisDamage / 1000, 1)).ToString("N1") + "k";
					else
						DamageText = Damage[i];

					Drawer.DrawString(DamageText, new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(170, 20 + (i * ImageOffset), 80, 15), HeadingFormat);
					Drawer.DrawString(DamageText, new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(170, 22 + (i * ImageOffset), 80, 15), HeadingFormat);
					Drawer.DrawString(DamageText, new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(172, 20 + (i * ImageOffset), 80, 15), HeadingFormat);
					Drawer.DrawString(DamageText, new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(172, 22 + (i * ImageOffset), 80, 15), HeadingFormat);
					Drawer.DrawString(DamageText, new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(171, 21 + (i * ImageOffset), 80, 15), HeadingFormat);
					Drawer.DrawString(Percentage[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(250, 20 + (i * ImageOffset), 60, 15), HeadingFormat);
					Drawer.DrawString(Percentage[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(250, 22 + (i * ImageOffset), 60, 15), HeadingFormat);
					Drawer.DrawString(Percentage[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(252, 20 + (i * ImageOffset), 60, 15), HeadingFormat);
					Drawer.DrawString(Percentage[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(252, 22 + (i * ImageOffset), 60, 15), HeadingFormat);
					Drawer.DrawString(Percentage[i], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(251, 21 + (i * ImageOffset), 60, 15), HeadingFormat);

					if (ThisDPS > Options.RoundToThousandsAfter)
						DPSText = (Math.Round(ThisDPS / 1000, 1)).ToString("N1") + "k";
					else
						DPSText = DPS[i];
					Drawer.DrawString(DPSText, new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(310, 20 + (i * ImageOffset), 50, 15), HeadingFormat);
					Drawer.DrawString(DPSText, new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(310, 22 + (i * ImageOffset), 50, 15), HeadingFormat);
					Drawer.DrawString(DPSText, new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(312, 20 + (i * ImageOffset), 50, 15), HeadingFormat);
					Drawer.DrawString(DPSText, new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(312, 22 + (i * ImageOffset), 50, 15), HeadingFormat);
					Drawer.DrawString(DPSText, new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(311, 21 + (i * ImageOffset), 50, 15), HeadingFormat);
					if (ThisScaled > Options.RoundToThousandsAfter)
						ScaledText = (Math.Round(ThisScaled / 1000, 1)).ToString("N1") + "k";
					else
						ScaledText = Scaled[i];
					Drawer.DrawString(ScaledText, new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(360, 20 + (i * ImageOffset), 50, 15), HeadingFormat);
					Drawer.DrawString(ScaledText, new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(360, 22 + (i * ImageOffset), 50, 15), HeadingFormat);
					Drawer.DrawString(ScaledText, new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(362, 20 + (i * ImageOffset), 50, 15), HeadingFormat);
					Drawer.DrawString(ScaledText, new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(362, 22 + (i * ImageOffset), 50, 15), HeadingFormat);
					Drawer.DrawString(ScaledText, new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(361, 21 + (i * ImageOffset), 50, 15), HeadingFormat);
				}
				else
				{
					Drawer.DrawString(Damage[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(170, 20 + (i * ImageOffset), 80, 15), HeadingFormat);
					Drawer.DrawString(Damage[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(170, 22 + (i * ImageOffset), 80, 15), HeadingFormat);
					Drawer.DrawString(Damage[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(172, 20 + (i * ImageOffset), 80, 15), HeadingFormat);
					Drawer.DrawString(Damage[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(172, 22 + (i * ImageOffset), 80, 15), HeadingFormat);
					Drawer.DrawString(Damage[i], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(171, 21 + (i * ImageOffset), 80, 15), HeadingFormat);
					Drawer.DrawString(Percentage[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(250, 20 + (i * ImageOffset), 60, 15), HeadingFormat);
					Drawer.DrawString(Percentage[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(250, 22 + (i * ImageOffset), 60, 15), HeadingFormat);
					Drawer.DrawString(Percentage[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(252, 20 + (i * ImageOffset), 60, 15), HeadingFormat);
					Drawer.DrawString(Percentage[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(252, 22 + (i * ImageOffset), 60, 15), HeadingFormat);
					Drawer.DrawString(Percentage[i], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(251, 21 + (i * ImageOffset), 60, 15), HeadingFormat);
					Drawer.DrawString(DPS[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(310, 20 + (i * ImageOffset), 50, 15), HeadingFormat);
					Drawer.DrawString(DPS[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(310, 22 + (i * ImageOffset), 50, 15), HeadingFormat);
					Drawer.DrawString(DPS[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(312, 20 + (i * ImageOffset), 50, 15), HeadingFormat);
					Drawer.DrawString(DPS[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(312, 22 + (i * ImageOffset), 50, 15), HeadingFormat);
					Drawer.DrawString(DPS[i], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(311, 21 + (i * ImageOffset), 50, 15), HeadingFormat);
					Drawer.DrawString(Scaled[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(360, 20 + (i * ImageOffset), 50, 15), HeadingFormat);
					Drawer.DrawString(Scaled[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(360, 22 + (i * ImageOffset), 50, 15), HeadingFormat);
					Drawer.DrawString(Scaled[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(362, 20 + (i * ImageOffset), 50, 15), HeadingFormat);
					Drawer.DrawString(Scaled[i], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(362, 22 + (i * ImageOffset), 50, 15), HeadingFormat);
					Drawer.DrawString(Scaled[i], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(361, 21 + (i * ImageOffset), 50, 15), HeadingFormat);
				}
			}

			Drawer.Dispose();
			SetBitmap(OutputImage, 255);
		}

		/// <summary>
		/// Paints a header bar with the fight totals, then one 19-pixel bar row per selected
		/// player; each bar's filled length is proportional to that player's damage against the
		/// first entry. PlayerNames and PlayerDPS are parallel, and the first entry is the 100
		/// percent reference. Arms LiveTimer, so DrawLive clears the panel on its third call.
		/// </summary>
		public void SetLive(string Opponent, long TotalDamage, long TotalDPS, long Duration,
			List<string> PlayerNames, List<QuickDPS> PlayerDPS, string Player, int TopX, int ToThousands, int ToMillions)
		{
			int y = 0;
			int width = 0;
			string Name = "";
			string Damage = "";
			bool BlueName = false;

			LiveTimer = 4;//3 and a bit seconds
			Graphics Drawer = Graphics.FromImage(OutputImage);
			Drawer.Clear(ClearColor);

			Name = Opponent;
			// The unit is chosen once from TotalDamage and reused for every row, so all rows share
			// it. For 2,500,000 damage above ToMillions the header reads 2.5m; between the
			// thresholds values are whole thousands, such as 45k for 45,321.
			if (TotalDamage > ToMillions)
				Damage = (Math.Round(TotalDamage / 1000000d, 1)).ToString("N1") + "m @" + (Math.Round(TotalDPS / 1000000d, 1)).ToString("N1") + "m sdps in " + Duration.ToString() + "s";
			else if (TotalDamage > ToThousands)
				Damage = (Math.Round(TotalDamage / 1000d, 0)).ToString("N0") + "k @" + (Math.Round(TotalDPS / 1000d, 0)).ToString("N0") + "k sdps in " + Duration.ToString() + "s";
			else
				Damage = TotalDamage.ToString("N0") + " @" + TotalDPS.ToString("N0") + "sdps in " + Duration.ToString() + "s";


			Drawer.DrawImage(GreenBar, 0, y + 1, new Rectangle(0, 0, OutputImage.Width, GreenBar.Height), GraphicsUnit.Pixel);
			Drawer.DrawString(Name, new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(6, y + 5, OutputImage.Width - 10, 12), LeftFormat);
			Drawer.DrawString(Name, new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(5, y + 4, OutputImage.Width - 10, 12), LeftFormat);
			Drawer.DrawString(Damage, new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(6, y + 5, OutputImage.Width - 10, 12), RightFormat);
			Drawer.DrawString(Damage, new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(5, y + 4, OutputImage.Width - 10, 12), RightFormat);

			for (int i = 0; i < PlayerNames.Count; i++)
			{
				// A row is shown for list positions below TopX, for the player's own name or any
				// name starting with it plus a space, and for any name starting with '*'. Skipped
				// positions still count, so the printed rank is the list position and not the row
				// number: with TopX 5, the player at index 9 shows as "10." directly below the
				// fifth row.
				if ((i < TopX || PlayerNames[i] == Player || PlayerNames[i].StartsWith(Player + " ")) || PlayerNames[i].StartsWith("*"))
				{
					y += 19;
					BlueName = false;

					// A leading '*' is stripped and marks the row for the red bar, like the
					// player's own row; a leading '+' is stripped and the name gets " + pets"
					// appended.
					if (PlayerNames[i].StartsWith("*"))
					{
						Name = (i + 1).ToString() + ". " + PlayerNames[i].TrimStart(new Char[] { '*' });
						BlueName = true;
					}
					else if (PlayerNames[i].StartsWith("+"))
						Name = (i + 1).ToString() + ". " + PlayerNames[i].TrimStart(new Char[] { '+' }) + " + pets";
					else
						Name = (i + 1).ToString() + ". " + PlayerNames[i];

					// PlayerSDPS divides the player's damage by the whole fight Duration,
					// PlayerDuration divides it by the player's own DPS to recover that player's
					// active seconds, and PercentOfDamage is the share of TotalDamage to one
					// decimal. For 30,000 damage at 1,500 DPS in a 60 s fight with 120,000 total,
					// that is 500 sdps, 20 s active and 25.0 percent. These are double divisions,
					// so a zero divisor yields infinity or NaN rather than an exception.
					double PlayerSDPS = Math.Round(Convert.ToDouble(PlayerDPS[i].DamageDealt) / Convert.ToDouble(Duration), 0);
					double PlayerDuration = Math.Round(Convert.ToDouble(PlayerDPS[i].DamageDealt) / Convert.ToDouble(PlayerDPS[i].PlayerDPS), 0);
					double PercentOfDamage = Math.Round(Convert.ToDouble(PlayerDPS[i].DamageDealt) / Convert.ToDouble(TotalDamage) * 100, 1);

					if (TotalDamage > ToMillions)
					{
						Damage = (Math.Round((Convert.ToDouble(PlayerDPS[i].DamageDealt) / 1000000), 1)).ToString("N1") + "m";
					}
					else if (TotalDamage > ToThousands)
					{
						Damage = (Math.Round((Convert.ToDouble(PlayerDPS[i].DamageDealt) / 1000), 0)).ToString("N0") + "k";
					}
					else
					{
						Damage = PlayerDPS[i].DamageDealt.ToString("N0");
					}

					// The " @" separator is added only when at least one rate follows it.
					// ShowLiveSDPSDPSDesc decides whether the rates carry sdps and dps labels, and
					// each rate's thousands step compares that rate itself against ToThousands.
					if (Options.ShowLiveSDPS || Options.ShowLiveDPS)
					{
						Damage += " @";
					}

					if (Options.ShowLiveSDPS && Options.ShowLiveSDPSDPSDesc)
					{
						if (PlayerSDPS > ToThousands)
						{
							Damage += " " + (Math.Round((PlayerSDPS / 1000), 0)).ToString("N0") + "k sdps";
						}
						else
						{
							Damage += " " + PlayerSDPS.ToString("N0") + "sdps";
						}
					}
					else if (Options.ShowLiveSDPS && !Options.ShowLiveSDPSDPSDesc)
					{
						if (PlayerSDPS > ToThousands)
						{
							Damage += " " + (Math.Round((PlayerSDPS / 1000), 0)).ToString("N0") + "k";
						}
						else
						{
							Damage += " " + PlayerSDPS.ToString("N0");
						}
					}

					if (Options.ShowLiveDPS && Options.ShowLiveSDPSDPSDesc)
					{
						if (PlayerDPS[i].PlayerDPS > ToThousands)
						{
							Damage += " (" + (Math.Round((Convert.ToDouble(PlayerDPS[i].PlayerDPS) / 1000), 0)).ToString("N0") + "k dps in " + PlayerDuration.ToString() + "s)";
						}
						else
						{
							Damage += " (" + PlayerDPS[i].PlayerDPS.ToString("N0") + "dps in " + PlayerDuration.ToString() + "s)";
						}
					}
					else if (Options.ShowLiveDPS && !Options.ShowLiveSDPSDPSDesc)
					{
						if (PlayerDPS[i].PlayerDPS > ToThousands)
						{
							Damage += " (" + (Math.Round((Convert.ToDouble(PlayerDPS[i].PlayerDPS) / 1000), 0)).ToString("N0") + "k in " + PlayerDuration.ToString() + "s)";
						}
						else
						{
							Damage += " (" + PlayerDPS[i].PlayerDPS.ToString("N0") + " in " + PlayerDuration.ToString() + "s)";
						}
					}

					// PercentOfDamage.ToString() drops a trailing .0, so 25.0 shows as 25%.
					if (Options.ShowLivePercentage)
					{
						Damage += " [" + PercentOfDamage.ToString() + "%]";
					}

					// The filled width scales with the first entry's damage: on a 400-pixel frame,
					// with the first player at 10,000 and this one at 2,500, the bar is 100
					// pixels, and BlackBar then covers the remaining 300 pixels from x = 100.
					width = Convert.ToInt32(OutputImage.Width * PlayerDPS[i].DamageDealt / PlayerDPS[0].DamageDealt);
					// Own-name rows and '*' rows take RedBar and all others BlueBar; both are
					// cropped to the filled width from their left edge.
					if ((PlayerNames[i] == Player || PlayerNames[i].StartsWith(Player + " ")) | BlueName)
						Drawer.DrawImage(RedBar, 0, y + 1, new Rectangle(0, 0, width, RedBar.Height), GraphicsUnit.Pixel);
					else
						Drawer.DrawImage(BlueBar, 0, y + 1, new Rectangle(0, 0, width, BlueBar.Height), GraphicsUnit.Pixel);
					Drawer.DrawImage(BlackBar, width, y + 1, new Rectangle(0, 0, OutputImage.Width - width, BlackBar.Height), GraphicsUnit.Pixel);
					Drawer.DrawString(Name, new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(6, y + 5, OutputImage.Width - 10, 12), LeftFormat);
					Drawer.DrawString(Name, new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(5, y + 4, OutputImage.Width - 10, 12), LeftFormat);
					Drawer.DrawString(Damage, new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(6, y + 5, OutputImage.Width - 10, 12), RightFormat);
					Drawer.DrawString(Damage, new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(5, y + 4, OutputImage.Width - 10, 12), RightFormat);
				}
			}

			Drawer.Dispose();
			SetBitmap(OutputImage, 255);
		}

		/// <summary>
		/// Fixed two-panel layout driven by position in values, which needs at least 17 entries.
		/// Index 0 is the title, 1 and 2 are the totals and 3 and 4 the player's own figures. Four
		/// groups of three from index 5 (name, damage, DPS) fill the right-hand bands, and a group
		/// with an empty name leaves its band shaded but blank. Arms the same LiveTimer as the
		/// other overload.
		/// </summary>
		public void SetLive(List<string> values)
		{
			LiveTimer = 4;//3 and a bit seconds

			Graphics Drawer = Graphics.FromImage(OutputImage);
			Drawer.Clear(ClearColor);

			//Opponent name
			Drawer.FillRectangle(Black60, 0, 0, 200, 43);
			// The left panel is 200 pixels wide, with black copies at offsets 0 and 2 and the
			// coloured copy at +1, the same outline pattern as SetDPS; its three shaded blocks end
			// at Y 43, 88 and 133.
			Drawer.DrawString(values[0], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(0, 0, 200, 45), HeadingFormat);
			Drawer.DrawString(values[0], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(0, 2, 200, 45), HeadingFormat);
			Drawer.DrawString(values[0], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(2, 0, 200, 45), HeadingFormat);
			Drawer.DrawString(values[0], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(2, 2, 200, 45), HeadingFormat);
			Drawer.DrawString(values[0], new Font("Arial", 12, FontStyle.Bold), Colour, new Rectangle(1, 1, 200, 45), HeadingFormat);
			//Totals
			Drawer.FillRectangle(Black40, 0, 43, 200, 45);
			Drawer.DrawString("Total DMG: " + values[1], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(0, 45, 200, 20), HeadingFormat);
			Drawer.DrawString("Total DMG: " + values[1], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(0, 47, 200, 20), HeadingFormat);
			Drawer.DrawString("Total DMG: " + values[1], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(2, 45, 200, 20), HeadingFormat);
			Drawer.DrawString("Total DMG: " + values[1], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(2, 47, 200, 20), HeadingFormat);
			Drawer.DrawString("Total DMG: " + values[1], new Font("Arial", 12, FontStyle.Bold), Colour, new Rectangle(1, 46, 200, 20), HeadingFormat);
			Drawer.DrawString("Total DPS: " + values[2], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(0, 65, 200, 20), HeadingFormat);
			Drawer.DrawString("Total DPS: " + values[2], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(0, 67, 200, 20), HeadingFormat);
			Drawer.DrawString("Total DPS: " + values[2], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(2, 65, 200, 20), HeadingFormat);
			Drawer.DrawString("Total DPS: " + values[2], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(2, 67, 200, 20), HeadingFormat);
			Drawer.DrawString("Total DPS: " + values[2], new Font("Arial", 12, FontStyle.Bold), Colour, new Rectangle(1, 66, 200, 20), HeadingFormat);
			//You
			Drawer.FillRectangle(Black60, 0, 88, 200, 45);
			Drawer.DrawString("Your DMG: " + values[3], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(0, 90, 200, 20), HeadingFormat);
			Drawer.DrawString("Your DMG: " + values[3], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(0, 92, 200, 20), HeadingFormat);
			Drawer.DrawString("Your DMG: " + values[3], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(2, 90, 200, 20), HeadingFormat);
			Drawer.DrawString("Your DMG: " + values[3], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(2, 92, 200, 20), HeadingFormat);
			Drawer.DrawString("Your DMG: " + values[3], new Font("Arial", 12, FontStyle.Bold), Colour, new Rectangle(1, 91, 200, 20), HeadingFormat);
			Drawer.DrawString("Your DPS: " + values[4], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(0, 110, 200, 20), HeadingFormat);
			Drawer.DrawString("Your DPS: " + values[4], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(0, 112, 200, 20), HeadingFormat);
			Drawer.DrawString("Your DPS: " + values[4], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(2, 110, 200, 20), HeadingFormat);
			Drawer.DrawString("Your DPS: " + values[4], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(2, 112, 200, 20), HeadingFormat);
			Drawer.DrawString("Your DPS: " + values[4], new Font("Arial", 12, FontStyle.Bold), Colour, new Rectangle(1, 111, 200, 20), HeadingFormat);

			//Attacker 1
			Drawer.FillRectangle(Black40, 200, 0, 180, 33);
			// The right bands start at x 200, are 33 pixels apart and alternate Black40 and
			// Black20; the last band is 34 high, so the right column ends at 133 like the left.
			if (values[5] != "")
			{
				// Within a group the name takes the first line across 180 pixels, and DMG and DPS
				// share the second line, DMG in 200 to 310 and DPS from 310.
				Drawer.DrawString(values[5], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(200, 0, 180, 12), HeadingFormat);
				Drawer.DrawString(values[5], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(200, 2, 180, 12), HeadingFormat);
				Drawer.DrawString(values[5], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(202, 0, 180, 12), HeadingFormat);
				Drawer.DrawString(values[5], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(202, 2, 180, 12), HeadingFormat);
				Drawer.DrawString(values[5], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(201, 1, 180, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[6], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(200, 15, 110, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[6], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(200, 17, 110, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[6], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(202, 15, 110, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[6], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(202, 17, 110, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[6], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(201, 16, 110, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[7], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(310, 15, 90, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[7], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(310, 17, 90, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[7], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(312, 15, 90, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[7], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(312, 17, 90, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[7], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(311, 16, 90, 12), HeadingFormat);
			}
			//Attacker 2
			Drawer.FillRectangle(Black20, 200, 33, 180, 33);
			if (values[8] != "")
			{
				Drawer.DrawString(values[8], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(200, 33, 180, 12), HeadingFormat);
				Drawer.DrawString(values[8], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(200, 35, 180, 12), HeadingFormat);
				Drawer.DrawString(values[8], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(202, 33, 180, 12), HeadingFormat);
				Drawer.DrawString(values[8], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(202, 35, 180, 12), HeadingFormat);
				Drawer.DrawString(values[8], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(201, 34, 180, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[9], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(200, 48, 110, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[9], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(200, 50, 110, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[9], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(202, 48, 110, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[9], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(202, 50, 110, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[9], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(201, 49, 110, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[10], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(310, 48, 90, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[10], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(310, 50, 90, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[10], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(312, 48, 90, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[10], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(312, 50, 90, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[10], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(311, 49, 90, 12), HeadingFormat);
			}
			//Attacker 3
			Drawer.FillRectangle(Black40, 200, 66, 180, 33);
			if (values[11] != "")
			{
				Drawer.DrawString(values[11], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(200, 66, 180, 12), HeadingFormat);
				Drawer.DrawString(values[11], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(200, 68, 180, 12), HeadingFormat);
				Drawer.DrawString(values[11], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(202, 66, 180, 12), HeadingFormat);
				Drawer.DrawString(values[11], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(202, 68, 180, 12), HeadingFormat);
				Drawer.DrawString(values[11], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(201, 67, 180, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[12], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(200, 81, 110, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[12], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(200, 83, 110, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[12], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(202, 81, 110, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[12], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(202, 83, 110, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[12], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(201, 82, 110, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[13], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(310, 81, 90, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[13], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(310, 83, 90, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[13], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(312, 81, 90, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[13], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(312, 83, 90, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[13], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(311, 82, 90, 12), HeadingFormat);
			}
			//Attacker 4
			Drawer.FillRectangle(Black20, 200, 99, 180, 34);
			if (values[14] != "")
			{
				Drawer.DrawString(values[14], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(200, 99, 180, 12), HeadingFormat);
				Drawer.DrawString(values[14], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(200, 101, 180, 12), HeadingFormat);
				Drawer.DrawString(values[14], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(202, 99, 180, 12), HeadingFormat);
				Drawer.DrawString(values[14], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(202, 101, 180, 12), HeadingFormat);
				Drawer.DrawString(values[14], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(201, 100, 180, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[15], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(200, 114, 110, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[15], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(200, 116, 110, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[15], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(202, 114, 110, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[15], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(202, 116, 110, 12), HeadingFormat);
				Drawer.DrawString("DMG: " + values[15], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(201, 115, 110, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[16], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(310, 114, 90, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[16], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(310, 116, 90, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[16], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(312, 114, 90, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[16], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(312, 116, 90, 12), HeadingFormat);
				Drawer.DrawString("DPS: " + values[16], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(311, 115, 90, 12), HeadingFormat);
			}

			Drawer.Dispose();
			SetBitmap(OutputImage, 255);
		}

		/// <summary>
		/// Fixed layout that reads values by position and needs at least nine entries. Index 0 is
		/// the heading; 1, 2 and 7 are the total damage, the 12-second DPS and the status on the
		/// left, and status is read from index 7 although it is drawn third. Indexes 3 to 6 and 8
		/// are the minimum, average and maximum hit, the hit percentage and RT on the right. Arms
		/// TankingTimer for DrawTanking.
		/// </summary>
		public void SetTanking(List<string> values)
		{
			TankingTimer = 4;//3 and a bit seconds
			Graphics Drawer = Graphics.FromImage(OutputImage);
			Drawer.Clear(ClearColor);

			//Heading
			Drawer.FillRectangle(Black60, 0, 0, 400, 20);
			Drawer.DrawString(values[0], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(0, 2, 400, 20), HeadingFormat);
			Drawer.DrawString(values[0], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(0, 4, 400, 20), HeadingFormat);
			Drawer.DrawString(values[0], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(2, 2, 400, 20), HeadingFormat);
			Drawer.DrawString(values[0], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(2, 4, 400, 20), HeadingFormat);
			Drawer.DrawString(values[0], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(1, 3, 400, 20), HeadingFormat);
			//Damage Totals
			Drawer.FillRectangle(Black20, 0, 20, 250, 90);
			// The left panel spans x 0 to 250 and the right panel 250 to 400, both from Y 20 to
			// 110; left rows are 25 pixels apart and right rows 17.
			Drawer.DrawString("Total DMG:  " + values[1], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(20, 30, 230, 20), HeadingFormat);
			Drawer.DrawString("Total DMG:  " + values[1], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(20, 32, 230, 20), HeadingFormat);
			Drawer.DrawString("Total DMG:  " + values[1], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(22, 30, 230, 20), HeadingFormat);
			Drawer.DrawString("Total DMG:  " + values[1], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(22, 32, 230, 20), HeadingFormat);
			Drawer.DrawString("Total DMG:  " + values[1], new Font("Arial", 12, FontStyle.Bold), Colour, new Rectangle(21, 31, 230, 20), HeadingFormat);
			Drawer.DrawString("12sec DPS:  " + values[2], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(20, 55, 230, 20), HeadingFormat);
			Drawer.DrawString("12sec DPS:  " + values[2], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(20, 57, 230, 20), HeadingFormat);
			Drawer.DrawString("12sec DPS:  " + values[2], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(22, 55, 230, 20), HeadingFormat);
			Drawer.DrawString("12sec DPS:  " + values[2], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(22, 57, 230, 20), HeadingFormat);
			Drawer.DrawString("12sec DPS:  " + values[2], new Font("Arial", 12, FontStyle.Bold), Colour, new Rectangle(21, 56, 230, 20), HeadingFormat);
			Drawer.DrawString("Status:  " + values[7], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(20, 80, 230, 20), HeadingFormat);
			Drawer.DrawString("Status:  " + values[7], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(20, 82, 230, 20), HeadingFormat);
			Drawer.DrawString("Status:  " + values[7], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(22, 80, 230, 20), HeadingFormat);
			Drawer.DrawString("Status:  " + values[7], new Font("Arial", 12, FontStyle.Bold), Black, new Rectangle(22, 82, 230, 20), HeadingFormat);
			Drawer.DrawString("Status:  " + values[7], new Font("Arial", 12, FontStyle.Bold), Colour, new Rectangle(21, 81, 230, 20), HeadingFormat);
			//Individual
			Drawer.FillRectangle(Black40, 250, 20, 150, 90);
			Drawer.DrawString("Min hit:  " + values[3], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(250, 23, 150, 12), HeadingFormat);
			Drawer.DrawString("Min hit:  " + values[3], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(250, 25, 150, 12), HeadingFormat);
			Drawer.DrawString("Min hit:  " + values[3], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(252, 23, 150, 12), HeadingFormat);
			Drawer.DrawString("Min hit:  " + values[3], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(252, 25, 150, 12), HeadingFormat);
			Drawer.DrawString("Min hit:  " + values[3], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(251, 24, 150, 12), HeadingFormat);
			Drawer.DrawString("Avg hit:  " + values[4], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(250, 40, 150, 12), HeadingFormat);
			Drawer.DrawString("Avg hit:  " + values[4], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(250, 42, 150, 12), HeadingFormat);
			Drawer.DrawString("Avg hit:  " + values[4], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(252, 40, 150, 12), HeadingFormat);
			Drawer.DrawString("Avg hit:  " + values[4], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(252, 42, 150, 12), HeadingFormat);
			Drawer.DrawString("Avg hit:  " + values[4], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(251, 41, 150, 12), HeadingFormat);
			Drawer.DrawString("Max hit:  " + values[5], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(250, 57, 150, 12), HeadingFormat);
			Drawer.DrawString("Max hit:  " + values[5], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(250, 59, 150, 12), HeadingFormat);
			Drawer.DrawString("Max hit:  " + values[5], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(252, 57, 150, 12), HeadingFormat);
			Drawer.DrawString("Max hit:  " + values[5], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(252, 59, 150, 12), HeadingFormat);
			Drawer.DrawString("Max hit:  " + values[5], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(251, 58, 150, 12), HeadingFormat);
			Drawer.DrawString("% hit:  " + values[6], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(250, 74, 150, 12), HeadingFormat);
			Drawer.DrawString("% hit:  " + values[6], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(250, 76, 150, 12), HeadingFormat);
			Drawer.DrawString("% hit:  " + values[6], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(252, 74, 150, 12), HeadingFormat);
			Drawer.DrawString("% hit:  " + values[6], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(252, 76, 150, 12), HeadingFormat);
			Drawer.DrawString("% hit:  " + values[6], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(251, 75, 150, 12), HeadingFormat);
			Drawer.DrawString("RT:  " + values[8], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(250, 91, 150, 12), HeadingFormat);
			Drawer.DrawString("RT:  " + values[8], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(250, 93, 150, 12), HeadingFormat);
			Drawer.DrawString("RT:  " + values[8], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(252, 91, 150, 12), HeadingFormat);
			Drawer.DrawString("RT:  " + values[8], new Font("Arial", 9, FontStyle.Bold), Black, new Rectangle(252, 93, 150, 12), HeadingFormat);
			Drawer.DrawString("RT:  " + values[8], new Font("Arial", 9, FontStyle.Bold), Colour, new Rectangle(251, 92, 150, 12), HeadingFormat);

			Drawer.Dispose();
			SetBitmap(OutputImage, 255);
		}

		/// <summary>
		/// Switches the background to translucent red (alpha 96). DrawScroller and DrawFader pick
		/// it up on their next calls because they redraw whenever its alpha is above zero; when
		/// ScrollerOutputs is empty the frame is also repainted here at once, replacing whatever
		/// was shown.
		/// </summary>
		public void StartAdjustments()
		{
			ClearColor = Color.FromArgb(96, 255, 0, 0);
			if (ScrollerOutputs.Count == 0)
			{
				Graphics TestImage = Graphics.FromImage(OutputImage);
				TestImage.Clear(ClearColor);
				TestImage.Dispose();
				SetBitmap(OutputImage, 255);
			}
		}

		/// <summary>
		/// Restores the fully transparent background with the same immediate repaint; once alpha is
		/// 0, DrawScroller and DrawFader go back to redrawing only when their messages require it.
		/// </summary>
		public void EndAdjustments()
		{
			ClearColor = Color.FromArgb(0, 0, 0, 0);
			if (ScrollerOutputs.Count == 0)
			{
				Graphics TestImage = Graphics.FromImage(OutputImage);
				TestImage.Clear(ClearColor);
				TestImage.Dispose();
				SetBitmap(OutputImage, 255);
			}
		}

		/// <summary>
		/// Disposes the old frame and creates a blank one at the new size and position. Scroller
		/// locations were computed for the old size and are not recalculated, and panels stay blank
		/// until their next Set call.
		/// </summary>
		public void SetViewSize(int LocX, int LocY, int SizeX, int SizeY)
		{
			OutputImage.Dispose();
			OutputImage = new Bitmap(SizeX, SizeY, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			Location = new Point(LocX, LocY);

			Graphics TestImage = Graphics.FromImage(OutputImage);
			TestImage.Clear(ClearColor);
			TestImage.Dispose();
			SetBitmap(OutputImage, 255);
		}
	}
}
