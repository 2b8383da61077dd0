/*
 * A dialog for entering an activation code. OK stores the text and a flag on PrepareNode and hides
 * the dialog's root object; cancel resets PrepareNode and then runs the base handling.
 * ShowActiveCodeInputLayer instantiates the prefab the first time and later reactivates the same
 * root, which relies on Awake having recorded the instance.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia {
	/// <summary>
	/// 激活码输入框: 确定后交给PrepareNode重新检查账号; 激活码错误时再次显示同一个输入框
	/// </summary>
	public class ActiveCodeInputLayer : BaseAlertDialog {
		public GameObject _inputField;

		/// <summary>
		/// 已经显示过的输入框, 为空表示还没有输入过激活码
		/// </summary>
		public static ActiveCodeInputLayer mInstance = null;

		void Awake () {
			mInstance = this;
		}

		/// <summary>
		/// 提交激活码, 隐藏输入框
		/// </summary>
		public override void okButtonPressed () {
			base.okButtonPressed ();
			MonoSingleton<PrepareNode>.Instance.ActiveCode = _inputField.GetComponent<InputField> ().text;
			MonoSingleton<PrepareNode>.Instance.IsActiveCodeInput = true;
			this.transform.root.gameObject.SetActive (false);
		}

		/// <summary>
		/// 不输入激活码时返回准备界面
		/// </summary>
		public override void cancelButtonPressed () {
			MonoSingleton<PrepareNode>.Instance.ResetToStartState ();
			base.cancelButtonPressed ();
		}

		/// <summary>
		/// 显示激活码输入框
		/// </summary>
		public static void ShowActiveCodeInputLayer() {
			if (mInstance == null) {
				// Awake on the newly created object sets mInstance, so later calls reuse it.
				UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/ActiveCodeInputLayer"));
			} else {
				mInstance.transform.root.gameObject.SetActive (true);
			}
		}
	}
}
