/*
 * On Start, writes the nickname from PlayerManager's PlayerInfoList into the Text of the first
 * slot under Canvas/1st.
 */
using UnityEngine;
using UnityEngine.UI;

namespace  ObviVia
{
	public class LoadingTutorialLayer : MonoBehaviour
	{
		protected string m_1stPath = "Canvas/1st/";

		public void Start()
		{
			GameObject.Find(m_1stPath+"Text").GetComponent<Text>().text =  Singleton<PlayerManager>.getInstance().PlayerInfoList["nickname"].AsString();
		}
	}
}
