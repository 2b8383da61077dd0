/*
 * Forwards a showButton call to the TutorialHUDLayer component on the assigned tutorial layer
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    public class TutorialDesc : MonoBehaviour {
	public GameObject tutorialLayer;
    public void showButton()
    {
        this.tutorialLayer.GetComponent<TutorialHUDLayer>().showButton();
    }
}
}
