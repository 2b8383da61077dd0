/*
 * When an AI-controlled player enters this trigger, makes a weighted random choice between doing
 * nothing, a short jump and a long jump on that player's AIController.
 */
using UnityEngine;

namespace ObviVia
{
	public class AIJumpController : TriggerObject 
	{
		public int nothingWeight = 20;
		public int shortJumpWeight = 50;
		public int longJumpWeight = 40;

		public override void Start ()
		{	
			base.Start();
		}	

		public override void OnTriggerEnter2D(Collider2D collision)
		{
			if (!base.checkColliderTrigger(collision))
			{
				return;
			}

			if( collision.tag == "Player" 
			   && collision.gameObject.GetComponent<BaseCharacter>().PlayerCtl.AIPlayer )
			{	
				int sum = nothingWeight + shortJumpWeight + longJumpWeight;
				int dice = UnityEngine.Random.Range(0,sum);

				// Range excludes sum, so with weights 20/50/40 dice runs 0–109: 0–20 does nothing
				// (21 values), 21–70 starts a short jump, and 71–109 starts a long jump (39
				// values).
				if( dice <= nothingWeight )
				{
					//do nothing
				}
				else if(dice <= nothingWeight + shortJumpWeight )
				{
					collision.gameObject.GetComponent<BaseCharacter>().PlayerCtl.GetComponent<AIController>().StartShortJump();
				}
				else
				{
					collision.gameObject.GetComponent<BaseCharacter>().PlayerCtl.GetComponent<AIController>().StartLongJump();
				}				
			}			
		}
	}
}
