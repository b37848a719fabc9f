/*
 * Wraps a string so it can travel as an event's Object parameter.
 */
namespace ZalviRix
{
	public class PassString : UnityEngine.Object
	{
		public string value;

		public PassString(string value)
		{
			this.value = value;
		}
	}
}
