/*
 * Option enums for road building: axes, center dividers, end caps, railing kind and side, update
 * scope and sign placement.
 */
namespace GSD.Roads
{
	public enum AxisTypeEnum
	{
		X = 0,
		Y = 1,
		Z = 2,
	}

	public enum CenterDividerTypeEnum
	{
		None = 0,
		K_Rail = 1,
		KRail_Blinds = 2,
		Wire = 3,
		Markers = 4,
	}

	public enum EndCapTypeEnum
	{
		None = 0,
		WBeam = 1,
		Barrels3Static = 2,
		Barrels3Rigid = 3,
		Barrels7Static = 4,
		Barrels7Rigid = 5,
	}

	public enum RailingSubTypeEnum
	{
		/// <summary>
		/// Both is 0, so an unset field of this type means both sides.
		/// </summary>
		Both = 0,
		Left = 1,
		Right = 2,
	}

	public enum RailingTypeEnum
	{
		None = 0,
		Generic1 = 1,
		Generic2 = 2,
		K_Rail = 3,
		WBeam = 4,
	}

	/// <summary>
	/// Full is 0 and therefore the default update scope.
	/// </summary>
	public enum RoadUpdateTypeEnum
	{
		Full = 0,
		Intersection = 1,
		Railing = 2,
		CenterDivider = 3,
		Bridges = 4,
	}

	public enum SignPlacementSubTypeEnum
	{
		Center = 0,
		Left = 1,
		Right = 2,
	}
}
