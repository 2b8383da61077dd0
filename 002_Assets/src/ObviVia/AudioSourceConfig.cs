/*
 * Serializable set of 3D audio settings with no doppler, fully spatial blend, linear rolloff from
 * 5 to 20, and a spread of 180.
 */
using System;
using UnityEngine;

namespace ObviVia
{
    [System.Serializable]
    public class AudioSourceConfig
    {
        public float dopplerLevel = 0;
        public float spatialBlend = 1;
        public AudioRolloffMode rolloffMode = AudioRolloffMode.Linear;
        public float minDistance = 5;
        public float maxDistance = 20;
        public float spread = 180;
    }
}
