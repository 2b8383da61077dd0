/*
 * Animation event that deactivates its own object when the light animation ends.
 */
using UnityEngine;

namespace ObviVia
{
public class CDLightAnimationEvent : MonoBehaviour {

	public void CDLightAnimationEnd()
	{
		gameObject.SetActive(false);
	}
}
}
