/*
 * Rebuilds a scrolling list of BarrageManager.RecordList entries each time it is enabled,
 * destroying the previous rows first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
	public class ItemRecord : MonoSingleton<ItemRecord>
	{
		public GameObject _objScrollRecord;

		public GameObject _objScrollRecordGrid;

		public GameObject _objPrefabTextItem;

		private List<GameObject> m_items = new List<GameObject>();

		public override void Awake()
		{
			base.Awake();
		}

		private void OnEnable()
		{
			this.InitItem();
		}

		private void Start()
		{
		}

		public void InitItem()
		{
			using (List<GameObject>.Enumerator enumerator = this.m_items.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					GameObject item = enumerator.Current;
					UnityEngine.Object.Destroy(item);
				}
			}
			this.m_items.Clear();
			int count = MonoSingleton<BarrageManager>.Instance.RecordList.Count;
			float x = this._objScrollRecordGrid.GetComponent<GridLayoutGroup>().cellSize.x;
			float y = this._objScrollRecordGrid.GetComponent<GridLayoutGroup>().cellSize.y;
			float y2 = this._objScrollRecordGrid.GetComponent<GridLayoutGroup>().spacing.y;
			// The grid height fits count cells plus count-1 gaps. Example: 4 rows of 60 with
			// spacing 10 give 270.
			Vector2 vector = new Vector2(x, (float)(count - 1) * y2 + (float)count * y);
			this._objScrollRecordGrid.GetComponent<RectTransform>().sizeDelta = vector;
			Vector2 sizeDelta = this._objScrollRecord.GetComponent<RectTransform>().sizeDelta;
			Vector3 localPosition = this._objScrollRecordGrid.GetComponent<RectTransform>().localPosition;
			// With centred pivots, shifting the grid by half the overflow lines up the tops of
			// grid and viewport. Example: a 200-high view with 270 of content gives 35. Short or
			// empty lists produce a negative value and are clamped to 0.
			localPosition.y = (vector.y - sizeDelta.y) * 0.5f;
			if (localPosition.y < 0f)
			{
				localPosition.y = 0f;
			}
			this._objScrollRecordGrid.GetComponent<RectTransform>().localPosition = localPosition;
			for (int i = 0; i < count; i++)
			{
				GameObject gameObject = Object.Instantiate<GameObject>(this._objPrefabTextItem);
				gameObject.name = "Item";
				gameObject.transform.SetParent(this._objScrollRecordGrid.transform, false);
				// Content is assigned right after creation, before the row's Start copies it into
				// its text.
				gameObject.GetComponent<ItemRecorditem>().StrContent = MonoSingleton<BarrageManager>.Instance.RecordList[i];
				this.m_items.Add(gameObject);
			}
		}
	}
}
