/*
 * Client platforms numbered from one, so IOS is 1 and Other is 4, and zero names no member.
 */
namespace ObviVia
{
	public enum IxleLiaClientType
	{
		IOS = 1,
		Android,
		WP,
		Other
	}
}
