/*
 * Rendering flags as 16-bit values: 0 normal process, 1 custom process.
 */
namespace ExifLibrary
{
	public enum CustomRendered : ushort
	{
		NormalProcess = 0,
		CustomProcess = 1
	}
}
