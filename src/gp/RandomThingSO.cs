/*
 * A random thing's key and currentRTType, the two fields that its ES3 type saves.
 */
using UnityEngine;

namespace gp
{
	public class RandomThingSO : ScriptableObject
	{
		public string key;
		public CurrentRTType currentRTType;
	}
}
