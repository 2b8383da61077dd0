/*
 * Empty subclass; TooTwoMan skill input is handled by SkillController unchanged.
 */
using UnityEngine;

namespace ObviVia
{
	public class TooTwoManSkillController : SkillController
	{

	}
}
