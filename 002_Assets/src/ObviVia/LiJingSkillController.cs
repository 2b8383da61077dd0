/*
 * Starts LiJing's first attack when the character allows a skill. It flags the skill command,
 * spawns the LIJINGATTACK1 skill item at a zero position under an id built from the item-use time
 * and the user id, and passes that same id to the interactive manager.
 */
using UnityEngine;

namespace ObviVia
{
    public class LiJingSkillController : SkillController
    {

        /////////////////////////////////////////////////////////////////
        //                      Interface Methods
        /////////////////////////////////////////////////////////////////

        #region Public Methods
        public override void Skill()
        {
            if (_role.CanUseSkill())
            {
                _role.SkillCommandUpdate = true;

                string uniqueId = Global.g_GameLayer().CurrentItemUseTime + "_" + _role.PlayerCtl.UserID;
                Global.g_GameLayer().ShowSkillItem(_role, SkillType.LIJINGATTACK1, uniqueId, new Vector3());
                Global.g_InteractiveManager().DisplayLiJingSkill(_role as LiJingCharacter, 1, uniqueId);
            }
        }
        #endregion
    }
}
