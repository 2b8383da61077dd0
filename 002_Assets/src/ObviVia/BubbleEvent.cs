/*
 * Animation event forwarded to the parent object's bubble controller, which Start looks up once
 * and caches.
 */
using UnityEngine;

namespace ObviVia
{
public class BubbleEvent : MonoBehaviour {

    private ItemBubbleController _bubbleController;

    private void Start()
    {
        _bubbleController = transform.parent.GetComponent<ItemBubbleController>();
    }
    public void ResetBubble()
    {
        _bubbleController.ResetBubble();
    }
}
}
