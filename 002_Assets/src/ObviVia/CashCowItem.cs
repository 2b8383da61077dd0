/*
 * Animates one shaking item under a CashCowLayer. Normally it replays a shake animation after a
 * random pause, and while the parent shakes heavily it plays one earthquake pass. SetDownInfo
 * makes it fall, stepping it down and sideways on a 0.02 second timer while Update turns it
 * upright; once below -400 it destroys itself, clears the parent's heavy-shake flag and asks the
 * parent to show the reward.
 */
using UnityEngine;

namespace ObviVia{
	public class CashCowItem : MonoBehaviour {

		protected GameObject _objParent;
        public GameObject ObjParent
        {
            get { return _objParent; }
            set { _objParent = value; }
        }
		protected float currentStayTime = 0.0f;
		/// <summary>
		/// Picks the sideways fall direction: true drifts right by 2 per step, false drifts left.
		/// </summary>
		bool m_downRight = false;
		float m_fCurrentZ;
		Quaternion m_targetRotation;
		bool m_showRotate;
		
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
			if (null != ObjParent && ObjParent.GetComponent<CashCowLayer>().IsShakeHeavily) {
				// A set isShake means a shake is pending; playEarthquake clears it, so the heavy
				// shake runs once per pending flag.
				if(gameObject.GetComponent<Animator>().GetBool("isShake"))
				{
					playEarthquake();
				}
			} else {
				currentStayTime -= Time.deltaTime;
				if (currentStayTime <= 0) {
					computeShakeTime ();
					playShake ();
				}
			}
			if(m_showRotate){
				transform.rotation = Quaternion.Slerp(transform.rotation, m_targetRotation, Time.deltaTime * 6.0f);  
			}
		}

		protected void playEarthquake()
		{
			Debug.Log ("show shake heavily!!");
			if (!gameObject.GetComponent<Animator> ().enabled) {
				gameObject.GetComponent<Animator> ().enabled = true;
			}
			
			gameObject.GetComponent<Animator> ().SetBool ("isShake", false);
		}

		public void stopShake(){
			gameObject.GetComponent<Animator> ().enabled = false;
		}
		
		public void setShakeHeavilyToRight(){
			m_downRight = true;
		}
		
		public void setShakeHeavilyToLeft(){
			m_downRight = false;
		}
		
		public void playShake()
		{
			if(!gameObject.GetComponent<Animator>().GetBool("isShake")){
				gameObject.GetComponent<Animator>().SetBool("isShake", true);
			}
			gameObject.GetComponent<Animator> ().enabled = true;
		}

		public void SetDownInfo(){
			gameObject.GetComponent<Animator> ().enabled = false;
			Quaternion targetRotation =
                transform.GetChild(0).gameObject.GetComponent<RectTransform>().localRotation;
			//取绕Z轴旋转
			m_fCurrentZ = targetRotation.eulerAngles.z;
			Debug.Log("current rotate z is: "+m_fCurrentZ);
			InvokeRepeating ("playeDown", 0f, 0.02f);
		}

		protected void playeDown(){
		
			Vector3 currentPos = transform.localPosition;
			currentPos.y -= 10;
			currentPos.x -= m_downRight?-2:2;
			if(m_downRight){
				Debug.Log("now is down right!");
			}else{
				Debug.Log("now is down left!");
			}
			transform.localPosition = currentPos;
			if(!m_showRotate){
				// Set once per fall: the target rotation is 360 minus the child's Z, so 30 degrees
				// gives 330, which Update eases toward.
				m_targetRotation = Quaternion.Euler (0, 0, 360.0f - m_fCurrentZ);
				m_showRotate = true;
			}

			if (currentPos.y < -400) {
				CancelInvoke ("playeDown");
				
				Debug.Log("destroy self , reset to shake next!");
				DestroyImmediate (gameObject);

				ObjParent.GetComponent<CashCowLayer>().IsShakeHeavily=false;
				ObjParent.GetComponent<CashCowLayer>().ShowReward();
			}
		}


		public void computeShakeTime()
		{
			
			// The integer Range excludes its upper bound, so the wait is 3 to 9 seconds.
			currentStayTime = Random.Range (3,10);
		}
	}
}
