/*
 * Texture loading contract: Load fills an AtlasPage from a path, and Unload takes the texture as
 * an untyped object.
 */
namespace Spine {
public interface TextureLoader {
	void Load (AtlasPage page, string path);

	void Unload (object texture);
}
}
