/*
 * Lists three texture wrap modes; MirroredRepeat is the default value, 0.
 */
namespace Spine {
	public enum TextureWrap {
		MirroredRepeat,
		ClampToEdge,
		Repeat
	}
}
