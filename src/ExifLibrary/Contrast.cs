/*
 * Contrast settings as 16-bit values, from 0 (normal) to 2 (hard).
 */
namespace ExifLibrary
{
	public enum Contrast : ushort
	{
		Normal = 0,
		Soft = 1,
		Hard = 2
	}
}
