/*
 * Drives the screen for composing a barrage. At Start it loads the price tables and the length
 * limit. It then restores the saved color, font size and effect choices. It keeps the preview, the
 * length counter and the send cost in step with the text and the chosen options.
 * ResetColdJokeCostNum is the central refresh, and every call to it also saves the selection
 * locally. The option buttons write the shared selection fields and then call it.
 * SendButtonPressed marks the network busy and sends. Update polls for the server reply, updates
 * the player's values, logs a record and clears the input.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
	public class BulletScreenLayer : MonoSingleton<BulletScreenLayer>
	{
        public GameObject _objButtonRecord;
        public GameObject _objButtonColor;
        public GameObject _objButtonFontSize;
        public GameObject _objButtonEffect;

        public GameObject _flyingBarrageTextPrefab;
        GameObject m_barragePreview;
        public GameObject m_posBarragePreview;
        public GameObject _objItemColor;
        public GameObject _objItemFontSize;
        public GameObject _objItemEffect;
        public GameObject _objItemRecord;
        /// <summary>
        /// Ids of the three option panels. m_selectedItemIndex holds the id of the open panel, or 0
        /// when no panel is open.
        /// </summary>
        int m_itemColorIndex = 1;
        int m_itemFontSizeIndex = 2;
        int m_itemEffectIndex = 3;
        string m_barrageContent = string.Empty;
        GameObject m_objItem;
        int m_selectedItemIndex;
        /// <summary>
        /// Maximum number of characters, read at Start. It is shown as the limit while free
        /// barrages are used, and also when the text runs past the free length.
        /// </summary>
        int m_maxBarrageContentLenght;
        /// <summary>
        /// Token price charged for each character beyond the free length of the player's tier.
        /// </summary>
        int m_barrageWordPrice;
        public GameObject _inputField;
        public GameObject _objTextCurrentToken;
        public GameObject _objButtonSendCost;
        public GameObject _objTextCurrentFreeBarrage;
        public GameObject _objButtonSendFree;
        public GameObject _objTokenInfo;
        public GameObject _objBarrageInfo;
        int m_freeBarrageNumber;
        /// <summary>
        /// Set by ResetColdJokeCostNum. SendButtonPressed does nothing while it is false, which
        /// happens when the paid cost exceeds the player's tokens.
        /// </summary>
        bool m_bIsColdJokeEnough;
        public GameObject _objTextLengthCurrent;
        public GameObject _objTextLengthLimit;

        /// <summary>
        /// Price tables read by option position. The color, font size and effect entries carry
        /// AccountLevel and Price. The length entries carry AccountLevel and LengthLimit and are
        /// read as tiers of rising AccountLevel.
        /// </summary>
        private ValueVector m_BSColorList;
        private ValueVector m_BSFontSizeList;
        private ValueVector m_BSEffectList;
        private ValueVector m_BSTextLengthList;

        private int _selectedColorIndex;
        private int _selectedFontSizeIndex;
        /// <summary>
        /// Holds BarrageEffectEnum values. Each value is used as an index into m_BSEffectList for
        /// pricing, and is compared with the Index of an ItemEffectButton, so the enum values must
        /// match the positions in the effect table.
        /// </summary>
        private List<int> _selectedEffectIndexList = new List<int>();

        /// <summary>
        /// When true, the paid path is taken even if free barrages remain. ItemEffectButton sets it
        /// when the bonus effect is chosen and clears it when that effect is deselected.
        /// </summary>
        private bool _useRedBonusBarrage;

        /// <summary>
        /// The payload that was actually sent. Update inserts it at the front of BarrageManager's
        /// list once the server replies, so preview builds leave it alone.
        /// </summary>
        private ValueMap sendMsgTemp = new ValueMap();

        public ValueVector BSColorList
        {
            get { return m_BSColorList; }
            set { m_BSColorList = value; }
        }

        public ValueVector BSFontSizeList
        {
            get { return m_BSFontSizeList; }
            set { m_BSFontSizeList = value; }
        }

        public ValueVector BSEffectList
        {
            get { return m_BSEffectList; }
            set { m_BSEffectList = value; }
        }

        public ValueVector BSTextLengthList
        {
            get { return m_BSTextLengthList; }
            set { m_BSTextLengthList = value; }
        }

        public int selectedColorIndex
        {
            set { _selectedColorIndex = value; }
            get { return _selectedColorIndex; }
        }

        public int SelectedFontSizeIndex
        {
            set { _selectedFontSizeIndex = value; }
            get { return _selectedFontSizeIndex; }
        }

        public List<int> SelectedEffectIndexList
        {
            set { _selectedEffectIndexList = value; }
            get { return _selectedEffectIndexList; }
        }

        public bool UseRedBonusBarrage
        {
            set { _useRedBonusBarrage = value; }
            get { return _useRedBonusBarrage; }
        }

        public override void Awake()
        {
            base.Awake();
            // Hides the option panels and the length counter before any Start runs. Button presses
            // and ResetColdJokeCostNum show them again later.
            InitState();
        }

        void Start()
        {
            m_maxBarrageContentLenght = Global.g_DataManager().GetParameterLimit()["BarrageLength"].AsInt();
            // The field uses the same limit, so typed text can never exceed
            // m_maxBarrageContentLenght.
            _inputField.GetComponent<InputField>().characterLimit = m_maxBarrageContentLenght;

            m_BSColorList = Global.g_DataManager().GetBarragePriceInfoByType("FontColor");
            m_BSFontSizeList = Global.g_DataManager().GetBarragePriceInfoByType("FontSize");
            m_BSEffectList = Global.g_DataManager().GetBarragePriceInfoByType("FontEffect");
            m_BSTextLengthList = Global.g_DataManager().GetBarragePriceInfoByType("FontLength");
            m_barrageWordPrice = Global.g_DataManager().GetBarragePriceOfOneWord("WordPrice");

            // The tables must already be loaded here, because the cost refresh indexes them with
            // the restored selection.
            GetBarrageSaveConfig();
            ResetColdJokeCostNum();

            _inputField.GetComponent<InputField>().ActivateInputField();
            _inputField.GetComponent<InputField>().keyboardType = TouchScreenKeyboardType.Default;
        }

        protected void InitState()
        {
            _objItemColor.SetActive(false);
            _objItemFontSize.SetActive(false);
            _objItemEffect.SetActive(false);
            _objItemRecord.SetActive(false);
            _objTextLengthCurrent.SetActive(false);
            _objTextLengthLimit.SetActive(false);
        }

        /// <summary>
        /// Copies the saved selection into the shared fields. Effects are appended in enum order
        /// without clearing the list first, and Start is the only caller here.
        /// </summary>
        protected void GetBarrageSaveConfig()
        {
            m_freeBarrageNumber = Global.g_PlayerManager().PlayerInfoList["barrage"].AsInt();

            selectedColorIndex = Global.g_LocalDataManager().gameData.barragecolor;

            SelectedFontSizeIndex = Global.g_LocalDataManager().gameData.barrgaefontSize;

            if (Global.g_LocalDataManager().gameData.effectBold)
            {
                SelectedEffectIndexList.Add((int)BarrageEffectEnum.EFFECT_BOLD);
            }
            if (Global.g_LocalDataManager().gameData.effectStroke)
            {
                SelectedEffectIndexList.Add((int)BarrageEffectEnum.EFFECT_STROKE);
            }
            if (Global.g_LocalDataManager().gameData.effectItalic)
            {
                SelectedEffectIndexList.Add((int)BarrageEffectEnum.EFFECT_ITALIC);
            }
            if (Global.g_LocalDataManager().gameData.effectBlind)
            {
                SelectedEffectIndexList.Add((int)BarrageEffectEnum.EFFECT_BLIND);
            }
            if (Global.g_LocalDataManager().gameData.effectBonus)
            {
                // The bonus effect is restored only when the player has no free barrages left.
                if (m_freeBarrageNumber <= 0)
                {
                    SelectedEffectIndexList.Add((int)BarrageEffectEnum.EFFECT_BONUS);
                }
            }
            if (Global.g_LocalDataManager().gameData.effectRapid)
            {
                SelectedEffectIndexList.Add((int)BarrageEffectEnum.EFFECT_RAPID);
            }
            if (Global.g_LocalDataManager().gameData.effectSwing)
            {
                SelectedEffectIndexList.Add((int)BarrageEffectEnum.EFFECT_SWING);
            }
            if (Global.g_LocalDataManager().gameData.effectMultiple)
            {
                SelectedEffectIndexList.Add((int)BarrageEffectEnum.EFFECT_MULTI);
            }
        }

        /// <summary>
        /// Writes the current selection to local data and saves it. Every stored flag is cleared
        /// first, so an effect no longer in the list is stored as off.
        /// </summary>
        protected void SaveBarrageConfig()
        {
            ResetBarrageSaveConfig();

            Global.g_LocalDataManager().gameData.barragecolor = selectedColorIndex;

            Global.g_LocalDataManager().gameData.barrgaefontSize = SelectedFontSizeIndex;

            foreach (var value in SelectedEffectIndexList)
            {
                switch ((BarrageEffectEnum)value)
                {
                    case BarrageEffectEnum.EFFECT_BOLD:
                        Global.g_LocalDataManager().gameData.effectBold = true;
                        break;
                    case BarrageEffectEnum.EFFECT_STROKE:
                        Global.g_LocalDataManager().gameData.effectStroke = true;
                        break;
                    case BarrageEffectEnum.EFFECT_ITALIC:
                        Global.g_LocalDataManager().gameData.effectItalic = true;
                        break;
                    case BarrageEffectEnum.EFFECT_BLIND:
                        Global.g_LocalDataManager().gameData.effectBlind = true;
                        break;
                    case BarrageEffectEnum.EFFECT_BONUS:
                        Global.g_LocalDataManager().gameData.effectBonus = true;
                        break;
                    case BarrageEffectEnum.EFFECT_RAPID:
                        Global.g_LocalDataManager().gameData.effectRapid = true;
                        break;
                    case BarrageEffectEnum.EFFECT_SWING:
                        Global.g_LocalDataManager().gameData.effectSwing = true;
                        break;
                    case BarrageEffectEnum.EFFECT_MULTI:
                        Global.g_LocalDataManager().gameData.effectMultiple = true;
                        break;
                }
            }

            Global.g_LocalDataManager().Save();
        }

        protected void ResetBarrageSaveConfig()
        {
            Global.g_LocalDataManager().gameData.barragecolor = 0;
            Global.g_LocalDataManager().gameData.barrgaefontSize = 0;
            Global.g_LocalDataManager().gameData.effectBold = false;
            Global.g_LocalDataManager().gameData.effectStroke = false;
            Global.g_LocalDataManager().gameData.effectItalic = false;
            Global.g_LocalDataManager().gameData.effectBlind = false;
            Global.g_LocalDataManager().gameData.effectBonus = false;
            Global.g_LocalDataManager().gameData.effectRapid = false;
            Global.g_LocalDataManager().gameData.effectSwing = false;
            Global.g_LocalDataManager().gameData.effectMultiple = false;
        }

        public void ResetColdJokeCostNum()
        {
            // Saving first means that every change which triggers a refresh is persisted at once.
            SaveBarrageConfig();

            ShowPreviewBarrage();

            if (!_objTextLengthCurrent.activeSelf)
            {
                _objTextLengthCurrent.SetActive(true);
                _objTextLengthLimit.SetActive(true);
            }

            // Counts how many length tiers the player's level reaches, stopping at the first tier
            // whose AccountLevel is higher. Example: with tiers at levels 1, 5 and 10, a level 7
            // player gives index 2, so the tier at position 1 supplies the free length.
            int currentLevel = Global.g_PlayerManager().GetAccountLevelByExp();
            int index = 0;
            foreach (var value in m_BSTextLengthList)
            {
                int accountLevelLimit = value.AsValueMap()["AccountLevel"].AsInt();
                if (currentLevel < accountLevelLimit)
                {
                    break;
                }
                index++;
                if (index == m_BSTextLengthList.Count)
                {
                    break;
                }
            }
            int freeTextLength = m_BSTextLengthList[index - 1].AsValueMap()["LengthLimit"].AsInt();
            // Characters beyond the free length cost m_barrageWordPrice each. A count of zero or
            // less costs nothing.
            int overWordNum = m_barrageContent.Length - freeTextLength;

            int overWordCost = 0;
            if (overWordNum > 0)
            {
                overWordCost = m_barrageWordPrice * overWordNum;
            }           

            //检测是否有免费的弹幕
            m_freeBarrageNumber = Global.g_PlayerManager().PlayerInfoList["barrage"].AsInt();
            // Free path: the free button and the remaining free count are shown, and sending is
            // allowed. Choosing the bonus effect sets _useRedBonusBarrage and forces the paid path
            // instead.
            if (m_freeBarrageNumber > 0 && !_useRedBonusBarrage)
            {
                _objButtonSendCost.SetActive(false);
                _objButtonSendFree.SetActive(true);
                _objTokenInfo.SetActive(false);
                _objBarrageInfo.SetActive(true);
                _objTextCurrentFreeBarrage.GetComponent<Text>().text = m_freeBarrageNumber.ToString();

                m_bIsColdJokeEnough = true;

                // On the free path the limit shown is the overall maximum, and the counter keeps
                // whatever color it already had.
                _objTextLengthCurrent.GetComponent<Text>().text = m_barrageContent.Length.ToString();
                _objTextLengthLimit.GetComponent<Text>().text = "/" + m_maxBarrageContentLenght.ToString();
            }
            else
            {
                // On the paid path, text over the free length turns the counter red and shows the
                // overall maximum as its limit. Text within the free length shows in white, with
                // the free length as its limit.
                if (overWordNum > 0)
                {
                    _objTextLengthCurrent.GetComponent<Text>().color = Color.red;
                    _objTextLengthLimit.GetComponent<Text>().color = Color.red;
                    _objTextLengthCurrent.GetComponent<Text>().text = m_barrageContent.Length.ToString();
                    _objTextLengthLimit.GetComponent<Text>().text = "/" + m_maxBarrageContentLenght.ToString();
                }
                else
                {
                    _objTextLengthCurrent.GetComponent<Text>().color = Color.white;
                    _objTextLengthLimit.GetComponent<Text>().color = Color.white;
                    _objTextLengthCurrent.GetComponent<Text>().text = m_barrageContent.Length.ToString();
                    _objTextLengthLimit.GetComponent<Text>().text = "/" + freeTextLength.ToString();
                }

                _objButtonSendCost.SetActive(true);
                _objButtonSendFree.SetActive(false);
                _objTokenInfo.SetActive(true);
                _objBarrageInfo.SetActive(false);
                
                // The cost is the price at the selected color position, plus the price at the
                // selected font size position, plus every selected effect, plus the extra
                // characters. Example: color 10, size 5, effects 3 and 7, and 2 extra characters
                // at 4 each give 33.
                int colorCost = m_BSColorList[selectedColorIndex].AsValueMap()["Price"].AsInt();
                int fontSizeCost = m_BSFontSizeList[SelectedFontSizeIndex].AsValueMap()["Price"].AsInt();
                int effectCost = 0;

                foreach (int key in SelectedEffectIndexList)
                {
                    effectCost += m_BSEffectList[key].AsValueMap()["Price"].AsInt();
                }

                int totalCost = colorCost + fontSizeCost + effectCost + overWordCost;
                _objButtonSendCost.transform.FindChild("cost_text").gameObject.GetComponent<Text>().text = "x" + totalCost.ToString();

                _objTextCurrentToken.GetComponent<Text>().text = Global.g_PlayerManager().PlayerInfoList["token"].AsInt().ToString();

                int currentToken = Global.g_PlayerManager().PlayerInfoList["token"].AsInt();
                // When the player has fewer tokens than the cost, the cost turns red and sending
                // is blocked. Having exactly the cost is enough.
                if (currentToken < totalCost)
                {
                    _objButtonSendCost.transform.FindChild("cost_text").gameObject.GetComponent<Text>().color = Color.red;
                    m_bIsColdJokeEnough = false;
                }
                else
                {
                    _objButtonSendCost.transform.FindChild("cost_text").gameObject.GetComponent<Text>().color = Color.white;
                    m_bIsColdJokeEnough = true;
                }
            }
        }

        void Update()
        {
            // Polls each frame for the send reply. The server's values replace the player's local
            // gold, token, experience and free barrage count.
            if (Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_SEND_BARRAGE))
            {
                ValueMap receiveMsg = new ValueMap();
                receiveMsg = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_SEND_BARRAGE);

                int hitCount = receiveMsg["hit_count"].AsInt();
                int newExp = receiveMsg["exp"].AsInt();
                int newGold = receiveMsg["gold"].AsInt();
                int newToken = receiveMsg["token"].AsInt();
                m_freeBarrageNumber = receiveMsg["barrage"].AsInt();
                Global.g_PlayerManager().PlayerInfoList["barrage"] = new Value(m_freeBarrageNumber);
                // update local info
                int goldPrevious = Global.g_PlayerManager().PlayerInfoList["gold"].AsInt();
                int expPrevious = Global.g_PlayerManager().PlayerInfoList["exp"].AsInt();
                // The gains are computed from the values held before they are overwritten below,
                // so these lines must stay ahead of those assignments.
                int gainExp = newExp - expPrevious;
                int gainGold = newGold - goldPrevious;
                // The record reads m_barrageContent, so it must be written before ResetBarrageText
                // clears the text.
                AddBarrageRecordInfo(hitCount, gainExp, gainGold);

                Global.g_PlayerManager().PlayerInfoList["gold"] = new Value(newGold);
                Global.g_PlayerManager().PlayerInfoList["token"] = new Value(newToken);
                Global.g_PlayerManager().PlayerInfoList["exp"] = new Value(newExp);

                ResetBarrageText();
                ResetColdJokeCostNum();

                // Re-enables sending, which SendButtonPressed blocked while it waited for this
                // reply.
                Global.g_NetManager().NetStateNormal = true;
                MonoSingleton<BarrageManager>.Instance.BarrageListRequestFromServer.Insert(0, sendMsgTemp);
            }
        }

        protected void ResetBarrageText()
        {
            m_barrageContent = string.Empty;
            _inputField.GetComponent<InputField>().text = string.Empty;
        }

        /// <summary>
        /// Takes the final text from the input field and sends it at once.
        /// </summary>
        public void EndInput(string text)
        {
            Debug.Log("EndInput text is: " + text);
            m_barrageContent = text;
            SendButtonPressed();
        }

        /// <summary>
        /// Replaces every occurrence of each listed sensitive word with a single asterisk and
        /// writes the masked text back to the field. It then refreshes the preview and the cost.
        /// Example: a four letter word shrinks to one character, so the length count drops by
        /// three.
        /// </summary>
        public void ContentChanged(string text)
        {
            ValueVector _senstiveWordList = Global.g_DataManager().GetSensitiveWordList();
            int textLength = text.Length;
            for (int i = 0; i < _senstiveWordList.Count; i++)
            {
                string word = _senstiveWordList[i].AsString();
                int wordLength = word.Length;
                // A word longer than the whole text cannot occur in it, so the Contains check is
                // skipped for that word.
                if (textLength >= wordLength)
                {
                    if (text.Contains(word))
                    {
                        text = text.Replace(word, "*");
                        _inputField.GetComponent<InputField>().text = text;
                    }
                }
            }

            m_barrageContent = text;
            ShowPreviewBarrage();
            ResetColdJokeCostNum();
        }

        /// <summary>
        /// Sends only when no earlier send is still waiting for its reply and the cost check
        /// passed. Text that contains a space is discarded and a localized hint is shown. Empty
        /// text is only cleared. Any other text is sent, and sending stays blocked until Update
        /// sees the reply.
        /// </summary>
        public void SendButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);

            if (!Global.g_NetManager().NetStateNormal)
            {
                return;
            }

            if (!m_bIsColdJokeEnough)
            {
                return;
            }

            if (m_barrageContent.Contains(" "))
            {
                ResetBarrageText();
                ResetColdJokeCostNum();

                GameObject newDialog = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
                newDialog.GetComponentInChildren<SingleLineTipsDialog>().TextTips = Global.g_LocalizationManager().GetValueByKey("Hint_Error_BarrageIncludingSpace");
            }
            else
            {
                if (m_barrageContent.Length <= 0)
                {
                    ResetBarrageText();
                    ResetColdJokeCostNum();
                    return;
                }

                Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_SEND_BARRAGE, GetCurrentBarrageInfo());
                Global.g_NetManager().NetStateNormal = false;
            }
        }

        /// <summary>
        /// Builds the request from the current selection. barrage_type is 0 while the free button
        /// shows and 1 otherwise. is_red_bonus follows the bonus effect, and each effect is wrapped
        /// in its own map under font_effect. Previews pass true so that sendMsgTemp keeps the
        /// payload that was actually sent.
        /// </summary>
        protected ValueMap GetCurrentBarrageInfo(bool fromPreview = false)
        {
            ValueMap barrageInfo = new ValueMap();
            ValueVector tempVector = new ValueVector();
            foreach (var value in SelectedEffectIndexList)
            {
                ValueMap effectInfo = new ValueMap();
                effectInfo["font_effect"] = new Value(value);
                tempVector.Add(new Value(effectInfo));
            }
            if (_objButtonSendFree.activeSelf)
            {
                barrageInfo["barrage_type"] = new Value(0);
            }
            else
            {
                barrageInfo["barrage_type"] = new Value(1);
            }

            if (SelectedEffectIndexList.Contains((int)BarrageEffectEnum.EFFECT_BONUS))
            {
                barrageInfo["is_red_bonus"] = new Value(true);
            }
            else
            {
                barrageInfo["is_red_bonus"] = new Value(false);
            }

            barrageInfo["barrage_content"] = new Value(m_barrageContent);
            barrageInfo["font_color"] = new Value(selectedColorIndex);
            barrageInfo["font_size"] = new Value(SelectedFontSizeIndex);
            barrageInfo["font_effect_list"] = new Value(tempVector);

            if (!fromPreview)
            {
                sendMsgTemp = barrageInfo;
            }

            return barrageInfo;
        }

        protected void ShowPreviewBarrage()
        {
            // The old preview is destroyed before each rebuild, so at most one preview exists.
            // Empty text leaves no preview at all.
            DestroyImmediate(m_barragePreview);

            if (string.IsNullOrEmpty(m_barrageContent))
            {
                return;
            }

            m_barragePreview = Instantiate(_flyingBarrageTextPrefab) as GameObject;
            // The preview takes the marker's sibling index, so it draws at the same depth among
            // the layer's children. It starts from the marker's local position.
            var siblingIndex = m_posBarragePreview.transform.GetSiblingIndex();
            m_barragePreview.transform.SetParent(gameObject.transform, false);
            m_barragePreview.transform.SetSiblingIndex(siblingIndex);
            m_barragePreview.GetComponent<ItemFiringText>().BarrageInfo = GetCurrentBarrageInfo(true);
            m_barragePreview.GetComponent<ItemFiringText>().IsPreviewBarrage = true;
            m_barragePreview.GetComponent<ItemFiringText>().LocalPosOriginal = m_posBarragePreview.transform.localPosition;
        }

        /// <summary>
        /// Adds a record of the hit count for the sent text to BarrageManager. The record panel is
        /// refreshed only while it is open.
        /// </summary>
        protected void AddBarrageRecordInfo(int hitCount, int gainExp, int gainGold)
        {
            string record = "击中 " + hitCount.ToString() + " 个玩家(" + m_barrageContent + ")";
            MonoSingleton<BarrageManager>.Instance.AddRecord(record);

            if (_objItemRecord.activeSelf)
            {
               _objItemRecord.GetComponent<ItemRecord>().InitItem();
            }
        }

        public void ClickInputField()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
        }

        /// <summary>
        /// Turns off every tab toggle, including the record tab, and sets isHide to false on the
        /// panel that was open. m_selectedItemIndex goes back to 0.
        /// </summary>
        protected void ResetPreviousSelected()
        {
            _objButtonColor.GetComponent<Toggle>().isOn = false;
            _objButtonFontSize.GetComponent<Toggle>().isOn = false;
            _objButtonEffect.GetComponent<Toggle>().isOn = false;
            _objButtonRecord.GetComponent<Toggle>().isOn = false;

            if (null != m_objItem)
            {
                m_objItem.GetComponent<Animator>().SetBool("isHide", false);
            }
            m_selectedItemIndex = 0;
        }

        /// <summary>
        /// Opens the color panel and closes whichever panel was open. If the color panel is already
        /// open, it turns its toggle off and marks no panel open instead. The font size and effect
        /// buttons follow the same pattern.
        /// </summary>
        public void ColorButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            if (m_itemColorIndex != m_selectedItemIndex)
            {
                ResetPreviousSelected();

                _objButtonColor.GetComponent<Toggle>().isOn = true;
                // Deactivating first makes the panel pass through disable and enable even when it
                // is already active.
                _objItemColor.SetActive(false);
                _objItemColor.SetActive(true);
                m_objItem = _objItemColor;
                m_selectedItemIndex = m_itemColorIndex;
            }
            else
            {
                _objButtonColor.GetComponent<Toggle>().isOn = false;

                _objItemColor.GetComponent<Animator>().SetBool("isHide", false);
                m_selectedItemIndex = 0;
            }
        }

        public void FontSizeButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            if (m_itemFontSizeIndex != m_selectedItemIndex)
            {
                ResetPreviousSelected();

                _objButtonFontSize.GetComponent<Toggle>().isOn = true;
                _objItemFontSize.SetActive(false);
                _objItemFontSize.SetActive(true);
                m_objItem = _objItemFontSize;
                m_selectedItemIndex = m_itemFontSizeIndex;
            }
            else
            {
                _objButtonFontSize.GetComponent<Toggle>().isOn = false;

                _objItemFontSize.GetComponent<Animator>().SetBool("isHide", false);
                m_selectedItemIndex = 0;
            }
        }

        public void EffectButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            if (m_itemEffectIndex != m_selectedItemIndex)
            {
                ResetPreviousSelected();

                _objButtonEffect.GetComponent<Toggle>().isOn = true;
                _objItemEffect.SetActive(false);
                _objItemEffect.SetActive(true);
                m_objItem = _objItemEffect;
                m_selectedItemIndex = m_itemEffectIndex;
            }
            else
            {
                _objButtonEffect.GetComponent<Toggle>().isOn = false;

                _objItemEffect.GetComponent<Animator>().SetBool("isHide", false);
                m_selectedItemIndex = 0;
            }
        }

        /// <summary>
        /// The record panel toggles on its own and does not change m_selectedItemIndex.
        /// </summary>
        public void RecordButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            if (_objItemRecord.activeSelf)
            {
                _objButtonRecord.GetComponent<Toggle>().isOn = false;
                _objItemRecord.SetActive(false);
            }
            else
            {
                _objButtonRecord.GetComponent<Toggle>().isOn = true;
                _objItemRecord.SetActive(true);
            }
        }

        public void BackButtonPressed()
        {
            Global.g_UIScene().BackFromCurrentLayer();
        }
	}
}
