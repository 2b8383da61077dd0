/*
 * Tutorial steps confirmed by a dialog, numbered like TutorialMainThread's start and finish of the
 * tutorial level.
 */
namespace ObviVia
{
	// 新手引导中由对话框确认的步骤, 编号同 TutorialMainThread
	public enum TutorialStepType
	{
		CONFIRM_START = (int)TutorialMainThread.START_TUTORIAL_LEVEL,
		COMPLETE_WATCHING = (int)TutorialMainThread.FINISH_TUTORIAL_LEVEL
	}
}
