/*
 * Empty subclass; SiWa skill input is handled by SkillController unchanged.
 */
using UnityEngine;

namespace ObviVia
{
	public class SiWaSkillController : SkillController
	{

	}
}
