/*
 * Three connection states; ConnectStart is zero and so the default.
 */
namespace ObviVia
{
	public enum WaitConnectState
	{
		ConnectStart,
		ConnectingSocket,
		Logining
	}
}
