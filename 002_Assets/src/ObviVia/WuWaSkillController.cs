/*
 * Empty subclass; WuWa skill input is handled by SkillController unchanged.
 */
using UnityEngine;

namespace ObviVia
{
	public class WuWaSkillController : SkillController
	{
		
	}
}
