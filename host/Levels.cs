/*
 * Builds the objects that each build index needs: the named objects its scripts look up, placed
 * with Sprites, which gives each one a Renderer, and with Sounds, which gives each one an
 * AudioSource. Engine.Load calls Build through the loader that the host and tests register. It
 * first destroys every object not marked kept, so each call starts from an empty scene except for
 * kept objects. Levels 2 and 4 also share the objects that Celebration adds.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The levels by build index: 0 home, 1 bath, 2 dressing, 3 puzzle, 4 final. The scenes are not
/// files here: each level gets one object for each name that its scripts look up, with the
/// components those lookups use, and the scripts on their objects. x 12 is off screen.
/// </summary>
public static class Levels
{
	public static void Build(int level)
	{
		switch (level)
		{
		case 0:
			new GameObject("SoundController", typeof(SoundController));
			// Sprites returns one object per name, so index 0 is the only one. The scroll settings
			// are set before any frame runs, so Start sees them on the next frame.
			var scroller = Sprites("Background", 0, 0, typeof(Done_BGScroller))[0].GetComponent<Done_BGScroller>();
			scroller.scrollSpeed = 0.5f;
			scroller.tileSizeZ = 10;
			break;

		case 1:
			new GameObject("Wash", typeof(Wash));
			Sprites("soap", 4.10774f, -1.487798f, typeof(Drag));
			Sprites("Pointer", 4.10774f, -1.487798f);
			Sprites("Shampoo", 0.09910583f, 1.75f, typeof(Drag));
			Sprites("Dog1 Dog2 Dog3 Dog4", 12, -0.9005117f);
			Sprites("BU1 BU2 BU3 BU4 waterlayer", 0, -0.9005117f);
			// These objects start with zero scale.
			foreach (var bubble in Sprites("Bubble1 Bubble2 Bubble3 Bubble4 Bubble5 Bubble6 StarsFather", 0, -1.35531f))
				bubble.transform.localScale = new Vector3(0, 0, 0);
			Sprites("SoapParticle WaterParticle", 0, 0, typeof(ParticleSystem));
			Sprites("NextButton", 12, -3);
			Sounds("WaterSound ClickButton DuckSound");
			break;

		case 2:
			new GameObject("Dressing", typeof(Dressing));
			Sprites("DogBody1 DogBody2 DogBody3 DogBody4 HatBar GlassBar KnotBar ClothBarDog1 ClothBarDog2 ClothBarDog3 ClothBarDog4 Bg1", 12, 0);
			Sprites("Bg DressBar", 0, 0);
			Sprites("NextButton", 3.975953f, -3);
			var collection = new tk2dSpriteCollectionData();
			// Ids follow list order. "1", "2" and "3" take ids 0 to 2, then each set adds its
			// three items, so "item set" has id 3 + (set - 1) * 3 + (item - 1). For example, "2 1"
			// is id 4 and "1 5" is id 15.
			collection.spriteNames.AddRange(new[] { "1", "2", "3" }.Concat(from set in Enumerable.Range(1, 6) from item in Enumerable.Range(1, 3) select item + " " + set));
			foreach (var sprite in Sprites("ClothButton HatDog1 HatDog2 HatDog3 HatDog4 GlassDog1 GlassDog2 GlassDog3 GlassDog4 KnotDog1 KnotDog2 KnotDog3 KnotDog4 ShirtDog1 ShirtDog2 ShirtDog3 ShirtDog4", 0, 0, typeof(tk2dSprite)))
				sprite.GetComponent<tk2dSprite>().Collection = collection;
			Celebration();
			Sounds("TalkySound DuckSound ClickButton EndSound");
			break;

		case 3:
			// Each piece starts on the left, outside its target box, which its image marks.
			Sprites("Dog1", -5, 2.5f, typeof(Drag));
			Sprites("Dog2", -5, 1, typeof(Drag));
			Sprites("Dog3", -5, -0.5f, typeof(Drag));
			Sprites("Dog4", -5, -2, typeof(Drag));
			Sprites("Dog11", 2.6f, -2);
			Sprites("Dog22", 2.6f, 0.76f);
			Sprites("Dog33", -0.97f, 0.66f);
			Sprites("Dog44", -0.8f, -2);
			Sounds("DuckSound");
			break;

		case 4:
			new GameObject("FinalScreen", typeof(FinalScreen));
			Celebration();
			break;
		}
	}

	static void Celebration()
	{
		Sprites("Stars", 0, 0, typeof(ParticleSystem));
		Sprites("Light1 Light2 RePlayText RateUsText RateUsText1 RateUsText2 RateUsText3 RateUsText4 RateUsText5 HomeButton RePlayButton RateUsButton Shampoo", 0, 0);
	}

	/// <summary>
	/// Each name in the space-separated list gets its own object at the same position. The Renderer
	/// is added first, so sortingOrder can always be read, and the given components follow it in
	/// order.
	/// </summary>
	static GameObject[] Sprites(string names, float x, float y, params Type[] components)
	{
		return names.Split(' ').Select(name =>
		{
			var sprite = new GameObject(name, new[] { typeof(Renderer) }.Concat(components).ToArray());
			sprite.transform.position = new Vector3(x, y, 0);
			return sprite;
		}).ToArray();
	}

	static void Sounds(string names)
	{
		foreach (var name in names.Split(' '))
			new GameObject(name, typeof(AudioSource));
	}
}
