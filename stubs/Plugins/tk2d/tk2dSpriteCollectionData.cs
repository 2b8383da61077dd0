// Stand-in for 2D Toolkit's tk2dSpriteCollectionData: a built sprite collection asset (no sprites are loaded here).
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour
{
}
