/*
 * A base behaviour whose public Start and Update do nothing until a subclass overrides them.
 */
using UnityEngine;

namespace ZalviRix
{
	public class UIBase : MonoBehaviour
	{
		public virtual void Start() { }

		public virtual void Update() { }
	}
}
