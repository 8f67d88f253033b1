// Stand-in for the touch controller plug-in's coordinate systems: pixels, points, or normalised within the zone.
public enum TouchCoordSys {
	pix,
	pt,
	NormalisedInZone
}
