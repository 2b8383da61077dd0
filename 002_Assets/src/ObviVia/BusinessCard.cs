/*
 * Shows a card with a countdown label for a set time, then hides it again. ShowBusinessCard resets
 * the timer, plays the in animation and sets _showCard. Update then advances the timer each frame
 * and calls HideBusinessCard once the time runs past the duration. The Image and Animator are
 * taken from this object in Awake, so both must be present before either show or hide is called.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    public class BusinessCard : MonoBehaviour {
        public tk2dTextMesh _num;
        protected Image _cardImage;
        protected float _cardDuration;
        protected float _currentCardDuraion;
        protected Animator _cardAnimator;
        protected bool _showCard;

        public float CardDuration
        {
            get { return _cardDuration; }
            set { _cardDuration = value; }
        }

        private void Awake()
        {
            _cardImage = transform.GetComponent<Image>();
            _cardAnimator = transform.GetComponent<Animator>();
        }

        public void ShowBusinessCard(float time)
        {
            _cardDuration = time;
            _currentCardDuraion = 0;
            // Hiding only plays the out animation and never disables the Image, so this only
            // matters when the Image was turned off elsewhere.
            if (!_cardImage.isActiveAndEnabled)
            {
                _cardImage.enabled = true;
            }
            _cardAnimator.Play("BusinessCard_in", 0, 0);
            _showCard = true;
            _num.gameObject.SetActive(true);
        }

        public void HideBusinessCard()
        {
            _cardAnimator.Play("BusinessCard_out", 0, 0);
            _showCard = false;
            _num.gameObject.SetActive(false);
        }

        private void Update() 
        {
            if (_showCard)
            {
                _currentCardDuraion += Time.deltaTime;
                if (_currentCardDuraion > _cardDuration)
                {
                    _currentCardDuraion = 0;
                    HideBusinessCard();
                }

                // The label shows whole seconds and tenths left. For a 3 s card at 1.25 s elapsed,
                // 3000 - 1250 = 1750, so second is 1, milsecond is (1750 - 1000) / 100 = 7, and
                // the text is "1.7".
                int totalMilSecond = (int)(_cardDuration * 1000 - _currentCardDuraion * 1000);
                int second = totalMilSecond / 1000;
                int milsecond = (totalMilSecond - second * 1000) / 100;
                _num.text = second.ToString() + "." + milsecond.ToString();
            }
        }

    }
}
