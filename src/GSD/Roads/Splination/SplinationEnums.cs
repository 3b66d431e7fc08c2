/*
 * Splination options: axis (only X or Z, Z being 1), collision shape and UV repeat direction.
 */
namespace GSD.Roads.Splination
{
	public enum AxisTypeEnum
	{
		X = 0,
		Z = 1,
	}

	public enum CollisionTypeEnum
	{
		None = 0,
		SimpleMeshTriangle = 1,
		SimpleMeshTrapezoid = 2,
		MeshCollision = 3,
		BoxCollision = 4,
	}

	public enum RepeatUVTypeEnum
	{
		None = 0,
		X = 1,
		Y = 2,
	}
}
