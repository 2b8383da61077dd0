// Stand-in for the Spine runtime's AtlasPage (namespace Spine): a texture page of an atlas, as a TextureLoader sees it.
namespace Spine
{
	public class AtlasPage
	{
	}
}
