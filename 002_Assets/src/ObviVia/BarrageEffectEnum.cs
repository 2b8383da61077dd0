/*
 * Inserting or reordering members would shift them out of step with that config.
 */
namespace ObviVia
{
	// 弹幕特效, 与弹幕价格配置表FontEffect的顺序一一对应
	public enum BarrageEffectEnum
	{
		EFFECT_BOLD,
		EFFECT_STROKE,
		EFFECT_ITALIC,
		EFFECT_BLIND,
		EFFECT_BONUS,
		EFFECT_RAPID,
		EFFECT_SWING,
		EFFECT_MULTI
	}
}
