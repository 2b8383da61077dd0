/*
 * Defines the Liuwa character. It uses LiuwaAnimation, clears the fly-away flag each LateUpdate
 * before the base state logic, refuses to counter nataattack, and lets a local or AI player hold a
 * second item. A pickup that arrives while the first item slot is full fills
 * LiuwaPlayerController.SecondItemType. It also updates the HUD for the local player and reports
 * GET_ITEM.
 */
using UnityEngine;
using Spine;

namespace ObviVia
{
	public class LiuwaCharacter : BaseCharacter 
	{
	    #region Lifecycle

	    ////////////////////////////////////////////
	    //            Lifecycle
	    ////////////////////////////////////////////
	    public override void Awake()
	    {
			_animationController = GetComponent<LiuwaAnimation> ();
			_animationController.SkeletonAnimation = GetComponent<SkeletonAnimation> ();
	        base.Awake();
	    }
	    
	    public override void Start()
	    {
	        base.Start();
	    }

        public override void LateUpdate()
        {
            _encounterGroundUpdate = Physics2D.OverlapCircle(_groundCheckObject.position, _collisionGroundRadius, _whatIsGround);

            // Clearing _flyAwayFlag before base.LateUpdate drops any fly-away request set before
            // this frame, so the base state logic never sees it.
            setIgnoreFlags();
            switch (_characterState)
            {
                default:
                    {
                        base.LateUpdate();
                        break;
                    }
            }
        }

        protected void setIgnoreFlags()
        {
            _flyAwayFlag = false;
        }

        public override bool CanCounterSkillItem(string type)
        {
            bool canCounter = base.CanCounterSkillItem(type);
            // nataattack is refused even when the base rule allows it; every other type follows
            // the base rule.
            if (canCounter == true && type == "nataattack")
            {
                canCounter = false;
            }
            return canCounter;
        }

        public override void CounterPickUp(ItemType itemType = ItemType.NULL)
        {
            if (_playerController.LocalPlayer || _playerController.AIPlayer)
            {
                // An empty first slot takes the normal base pickup. The second slot is used only
                // when the first is full, and when both are full the pickup does nothing.
                if (_playerController.ItemType == ItemType.NULL)
                {
                    base.CounterPickUp(itemType);
                }
                else
                {
                    if ((_playerController as LiuwaPlayerController).SecondItemType == ItemType.NULL)
                    {
                        // With no item type given, ChooseItem picks one; otherwise the given type
                        // is stored.
                        if (itemType == ItemType.NULL)
                        {
                            (_playerController as LiuwaPlayerController).SecondItemType = ChooseItem();
                        }
                        else
                        {
                            (_playerController as LiuwaPlayerController).SecondItemType = itemType;
                        }
                        
                        if (PlayerCtl.LocalPlayer)
                        {
                            Global.g_HUDLayer().UpdateLiuwaItemState((_playerController as LiuwaPlayerController).SecondItemType, this.gameObject.transform.position + _positionController._itemVfx);
                        }

                        // GET_ITEM is reported only if the second slot ended up holding an item,
                        // and ConditionMeet runs even when the message cannot be sent.
                        if (_playerController.LocalPlayer || _playerController.AIPlayer)
                        {
                            if ((_playerController as LiuwaPlayerController).SecondItemType != ItemType.NULL)
                            {
                                if (Global.g_InteractiveManager().CanSendMessage() == true)
                                {
                                    ValueMap valueMap = new ValueMap();
                                    valueMap["userid"] = new Value(_playerController.UserID);
                                    valueMap["x"] = new Value(this.gameObject.transform.position.x);
                                    valueMap["y"] = new Value(this.gameObject.transform.position.y);
                                    valueMap["condition_id"] = new Value((int)SkillConditions.GET_ITEM);
                                    valueMap["circle"] = new Value(Global.g_GameLayer().PlayerInfo[PlayerCtl.UserID]["circleNum"].AsInt());
                                    Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_CONDITION_SYNC, valueMap);
                                }
                                ConditionMeet(SkillConditions.GET_ITEM);
                            }
                        }
                    }
                }
            }
        }
	    #endregion
	}
}
