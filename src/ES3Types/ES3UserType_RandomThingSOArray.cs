/*
 * Registers an Easy Save serializer for gp.RandomThingSO arrays that reuses the element type's
 * serializer.
 */
using UnityEngine;
using ES3Internal;

namespace ES3Types
{
	public class ES3UserType_RandomThingSOArray : ES3ArrayType
	{
		public static ES3Type Instance;

		public ES3UserType_RandomThingSOArray() : base(typeof(gp.RandomThingSO[]), ES3UserType_RandomThingSO.Instance)
		{
			Instance = this;
		}
	}
}
