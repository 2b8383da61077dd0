/*
 * A component singleton whose isExtraStore flag picks the shop layer. Start renames its object and
 * keeps it alive across scene loads.
 */
using UnityEngine;

namespace ObviVia
{
    /// <summary>
    /// 商城管理: 打开商城时选用普通商城还是额外商城
    /// </summary>
    public class ShopManager : MonoSingleton<ShopManager>
    {
        // 是否使用额外商城(ExtraShopLayer)
        public bool isExtraStore = false;

        public override void Awake()
        {
            base.Awake();
        }

        void Start()
        {
            gameObject.name = "ShopManager";
            DontDestroyOnLoad(gameObject);
        }
    }
}
