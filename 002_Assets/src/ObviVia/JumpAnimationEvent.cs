/*
 * Clears the Animator's "jump" bool when the jump ends, so the jump state can be entered again.
 */
using UnityEngine;

namespace ObviVia {
    public class JumpAnimationEvent : MonoBehaviour
    {

        public void JumpEnd()
        {
            this.gameObject.GetComponent<Animator>().SetBool("jump", false);
        }

    }
}
