/*
 * Builds a closed rounded-rectangle path from four quarter-circle arcs, placed clockwise from the
 * top-left corner.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Elden_Ring_By_TW
{
	public static class Draw
	{
		public static GraphicsPath RoundRect(Rectangle rectangle, int radius)
		{
			// Each arc is drawn in a square box whose side is the diameter, so radius 5 gives 10
			// by 10 corner boxes.
			int diameter = radius * 2;
			GraphicsPath path = new GraphicsPath();
			path.AddArc(rectangle.X, rectangle.Y, diameter, diameter, 180f, 90f);
			path.AddArc(rectangle.Right - diameter, rectangle.Y, diameter, diameter, 270f, 90f);
			path.AddArc(rectangle.Right - diameter, rectangle.Bottom - diameter, diameter, diameter, 0f, 90f);
			path.AddArc(rectangle.X, rectangle.Bottom - diameter, diameter, diameter, 90f, 90f);
			path.CloseFigure();
			return path;
		}
	}
}
