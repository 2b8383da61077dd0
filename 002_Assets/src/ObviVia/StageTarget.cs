/*
 * Shows the PVE stage goal. Init enables only the target image for the game layer's current mode.
 * UpdateStageTarget sets three star animators to the current star count and writes the goal value,
 * as a time in racing and boss modes and as a plain number otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
	/// <summary>
	/// PVE模式显示阶段目标.
	/// </summary>
	public class StageTarget : MonoBehaviour {

		public Image _racingTarget;
		public Image _bossTarget;
		public Image _treasureTarget;
		public Image _scoringTarget;
		public Image _enduracingTarget;
        
		public tk2dTextMesh _targetText;

		public Animator _target1;
		public Animator _target2;
		public Animator _target3;

		/// <summary>
		/// -1 matches no star count, so the first update always sets the animators.
		/// </summary>
		protected int _previousStar = -1;

		public void Init()
		{
			_racingTarget.enabled = false;
			_bossTarget.enabled = false;
			_treasureTarget.enabled = false;
			_scoringTarget.enabled = false;
			_enduracingTarget.enabled = false;
			// A mode outside these five cases leaves all five images hidden.
			switch((Global.g_GameLayer() as GameLayerPVE).PveMode)
			{
			case PVEMode.RACINGMODE:
				_racingTarget.enabled = true;
				break;
			case PVEMode.BOSSMODE:
				_bossTarget.enabled = true;
				break;
			case PVEMode.TREASUREMODE:
				_treasureTarget.enabled = true;
				break;
			case PVEMode.SCORINGMODE:
				_scoringTarget.enabled = true;
				break;
			case PVEMode.ENDURANCEMODE:
				_enduracingTarget.enabled = true;
				break;
			}
		}

		public void UpdateStageTarget()
		{
			int currentStar = (Global.g_GameLayer() as GameLayerPVE).GetCurrentPveStar();
			int targetStarScore = 0;
			int show = 0;
			if(Global.g_GameLayer().IsRacingMode() || Global.g_GameLayer().IsBossMode())
			{
				show = currentStar;
				targetStarScore = (Global.g_GameLayer() as GameLayerPVE).GetTargetStarScore(show);
			}
			else
			{
				show = currentStar;
				// Other modes show the score for the next star, capped at 3: a current count of 1
				// asks for star 2, and a count of 3 asks for star 3.
				targetStarScore = (Global.g_GameLayer() as GameLayerPVE).GetTargetStarScore(currentStar + 1 > 3 ? 3 : currentStar + 1);
			}

			// Animators change only when the count differs from the last call; a count outside 0
			// to 3 changes none but is still recorded.
			if(show != _previousStar)
			{
				switch(show)
				{
				case 3:
					_target1.SetBool("Appear", true);
					_target2.SetBool("Appear", true);
					_target3.SetBool("Appear", true);
					break;
				case 2:
					_target1.SetBool("Appear", true);
					_target2.SetBool("Appear", true);
					_target3.SetBool("Appear", false);
                    _target3.SetTrigger("DisappearEnd");
					break;
				case 1:
					_target1.SetBool("Appear", true);
					_target2.SetBool("Appear", false);
                    _target2.SetTrigger("DisappearEnd");
					_target3.SetBool("Appear", false);
                    _target3.SetTrigger("DisappearEnd");
					break;
				case 0:
					_target1.SetBool("Appear", false);
                    _target1.SetTrigger("DisappearEnd");
					_target2.SetBool("Appear", false);
                    _target2.SetTrigger("DisappearEnd");
					_target3.SetBool("Appear", false);
                    _target3.SetTrigger("DisappearEnd");
					break;
				}
			}
			_previousStar = show;

			if(Global.g_GameLayer().IsRacingMode() || Global.g_GameLayer().IsBossMode())
			{
				int bestTime = targetStarScore;
				// Splits milliseconds into a two-digit clock: 83456 gives minute 1, second 23 and
				// 456 / 10 = 45 hundredths, shown as 01:23:45.
				int minute = bestTime / 1000 / 60;
				int second = bestTime / 1000 - minute * 60;
				int millisecond = (bestTime - second * 1000 - minute * 60 * 1000) / 10;
				_targetText.text = (minute > 9 ? minute.ToString() : "0" + minute) + ":" + (second > 9 ? second.ToString() : "0" + second.ToString()) + ":" + (millisecond > 9 ? millisecond.ToString() : "0" + millisecond.ToString());
			}
			else
			{
				_targetText.text = targetStarScore.ToString();
			}
		}

	}

}
