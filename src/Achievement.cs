/*
 * Names achievements the event code can refer to; it has one value.
 */
namespace Bedtime.Events
{
	public enum Achievement
	{
		A7a_Cutscene7a
	}
}
