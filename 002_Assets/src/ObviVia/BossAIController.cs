/*
 * Runs a boss from a config of skill groups. Start loads each group's cooldown, power reward,
 * weight, entry conditions and skill sequence into parallel lists indexed by group. StartSkill is
 * reached through base.Update and picks, by weighted random, one ready group whose conditions all
 * hold. Update then plays that group's skills one at a time, waiting each skill's RestTime. When
 * the sequence ends or the boss is hit, it grants the group's power and restarts its cooldown.
 * Items are never used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ObviVia{
//Boss AI关键是写一个执行序列
public class BossAIController : AIController
{
	/// <summary>
	/// Key passed as a string to GetBossAIConfig; it must be set before Start runs.
	/// </summary>
	private int _bossAI;

	public int BossAI
	{
		get { return _bossAI; }
		set { _bossAI = value; }
	}
	
	private List<float> _coldDownList = new List<float>();

	private List<float> _addPowerList = new List<float>();

	private System.Collections.Generic.List<int> _weightList = new System.Collections.Generic.List<int>();

	private List<ValueVector> _conditionList = new List<ValueVector>();

	private List<ValueVector> _executeList = new List<ValueVector>();

	/// <summary>
	/// Seconds since each group last ended; it starts as a copy of the cooldowns, so every group is
	/// ready at once.
	/// </summary>
	private List<float> _currentColdDownList;

	/// <summary>
	/// Index of the running group, or -1 when none runs; StartSkill only picks a new group at -1.
	/// </summary>
	private int _currentGroupID = -1;

	private int _currentExecuteSkillIndex = -1;

	/// <summary>
	/// Seconds left before the running group's next skill may fire.
	/// </summary>
	private float _currentRestTime = 0f;

	public override void Start()
	{
		base.Start();
		ValueVector bossAI = Global.g_DataManager().GetBossAIConfig(_bossAI.ToString());

		foreach (Value item in bossAI)
		{
			ValueMap itemColdDownMap = item.AsValueMap();
			_coldDownList.Add((float)itemColdDownMap["ColdDown"].AsDouble());
			_addPowerList.Add((float) itemColdDownMap["AddPower"].AsDouble());
			_weightList.Add(itemColdDownMap["Weight"].AsInt());
			_conditionList.Add(itemColdDownMap["ConditionList"].AsValueVector());

			_executeList.Add(itemColdDownMap["Execute"].AsValueVector());
		}
		_currentColdDownList = new List<float>(_coldDownList);
	}

	public override void Update()
	{
		for (int i = 0; i < _currentColdDownList.Count; i++)
		{
			_currentColdDownList[i] += Time.deltaTime;
		}

		if (_currentGroupID != -1)
		{
			// Being hit aborts the group, but it still grants its power and restarts its cooldown
			// like a finished one.
			if (_playerController.getCurrentCharacter().IsHitedState())
			{
				_playerController.AddPower(_addPowerList[_currentGroupID]);
				_currentColdDownList[_currentGroupID] = 0;
				_currentGroupID = -1;
			}
			else if (!_playerController.getCurrentCharacter().IsSkillState())
			{
				_currentRestTime -= Time.deltaTime;
				// Rest time only counts down while the character is not in skill state, so it
				// measures the gap after a skill ends.
				if (_currentRestTime <= 0)
				{
					if (_currentExecuteSkillIndex >= _executeList[_currentGroupID].Count)
					{
						_playerController.AddPower(_addPowerList[_currentGroupID]);
						_currentColdDownList[_currentGroupID] = 0;
						_currentGroupID = -1;
					}
					else
					{
						//如果当前执行技能不能在空中使用，且当前角色状态处于跳跃中，则不执行该技能
						if (!_executeList[_currentGroupID][_currentExecuteSkillIndex].AsValueMap()["CanUseInJump"].AsBool() &&
						    _playerController.getCurrentCharacter().IsJumpState())
						{
							// RestTime stays at or below zero, so the same skill is tried again
							// next frame; this return also skips base.Update for the frame.
							return;
						}
						Debug.Log("currentGroupID" + _currentGroupID + ":_currentExecuteSkillIndex" + _currentExecuteSkillIndex);
						(_playerController.getCurrentCharacter().skillController as BossSkillController).BossSkill(_executeList[_currentGroupID][_currentExecuteSkillIndex].AsValueMap()["SkillId"].AsInt());
						_currentRestTime = (float) _executeList[_currentGroupID][_currentExecuteSkillIndex].AsValueMap()["RestTime"].AsDouble();
						
						// Example: with three skills the index goes 0, 1, 2, 3, and the pass that
						// sees 3 ends the group.
						_currentExecuteSkillIndex++;
					}
				}
			}
		}
		
		base.Update();

		BaseCharacter currentCharacter = _playerController.CurrentObject.GetComponent<BaseCharacter>();
		// For BossMrKongCharacter while sprinting, it also jumps at walls in SKILL state, which
		// base.Update leaves out.
		if (currentCharacter is BossMrKongCharacter)
		{
			BossMrKongSkillState currentState =
				(currentCharacter as BossMrKongCharacter).BossMrKongState;
			if (currentState == BossMrKongSkillState.SKILL_STATE_SPRINT)
			{
				if (currentCharacter.EncounterWallUpdate)
				{
					if (currentCharacter.CharacterState == CharacterState.RUN || currentCharacter.CharacterState == CharacterState.DOWN || currentCharacter.CharacterState == CharacterState.SKILL)
					{
						_playerController.CurrentObject.GetComponent<JumpController>().PressBegin();
					}
				}
			}
		}
	}

	public override void StartItem()
	{
		//不使用道具
	}

	public override void StartSkill()
	{
		if (_playerController.getCurrentCharacter().RunOver)
		{
			return;
		}

		// A running group blocks new picks until it ends or is aborted.
		if (_currentGroupID != -1)
		{
			return;
		}

		ValueVector conditionG = new ValueVector();

		for (int i = 0; i < _currentColdDownList.Count; i++)
		{
			if (_currentColdDownList[i] >= _coldDownList[i])
			{
				int j = 0;
				// A met condition continues to the next one. A failed one, or an unknown
				// CheckType, falls to the break after the switch and leaves j short of Count. An
				// empty condition list always qualifies.
				for (; j < _conditionList[i].Count; j++)
				{
					ValueMap itemCondition = _conditionList[i][j].AsValueMap();

					string checkType = itemCondition["CheckType"].AsString();
					// CompareType 0 means the measured value must be at most Value; any other
					// CompareType means at least Value.
					int compareType = itemCondition["CompareType"].AsInt();
					int conditionValue = itemCondition["Value"].AsInt();
					switch (checkType)
					{
						// Check 0 tests the boss HP, 1 this player's rank, 2 the distance to the
						// local player, and 3 the absolute vertical gap to the local player.
						case "0":
						{
							if (compareType == 0)
							{
								if (_playerController.BossHp <= conditionValue)
								{
									continue;
								}
							}
							else
							{
								if (_playerController.BossHp >= conditionValue)
								{
									continue;
								}
							}
							break;
						}
							
						case "1":
						{
							if (compareType == 0)
							{
								if (Global.g_GameLayer().GetPlayerRank(_playerController.UserID) <= conditionValue)
								{
									continue;
								}
							}
							else
							{
								if (Global.g_GameLayer().GetPlayerRank(_playerController.UserID) >= conditionValue)
								{
									continue;
								}
							}
							break;
						}
						case "2":
						{
							float sub =	Vector3.Distance(_playerController.transform.position, Global.g_GameLayer().GetLocalPlayer().transform.position);
							if (compareType == 0)
							{
								if (sub <= conditionValue)
								{
									continue;
								}
							}
							else
							{
								if (sub >= conditionValue)
								{
									continue;
								}
							}
							break;
						}
						case "3":
						{
							float ySub = _playerController.transform.position.y - Global.g_GameLayer().GetLocalPlayer().transform.position.y;
							ySub = Mathf.Abs(ySub);
							if (compareType == 0)
							{
								if (ySub <= conditionValue)
								{
									continue;
								}
							}
							else
							{
								if (ySub >= conditionValue)
								{
									continue;
								}
							}
							break;
						}
					}
					break;
				}

				if (j == _conditionList[i].Count)
				{
					conditionG.Add(new Value(i));
				}
			}
		}
		
		//【加权随机】
		int weight = 0;
		foreach (var item in conditionG)
		{
			weight += _weightList[item.AsInt()];
		}
		// Walks the candidates, subtracting each weight. With weights 3 and 5 and rval 4: 4 is not
		// below 3, so rval becomes 1, which is below 5, and the second group wins. An empty
		// candidate list leaves the group at -1.
		int rval = UnityEngine.Random.Range (0, weight + 1);
		foreach (var item in conditionG)
		{
			if (rval < _weightList[item.AsInt()]){
				_currentGroupID = item.AsInt();
				break;
			} else{
				rval -= _weightList[item.AsInt()];
			}
		}

		// Starting at rest time zero lets Update fire the first skill on the next frame the
		// character is not in skill state.
		if (_currentGroupID != -1)
		{
			_currentExecuteSkillIndex = 0;
			_currentRestTime = 0;
		}
	}



}

}
