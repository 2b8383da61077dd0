/*
 * The flame trap item type, with TrapUsed overridden to do nothing.
 */
using UnityEngine;

namespace ObviVia
{
	// 火焰陷阱: 在存在时间内一直燃烧, 经过的玩家都会被烧倒
	public class FlameTrapItem : TrapItem
	{
		public FlameTrapItem():base()
		{
			_toItemType = ItemType.FLAMETRAP;
		}

		protected override void TrapUsed()
		{
		}
	}
}
