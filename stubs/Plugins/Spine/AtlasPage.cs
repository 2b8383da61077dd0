// Stand-in for the Spine runtime's AtlasPage (namespace Spine): a texture page of an atlas, as a TextureLoader sees it.
namespace Spine
{
	public class AtlasPage
	{
		public string name;
		public TextureWrap uWrap, vWrap;
		public object rendererObject;
		public int width, height;
	}
}
