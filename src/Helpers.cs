/*
 * Shares one string format that centres text both ways in its rectangle.
 */
using System.Drawing;

namespace Elden_Ring_By_TW
{
	public static class Helpers
	{
		public static readonly StringFormat CenterSF = new StringFormat
		{
			Alignment = StringAlignment.Center,
			LineAlignment = StringAlignment.Center
		};
	}
}
