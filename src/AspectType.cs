/// <summary>
/// Ways a layout can scale with screen size, numbered zero to six.
/// </summary>
public enum AspectType {
	scaleWithResolution = 0,
	keepPixelSize = 1,
	scaleHeight = 2,
	scaleWidth = 3,
	scaleHeightOnly = 4,
	scaleWidthOnly = 5,
	scaleSmart = 6
}
