// Stand-in for iTween's path component: a named list of nodes placed in a scene; GetPath returns a path's nodes.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	public static Vector3[] GetPath(string requestedName) =>
		Engine.Scene().Select(g => g.GetComponent<iTweenPath>()).FirstOrDefault(p => p != null && p.pathName == requestedName)?.nodes.ToArray();
}
