/*
 * Holds default power settings: recovery amount and first power maximum.
 */
namespace ObviVia {
	public class PlayerProp
	{
		public float powerRecover = 10f;
		public float power1Max = 100f;
	}
}
