/*
 * Lists seven pixel formats for Spine textures; Alpha is the default, 0.
 */
namespace Spine {
public enum Format {
	Alpha,
	Intensity,
	LuminanceAlpha,
	RGB565,
	RGBA4444,
	RGB888,
	RGBA8888
}
}
