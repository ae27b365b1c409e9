/*
 * Tests MyToggle by drawing it into a bitmap and checking pixel colours at fixed points. Text is
 * located by collecting the matching pixels in a column range and averaging their positions. Other
 * tests check that a click flips the state, that the event is raised, and that the size stays
 * fixed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Xunit;

namespace Elden_Ring_By_TW
{
	public class MyToggleTests
	{
		/// <summary>
		/// Calls the protected OnClick to simulate a click without a visible window.
		/// </summary>
		private class ClickableToggle : MyToggle
		{
			public void ClickOnce()
			{
				OnClick(EventArgs.Empty);
			}
		}

		private static Bitmap Render(MyToggle toggle)
		{
			Bitmap bitmap = new Bitmap(toggle.Width, toggle.Height);
			toggle.DrawToBitmap(bitmap, new Rectangle(0, 0, toggle.Width, toggle.Height));
			return bitmap;
		}

		private static bool IsBlue(Color color)
		{
			// A colour counts as blue only when its blue channel is more than 60 above its red
			// channel.
			return color.B > color.R + 60;
		}

		private static bool IsLight(Color color)
		{
			return color.R > 150 && color.G > 150 && color.B > 150;
		}

		private static List<Point> Pixels(Bitmap bitmap, int fromX, int toX, Func<Color, bool> test)
		{
			List<Point> found = new List<Point>();
			for (int x = fromX; x < toX; x++)
			{
				for (int y = 0; y < bitmap.Height; y++)
				{
					if (test(bitmap.GetPixel(x, y)))
					{
						found.Add(new Point(x, y));
					}
				}
			}
			return found;
		}

		private static void AssertCentredOn(int x, int y, List<Point> text)
		{
			Assert.NotEmpty(text);
			// The text centre is the mean of the matching pixels, with a 2-pixel tolerance; pixels
			// at x 41 and 45 average to 43.
			Assert.InRange(text.Average(point => point.X), x - 2, x + 2);
			Assert.InRange(text.Average(point => point.Y), y - 2, y + 2);
		}

		[Fact]
		public void UncheckedShowsGreyKnobLeftAndLightOffText()
		{
			Bitmap bitmap = Render(new MyToggle());
			Color knob = bitmap.GetPixel(15, 4);
			Assert.True(knob.R > 55 && !IsBlue(knob), "grey knob at the left: " + knob);
			Assert.True(bitmap.GetPixel(45, 4).R < 55, "dark track at the right");
			// Light pixels are searched only in columns 30 to 59, where the OFF text should be
			// centred near (43, 13).
			AssertCentredOn(43, 13, Pixels(bitmap, 30, 60, IsLight));
			Assert.Empty(Pixels(bitmap, 0, 60, IsBlue));
		}

		[Fact]
		public void CheckedShowsBlueKnobRightAndBlueOnText()
		{
			MyToggle toggle = new MyToggle();
			toggle.Checked = true;
			Bitmap bitmap = Render(toggle);
			Assert.True(IsBlue(bitmap.GetPixel(45, 4)), "blue knob at the right");
			Assert.True(bitmap.GetPixel(15, 4).R < 55, "dark track at the left");
			AssertCentredOn(15, 13, Pixels(bitmap, 0, 29, IsBlue));
		}

		[Fact]
		public void ClickFlipsCheckedAndRaisesCheckedChangedOnce()
		{
			ClickableToggle toggle = new ClickableToggle();
			// This first click happens before any handler is attached, so it checks only that the
			// state flips.
			toggle.ClickOnce();
			Assert.True(toggle.Checked);
			List<object> senders = new List<object>();
			MyToggle.CheckedChangedEventHandler handler = sender => senders.Add(sender);
			toggle.CheckedChanged += handler;
			toggle.ClickOnce();
			Assert.False(toggle.Checked);
			Assert.Equal(new object[] { toggle }, senders);
			// The handler is still attached here, and the later Assert.Single requires that
			// setting Checked directly does not raise CheckedChanged.
			toggle.Checked = true;
			toggle.CheckedChanged -= handler;
			toggle.ClickOnce();
			Assert.False(toggle.Checked);
			Assert.Single(senders);
		}

		[Fact]
		public void SizeStaysFixed()
		{
			MyToggle toggle = new MyToggle();
			toggle.Size = new Size(200, 80);
			// A requested size of 200 by 80 is expected to stay at 60 by 26.
			Assert.Equal(new Size(60, 26), toggle.Size);
		}
	}
}
