/*
 * Compression codes as 16-bit values: 1 for uncompressed, 6 for JPEG.
 */
namespace ExifLibrary
{
	public enum Compression : ushort
	{
		Uncompressed = 1,
		JPEGCompression = 6
	}
}
