/*
 * Empty class marked for runtime serialization, declaring no members.
 */
using VoxelBusters.RuntimeSerialization;


[RuntimeSerializable(null
	, true,false)]
public class TextRSExtension
{
}
