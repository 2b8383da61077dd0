// Stand-in for the Google Mobile Ads plug-in's callback dispatch (GoogleMobileAds.Common): an ad's callbacks come on
// later frames of the engine's frame clock, run by this component on a kept object of its own. Frames, not seconds,
// so that an ad shown while the game is paused (Time.timeScale 0) still ends.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Common
{
	internal class AdFrameClock : MonoBehaviour
	{
		class Pending
		{
			public int frames;
			public Action action;
		}

		readonly List<Pending> m_pending = new List<Pending>();

		// runs the action on the frame'th frame from now (1: the next frame)
		public static void After(int frames, Action action)
		{
			AdFrameClock clock = FindObjectOfType<AdFrameClock>();
			if (clock == null)
			{
				var go = new GameObject("GoogleMobileAds");
				DontDestroyOnLoad(go);
				clock = go.AddComponent<AdFrameClock>();
			}
			clock.m_pending.Add(new Pending { frames = frames, action = action });
		}

		void Update()
		{
			foreach (Pending p in m_pending.ToArray())
			{
				if (--p.frames > 0) continue;
				m_pending.Remove(p);
				try { p.action(); }
				catch (Exception e) { Debug.LogException(e); }
			}
		}
	}
}
