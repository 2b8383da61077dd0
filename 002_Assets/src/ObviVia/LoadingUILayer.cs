/*
 * Each time it is enabled, sets the _objMap image to the sprite of the fixed playground map
 * background prefab.
 */
using UnityEngine;
using UnityEngine.UI;


namespace ObviVia 
{
	public class LoadingUILayer : MonoBehaviour
	{
		public GameObject _objMap;



		public void  OnEnable()
		{
			
			GameObject lMap = Resources.Load ("Prefabs/UI/loadingLayer/map/bg_map_"+"playground") as GameObject;
			
			Sprite lImageMap = lMap.GetComponent<Image>().sprite;
			
			_objMap.GetComponent<Image>().sprite = lImageMap;

		}


	}
}
