/*
 * Destroys its own GameObject once the attached ParticleSystem has stopped and has no live
 * particles.
 */
using UnityEngine;

namespace ObviVia {
	public class ParticleSystemAutoDestroy : MonoBehaviour
	{
		ParticleSystem ps;
		
		public void Start ()
		{
			ps = GetComponent<ParticleSystem>();
		}
		
		public void Update ()
		{
			if(ps)
			{
				if(!ps.IsAlive())
				{
					Destroy(gameObject);
				}
			}
		}
	}
}
