// Stand-in for 2D Toolkit's sprite (tk2dSprite) and its sprite collection: sprite names only, no art.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	public readonly List<string> spriteNames = new List<string>();

	/// <summary>
	/// -1 where the collection holds no sprite of that name.
	/// </summary>
	public int GetSpriteIdByName(string name) => spriteNames.IndexOf(name);
}

public class tk2dSprite : Component
{
	public tk2dSpriteCollectionData Collection;
	public int spriteId { get; private set; } = -1;

	/// <summary>
	/// The name of the sprite shown, null while none is.
	/// </summary>
	public string spriteName => spriteId < 0 ? null : Collection.spriteNames[spriteId];

	public void SetSprite(int newSpriteId) => spriteId = newSpriteId;
}
