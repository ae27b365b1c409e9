/*
 * Names three pointer states: away, hovering and pressed.
 */
namespace Elden_Ring_By_TW
{
	public enum MouseState
	{
		None,
		Over,
		Down
	}
}
