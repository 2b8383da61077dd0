/*
 * Gives a player a hidden queen frog form. InitPlayerController creates the frog from the prefab
 * named by queenFrogName as an inactive child, links it to this controller and adds it to the
 * character list before base initialisation. ChangeQueenFrog later takes the state from the
 * current character's ChangeOut, deactivates that character, carries its buffs over and activates
 * the frog in that state. AddSkillGold grants a random gold amount between the configured
 * SkillGoldMin and SkillGoldMax.
 */
using System;
using UnityEngine;

namespace ObviVia
{
    public class QueenSnakePlayerController : PlayerController
    {
        /// <summary>
        /// Created once in InitPlayerController and reused for every change to the frog form.
        /// </summary>
        private GameObject runtimeQueenFrog; 
        /// <summary>
        /// Prefab name under Resources/Prefabs/Character; QueenFrogSoundController also uses it as
        /// the sound lookup key.
        /// </summary>
        public string queenFrogName = "QueenFrogCharacter"; 

        public QueenSnakePlayerController() : base()
        {}

        public GameObject RuntimeQueenFrog {
            set {
                runtimeQueenFrog = value;
            }
            get {
                return runtimeQueenFrog;
            }
        }

        public override void SetupPlayerPropAndAttr()
        {
            base.SetupPlayerPropAndAttr();

            ValueMap propValueMap = DataManager.getInstance().getPlayerProp(gameObject.name);           
            if (propValueMap == null) {
                Debug.LogError("Player conf not found ! " + gameObject.name);
            }
            
            // Both bounds are read from PlayerAttr and used by AddSkillGold.
            _playerAttr["SkillGoldMin"] = propValueMap["PlayerAttr"].AsValueMap()["SkillGoldMin"];
            _playerAttr["SkillGoldMax"] = propValueMap["PlayerAttr"].AsValueMap()["SkillGoldMax"];
        }

        public override void InitPlayerController()
        {
            runtimeQueenFrog = Instantiate(Resources.Load("Prefabs/Character/" + queenFrogName)) as GameObject;
            runtimeQueenFrog.transform.position = gameObject.transform.position;
            runtimeQueenFrog.transform.parent = gameObject.transform;
            // Stays inactive until ChangeQueenFrog switches to it.
            runtimeQueenFrog.SetActive(false);
            (runtimeQueenFrog.GetComponent<BaseCharacter>()).PlayerCtl = this;
            (runtimeQueenFrog.GetComponent<CharacterEffect>()).SetupEffect();
            _characterList.Add(runtimeQueenFrog.GetComponent<BaseCharacter>());
            base.InitPlayerController();
        }

        public virtual void ChangeQueenFrog ()
        {
            if (currentObject.GetComponent<BaseCharacter>().SoundController != null) {
                (currentObject.GetComponent<BaseCharacter>().SoundController).PlayChangeCharacterSoundEffect(ChangeType.CHANGE_TYPE_QUEENFORG);
            }
            
            // ChangeOut runs while the old character is still active; the state it returns is the
            // one the frog enters with.
            CharacterState state = currentObject.GetComponent<BaseCharacter>().ChangeOut();
            currentObject.SetActive(false);
            ContinueBuff(currentObject.GetComponent<BaseCharacter>(), runtimeQueenFrog.GetComponent<BaseCharacter>());
            currentObject = runtimeQueenFrog;
            currentObject.SetActive(true);
            currentObject.GetComponent<BaseCharacter>().ChangeIn(state, 0, -15);
        }

        public override void AddSkillGold()
        {
            // The integer Random.Range excludes the maximum: SkillGoldMin 10 and SkillGoldMax 20
            // give 10 to 19, and equal bounds give that value.
            int gold = UnityEngine.Random.Range(_playerAttr["SkillGoldMin"].AsInt(),
                                                _playerAttr["SkillGoldMax"].AsInt());
            
            GoldGather += gold;
            
            if(LocalPlayer) {
                AddChallengeNumber(ChallengeNumber.GATHER_GOLD, gold);
            }
            
            // A roll of 0 shows no gold prompt.
            if (gold != 0) {
                ShowPrompt(PromptType.PROMPTGOLDPLUS, gold.ToString());
            }
        }
    }
}
