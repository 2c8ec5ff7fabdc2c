namespace ExifLibrary
{
	/// <summary>
	/// Represents the ColorSpace value in ExifTag.ColorSpace.
	/// </summary>
	public enum ColorSpace : ushort
	{
		/// <summary>
		/// These are the raw tag numbers. ushort matches the tag's 16-bit size.
		/// </summary>
		sRGB = 0x01,
		Uncalibrated = 0xFFFF
	}
}
