/*
 * Lists seven texture filters: Nearest, Linear and five mipmap variants.
 */
namespace Spine {
public enum TextureFilter {
	Nearest,
	Linear,
	MipMap,
	MipMapNearestNearest,
	MipMapLinearNearest,
	MipMapNearestLinear,
	MipMapLinearLinear
}
}
