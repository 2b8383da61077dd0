/*
 * Drives the boss queen snake's SKILL state from a numeric skill ID on a BossSkillController. Each
 * LateUpdate copies that ID into BossQueenSnakeState, which the animation controller also reads.
 * In SKILL it then dispatches to the rice cooker, dialog box, frog or change-to-frog handler;
 * other states fall through to the base snake logic. Entering SKILL with the frog skill ID spawns
 * a row of pooled frog items near the local player, configured from attributes loaded in
 * SetupCharacterPropAndAttr. The counter overrides keep rice cookers, frog items and pickups from
 * affecting the boss.
 */
using UnityEngine;

namespace ObviVia
{
    public class BossQueenSnakeCharacter : QueenSnakeCharacter
    {
        /// <summary>
        /// Cast straight from the skill controller's SkillID each LateUpdate, so the enum values
        /// must match the skill IDs.
        /// </summary>
        private BossQueenSnakeSkillState _bossQueenSnakeState;

        public BossQueenSnakeCharacter() : base()
        {}

        public BossQueenSnakeSkillState BossQueenSnakeState
        {
            set {_bossQueenSnakeState = value;}
            get {return _bossQueenSnakeState;}
        }

        public override void SetupCharacterPropAndAttr()
        {
            base.SetupCharacterPropAndAttr();

            // The nine values below must exist under CharacterAttr in the prop data; they feed
            // ShowFrogItem's layout and each spawned frog item's speeds and lifetime.
            ValueMap propValueMap = DataManager.getInstance().getCharacterProp(_characterName);
            if (propValueMap == null) {
                Debug.LogError("Player conf not found ! " + gameObject.name);
            }
            
            CharacterAttr["GeneralOffsetX"] = propValueMap["CharacterAttr"].AsValueMap()["GeneralOffsetX"];
            CharacterAttr["GeneralXInterval"] = propValueMap["CharacterAttr"].AsValueMap()["GeneralXInterval"];
            CharacterAttr["GeneralOffsetY"] = propValueMap["CharacterAttr"].AsValueMap()["GeneralOffsetY"];            
            CharacterAttr["GeneralYInterval"] = propValueMap["CharacterAttr"].AsValueMap()["GeneralYInterval"];                 
            CharacterAttr["FrogNum"] = propValueMap["CharacterAttr"].AsValueMap()["FrogNum"];  
            CharacterAttr["BackSpeed"] = propValueMap["CharacterAttr"].AsValueMap()["BackSpeed"];                        
            CharacterAttr["WallUpSpeed"] = propValueMap["CharacterAttr"].AsValueMap()["WallUpSpeed"];                         
            CharacterAttr["FallDownSpeed"] = propValueMap["CharacterAttr"].AsValueMap()["FallDownSpeed"];                         
            CharacterAttr["FrogLifeTime"] = propValueMap["CharacterAttr"].AsValueMap()["FrogLifeTime"];   
        }

        public override float ComputeCurrentForwardSpeed()
        {
            // The countdown lives on the player controller, not here, so it persists across
            // frames; e.g. with 0.5 left and 0.016 s frames, the bonus is added for 31 more calls,
            // and after that only the base speed is returned.
            _playerController.BossSpeedUpTime -= Time.deltaTime;
            if (_playerController.BossSpeedUpTime <= 0) {
                return base.ComputeCurrentForwardSpeed();
            }
            return base.ComputeCurrentForwardSpeed()  + _playerController.BossSpeedUp;
        }

        public override void LateUpdate()
        {
            //避免实时检测状态和逆时针切换父物体的时候导致的状态突变
            _encounterGroundUpdate = (bool)Physics2D.OverlapCircle(_groundCheckObject.position, 
                                                                   _collisionGroundRadius, 
                                                                   _whatIsGround);

            //前面判定状态
            _bossQueenSnakeState = (BossQueenSnakeSkillState)((BossSkillController)_skillController).SkillID;
            // While in SKILL the skill handlers replace base.LateUpdate, so the usual transitions
            // run only when a handler calls ChangeState.
            switch (_characterState) {
            case CharacterState.SKILL:
                switch (_bossQueenSnakeState) {
                case BossQueenSnakeSkillState.SKILL_STATE_USE_RICECOOKER:
                    UseRiceCookerStating();
                    break;
                case BossQueenSnakeSkillState.SKILL_STATE_USE_DIALOGBOX:
                    UseDialogBoxStating();
                    break;
                case BossQueenSnakeSkillState.SKILL_STATE_USE_FROG:
                    UseFrogStating();
                    break;
                // Delegates to QueenSnakeCharacter.ChangeFrog, which swaps the player to the queen
                // frog form.
                case BossQueenSnakeSkillState.SKILL_STATE_CHANGE_FROG:
                    ChangeFrog();
                    break;
                // An unrecognised skill ID leaves the character in SKILL with no transition this
                // frame.
                default:
                    break;
                }
                break;
            default:
                base.LateUpdate();
                break;               
            }
            
            // Runs after both the skill branch and the default branch.
            ResetStateFlag();
        }

        /// <summary>
        /// Shows the rice cooker item and leaves SKILL in the same frame: to RUN if grounded,
        /// otherwise DOWN. The item UID joins CurrentItemUseTime and this player's UserID with an
        /// underscore, e.g. 12 and 3 give "12_3".
        /// </summary>
        protected virtual void UseRiceCookerStating()
        {
            string excellence = Global.g_GameLayer().CurrentItemUseTime.ToString() + "_" + _playerController.UserID.ToString();
            Global.g_GameLayer().ShowItem(this, ItemType.RICECOOK, excellence, 0, 0);
            
            if (_encounterGroundUpdate) {
                ChangeState(CharacterState.RUN);
            }
            else {
                ChangeState(CharacterState.DOWN);
            }
        }

        protected virtual void UseDialogBoxStating()
        {
            string excellence = Global.g_GameLayer().CurrentItemUseTime.ToString() + "_" + _playerController.UserID.ToString();
            // Passes the local player's UserID as the fourth argument, where the rice cooker
            // handler passes 0.
            Global.g_GameLayer().ShowItem(this, ItemType.DIALOGBOX, excellence, Global.g_GameLayer().GetLocalPlayer().UserID, 0);

            if (_encounterGroundUpdate) {
                ChangeState(CharacterState.RUN);
            }
            else {
                ChangeState(CharacterState.DOWN);
            }
        }

        /// <summary>
        /// Stays in SKILL until the current animation ends, normally the frog clip set by
        /// BossQueenSnakeAnimationController, then goes to RUN without checking ground contact.
        /// </summary>
        protected virtual void UseFrogStating()
        {
            bool isAnimationEnded = _animationController.isAnimationEnd();
            if (isAnimationEnded) {
                ChangeState(CharacterState.RUN);
            }
        }

        public override void BeforeChangeState(CharacterState state)
        {
            base.BeforeChangeState(state);
            if (state == CharacterState.SKILL) {
                // The frogs are spawned here, when a change to SKILL is requested, so they appear
                // once per entry rather than every frame that UseFrogStating runs.
                if (((BossSkillController)_skillController).SkillID == (int)BossQueenSnakeSkillState.SKILL_STATE_USE_FROG) {
                    ShowFrogItem();
                }
            }
        }

        /// <summary>
        /// Spawns FrogNum pooled FROGRUSH items in a line. Each one starts at (GeneralOffsetX,
        /// GeneralOffsetY) from the local player and steps by the intervals per index; e.g. offsets
        /// 2 and 0 with intervals 1.5 and 0.5 place frog 2 at +5, +1. A FrogNum of 0 or less spawns
        /// nothing. The z component is this boss's z added to the local player's z.
        /// </summary>
        protected virtual void ShowFrogItem()
        {
            for (int i = 0; i < CharacterAttr["FrogNum"].AsInt(); ++ i)
            {
                GameObject item = Global.g_GameLayer().GetSkillItemFromPool(SkillType.FROGRUSH);
                item.transform.position = Global.g_GameLayer().GetLocalPlayer().transform.position + new Vector3((float)CharacterAttr["GeneralOffsetX"].AsDouble() + i * (float)CharacterAttr["GeneralXInterval"].AsDouble(),
                                                                                                                 (float)CharacterAttr["GeneralOffsetY"].AsDouble() + i * (float)CharacterAttr["GeneralYInterval"].AsDouble(),
                                                                                                                 transform.position.z);
                BossFrogItem bfItem = item.GetComponent<BossFrogItem>();
                string excellence = Global.g_GameLayer().CurrentItemUseTime.ToString() + "_" + PlayerCtl.UserID.ToString();
                bfItem.ItemUID = excellence;
                // Setting transform.parent keeps the world position just assigned.
                bfItem.transform.parent = Global.g_GameLayer().AllItemNode.transform;
                // Trap time and speed come from the FrogTrapTime and FrogTrapSpeed attributes
                // loaded by QueenSnakeCharacter.
                bfItem.frogTime = getFrogTime();
                bfItem.frogBackSpeed = getFrogBackSpeed();
                bfItem.BackSpeed = (float)CharacterAttr["BackSpeed"].AsDouble();
                bfItem.WallUpSpeed = (float)CharacterAttr["WallUpSpeed"].AsDouble();         
                bfItem.FallDownSpeed = (float)CharacterAttr["FallDownSpeed"].AsDouble(); 
                bfItem.FrogLifeTime = (float)CharacterAttr["FrogLifeTime"].AsDouble();
                // Activated only after every field has been set.
                bfItem.Active();
            }
        }

        /// <summary>
        /// Keeps every refusal from the base rules and adds one more: a "ricecooker" that the base
        /// would accept becomes false.
        /// </summary>
        public override bool CanCounterItem(string type)
        {
            bool flag = base.CanCounterItem(type);
            if (flag) {
                if (type == "ricecooker") {  //BOSS不会中别人的ricecooker道具
                    return false; 
                }
                else {
                    return true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Ignores the base rules: every skill item type except "frogitem" and "ricecooker" affects
        /// the boss.
        /// </summary>
        public override bool CanCounterSkillItem(string type)
        {
            if (type == "frogitem" || type == "ricecooker") {
                return false;
            }
            return true;
        }

        public override bool CanCounterPickUp()
        {
            return false;
        }
    }
}
