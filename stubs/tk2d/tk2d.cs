// Renderer stand-in for 2D Toolkit: sprites, text meshes, sprites from textures and buttons keep
// what the scripts set and draw nothing. The host's tap sends a button's message.
using UnityEngine;

public class tk2dSpriteCollectionData : Object
{
}

public static class tk2dSystem
{
	public static string CurrentPlatform = "1x";

	/// <summary>
	/// The collection of that name, with no art behind it.
	/// </summary>
	public static T LoadResourceByName<T>(string name) where T : Object, new()
	{
		T resource = new T();
		resource.name = name;
		return resource;
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = string.Empty;
	public Color color = new Color(1f, 1f, 1f, 1f);
}

public class tk2dSprite : MonoBehaviour
{
	public tk2dSpriteCollectionData collection;
	public string spriteName;
	public Color color = new Color(1f, 1f, 1f, 1f);

	public void SetSprite(tk2dSpriteCollectionData newCollection, string name)
	{
		collection = newCollection;
		spriteName = name;
	}

	public void Build()
	{
	}
}

public class tk2dSpriteFromTexture : MonoBehaviour
{
	public Texture2D texture;

	public void ForceBuild()
	{
	}
}

/// <summary>
/// When touched, the real button sends messageName to targetObject; here the host's tap does.
/// </summary>
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;
}
