/*
 * Position controller for the queen frog that adds nothing to PositionController.
 */
using UnityEngine;

namespace ObviVia
{
    public class QueenFrogPositionController : PositionController
    {
        public QueenFrogPositionController() : base()
        {}
    }
}
