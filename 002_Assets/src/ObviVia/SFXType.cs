/*
 * Five sound categories numbered 0 to 4, with Character as the default.
 */
namespace ObviVia
{
	public enum SFXType
	{
		Character,
		Item,
		Scene,
		UI,
		BGM
	}
}
