/*
 * Wraps an int so it can travel as an event's Object parameter.
 */
namespace ZalviRix
{
	public class PassInt : UnityEngine.Object
	{
		public int value;

		public PassInt(int value)
		{
			this.value = value;
		}
	}
}
