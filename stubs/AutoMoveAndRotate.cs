// Stand-in for the AutoMoveAndRotate utility script: while enabled, it turns its object by
// rotateDegreesPerSecond.value each second.
using UnityEngine;

public class AutoMoveAndRotate : MonoBehaviour
{
	public Vector3andSpace rotateDegreesPerSecond = new Vector3andSpace();

	private void Update() => transform.Rotate(rotateDegreesPerSecond.value * Engine.Step);

	public class Vector3andSpace
	{
		public Vector3 value;
	}
}
