/*
 * Shows one record row. StrContent is copied into the text once, in Start, so it must be set
 * before then.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
	public class ItemRecorditem : MonoBehaviour
	{
		public GameObject _objText;

		private string _strContent;

		public string StrContent
		{
			get
			{
				return this._strContent;
			}
			set
			{
				this._strContent = value;
			}
		}

		private void Start()
		{
			this._objText.GetComponent<Text>().text = this._strContent;
		}
	}
}
