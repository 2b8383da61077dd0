/*
 * Button-lesson steps whose values reuse TutorialMainThread's jump, item and skill numbers, so
 * either enum can be cast to the other.
 */
namespace ObviVia
{
	// 新手关卡中按钮教学的步骤, 编号同 TutorialMainThread
	public enum Tutorial
	{
		_5_JUMP_BUTTON = (int)TutorialMainThread.TUTORIAL_JUMP,
		_6_ITEM_BUTTON = (int)TutorialMainThread.TUTORIAL_ITEM,
		_7_FIRE = (int)TutorialMainThread.TUTORIAL_SKILL
	}
}
