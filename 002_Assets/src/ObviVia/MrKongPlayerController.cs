/*
 * Player controller for this character, with no behaviour added to the base.
 */
using UnityEngine;

namespace ObviVia
{
    public class MrKongPlayerController : PlayerController
    {
    }
}
