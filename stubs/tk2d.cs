// Stand-in for the 2D Toolkit (tk2d) components the scripts use: tk2dButton, tk2dSprite, tk2dTextMesh and
// tk2dSpriteAnimator. Sprites are blank: a sprite is its name and colour.
using System.Collections.Generic;
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";

	// Released while enabled, the button sends its message to its target.
	private void OnMouseUp()
	{
		if (enabled && targetObject != null)
			targetObject.SendMessage(messageName);
	}
}

public class tk2dSprite : MonoBehaviour
{
	private static readonly List<string> spriteNames = new List<string>();

	public Color color = new Color(1f, 1f, 1f, 1f);
	public int SortingOrder;
	public int spriteId = -1;

	public string CurrentSprite => spriteId >= 0 ? spriteNames[spriteId] : "";

	public int GetSpriteIdByName(string name)
	{
		if (!spriteNames.Contains(name))
			spriteNames.Add(name);
		return spriteNames.IndexOf(name);
	}

	public void SetSprite(int newSpriteId) => spriteId = newSpriteId;
}

public class tk2dTextMesh : MonoBehaviour
{
	private string value = "";

	public string text
	{
		get => value;
		set
		{
			this.value = value;
			Engine.Log("text", name + " " + value);
		}
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public bool Playing { get; private set; }

	public void Play() => Playing = true;
	public void Stop() => Playing = false;
}
