/*
 * Loader contract in which Load takes an atlas page and a path, and Unload takes the texture as an
 * object.
 */
namespace Spine
{
	public interface TextureLoader
	{
		void Load(AtlasPage page, string path);

		void Unload(object texture);
	}
}
