/*
 * Dog kinds, with NULL as zero and so the default value.
 */
namespace ObviVia
{
	public enum DogType
	{
		NULL,
		CHARACTERDOG,
		GRAPHICDOG
	}
}
