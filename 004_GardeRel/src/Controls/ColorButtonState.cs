/*
 * Bit flags for a color button state; Hot and Selected combine.
 */
namespace GardeRel.Controls
{
	[System.Flags]
	public enum ColorButtonState
	{
		None = 0x0,
		Hot = 0x01,
		Selected = 0x02
	}
}
