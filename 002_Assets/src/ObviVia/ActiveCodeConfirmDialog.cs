/*
 * Prompts for an activation code. ShowActiveCodeConfirmDialog creates the confirm layer with a
 * message chosen by whether an input layer instance already exists. OK opens the code input layer
 * and destroys this layer, and Cancel resets the prepare node to its start state.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 激活码未输入时提示用户输入
/// </summary>
namespace ObviVia {
	public class ActiveCodeConfirmDialog : BaseAlertDialog {
		public GameObject Label;

		protected string m_TextStr;

		public string TextStr {
			get { return m_TextStr; }
			set	{ m_TextStr = value; }
		}
		
		// Use this for initialization
		void Start () {
			// TextStr must be set before Start runs. A null or empty value keeps the label text
			// from the prefab.
			if(m_TextStr != null && m_TextStr != string.Empty){
				Label.GetComponent<Text> ().text = m_TextStr;
			}
		}

		/// <summary>
		/// 弹出激活码输入框
		/// </summary>
		public override void okButtonPressed () {
			base.okButtonPressed ();
			ActiveCodeInputLayer.ShowActiveCodeInputLayer();
			Destroy (this.transform.parent.gameObject);
		}

		/// <summary>
		/// 激活码未输入时返回准备界面
		/// </summary>
		public override void cancelButtonPressed () {
			MonoSingleton<PrepareNode>.Instance.ResetToStartState ();
			base.cancelButtonPressed ();
		}

		/// <summary>
		/// 显示激活码确认对话框，确认后显示激活码输入框
		/// </summary>
		public static void ShowActiveCodeConfirmDialog() {
			string message;
			// An existing input layer instance selects the re-entry message instead of the
			// not-activated message.
			if  (ActiveCodeInputLayer.mInstance == null) {
				message = "账号未激活，请输入激活码";
			} else {
				message = "激活码错误，请重新输入";
			}

			GameObject layer = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/ActiveCodeConfirmLayer")) as GameObject;
			if (message != null && message != string.Empty) {
				layer.transform.FindChild("Canvas").GetComponent<ActiveCodeConfirmDialog>().TextStr = message;
			}
		}
	}
}
