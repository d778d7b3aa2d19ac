/*
 * Drives levels through Host.Run commands and Engine frames, then asserts on positions, sorting
 * orders, sprite names, playing flags and printed lines. Each test gets a new GameTests instance,
 * which sends console output to its own writer so that Printed counts only that test's lines.
 * Engine, Time and GameManager are static and carry over between tests, so tests set the
 * GameManager fields they depend on before opening a level.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine and GameManager are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// Collects everything the engine, stubs and scripts print during one test. Printed searches it
	/// line by line.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		Console.SetOut(output);
		Engine.loader = Levels.Build;
	}

	/// <summary>
	/// Starts the engine at the level for dog 3, as the host does, and runs the frame in which its scripts start.
	/// </summary>
	static void Open(int level)
	{
		// Dog 3 is chosen, so assertions look at the objects ending in 3.
		GameManager.Instance.selDog = 3;
		Engine.Start(level);
		// Engine.Start builds the level without running a frame, so this frame calls each script's
		// Start.
		Engine.Frame();
	}

	static GameObject Find(string name) => GameObject.Find(name);
	static Vector3 At(string name) => Find(name).transform.position;
	static int Order(string name) => Find(name).renderer.sortingOrder;
	static string Sprite(string name) => Find(name).GetComponent<tk2dSprite>().spriteName;
	static bool Playing(string name) => Find(name).particleSystem.isPlaying;
	int Printed(string text) => output.ToString().Split('\n').Count(line => line.Contains(text));

	[Fact]
	public void BackgroundScrollsAlongXAndWrapsEveryTile()
	{
		Open(0);
		Engine.Run(21);
		// Time.time is never reset by Engine.Start, so the scroll phase depends on earlier tests.
		// Frames run until the expected offset lies between 1 and 9 so that the comparison stays
		// clear of the wrap at 0 and 10. For example, if 21 s give 10.5 % 10 = 0.5, frames run
		// until it passes 1.
		while (Time.time * 0.5f % 10 is < 1 or > 9)
			Engine.Frame();
		Assert.Equal(Time.time * 0.5f % 10, At("Background").x, 2);
		Assert.Equal(0, At("Background").y);
	}

	[Fact]
	public void PuzzlePieceInItsBoxIsCountedOnceAndDrawnUnderItsImage()
	{
		// These GameManager fields carry over from other tests, so they are reset before the level
		// is opened.
		GameManager.Instance.PuzzleEnd = 0;
		GameManager.Instance.VectCheck = false;
		Open(3);
		// The point 0 0 lies in no target box, so nothing is counted and the piece keeps its Drag.
		Host.Run("drag Dog1 0 0");
		Assert.Equal(0, GameManager.Instance.PuzzleEnd);
		Assert.NotNull(Find("Dog1").GetComponent<Drag>());

		var boxes = new[] { "2.6 -2", "2.6 0.76", "-0.97 0.66", "-0.8 -2" };
		for (int dog = 1; dog <= 4; dog++)
		{
			Host.Run($"drag Dog{dog} {boxes[dog - 1]}");
			// Once placed, the piece has lost its Drag, so this second drag must leave the count
			// at dog.
			Host.Run($"drag Dog{dog} {boxes[dog - 1]}");
			Assert.Equal(dog, GameManager.Instance.PuzzleEnd);
			Assert.Null(Find("Dog" + dog).GetComponent<Drag>());
			Assert.Equal((3, 0), (Order($"Dog{dog}{dog}"), Order("Dog" + dog)));
			Assert.True(Find("DuckSound").audio.isPlaying);
		}
	}

	[Fact]
	public void ReleasedPieceSnapsBackWithVectCheckAndTheCursorShowsAgain()
	{
		GameManager.Instance.VectCheck = true;
		Open(3);
		var piece = Find("Dog1");
		var start = piece.transform.position;
		// The press is done by hand rather than through Host's drag, which releases at the end, so
		// that the state in the middle of the drag can be checked.
		Input.mousePosition = Camera.main.WorldToScreenPoint(start);
		Engine.pressed = piece;
		Engine.Frame();
		Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(-3, 0, 0));
		Engine.Frame();
		Assert.Equal(-3, piece.transform.position.x, 3);
		Assert.False(Screen.showCursor);

		Engine.pressed = null;
		Engine.Frame();
		Assert.Equal(start, piece.transform.position);
		Assert.True(Screen.showCursor);
	}

	[Fact]
	public void BathTakesSoapThenShampooThenShowerThenNext()
	{
		Open(1);
		Host.Run("drag soap 0 0");
		Assert.Equal(0, At("Dog3").x, 3);
		Assert.Equal(1, GameManager.Instance.completeBath);
		Assert.True(Playing("SoapParticle"));
		Assert.Equal(0, Order("BU3"));
		Engine.Run(5);
		Assert.Equal(10, Order("BU3"));
		Engine.Run(2);
		Assert.Equal(12, At("soap").x, 3);
		Assert.Null(Find("soap").GetComponent<Drag>());

		Host.Run("drag Shampoo 0 0");
		Assert.Equal(2, GameManager.Instance.completeBath);
		Engine.Run(6);
		Assert.Equal(1, Find("Bubble1").transform.localScale.x, 3);
		Assert.Equal(2.845133f, At("Bubble1").x, 3);

		Host.Run("click Wash StartShower");
		Assert.Equal(3, GameManager.Instance.completeBath);
		Assert.True(Playing("WaterParticle") && Find("WaterSound").audio.isPlaying);
		// Run rounds seconds to whole frames: 3.2 / 0.05 gives 64 frames.
		Engine.Run(3.2f);
		Assert.Equal(3.975953f, At("NextButton").x, 3);
		Assert.Equal(0, Order("BU3"));

		Host.Run("click Wash Next");
		Assert.Equal(1, Application.loadedLevel);
		Engine.Run(1.1f);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void BathStepsActOnlyInOrderAndTheShowerTurnsOffAgain()
	{
		Open(1);
		Host.Run("drag Shampoo 0 0");
		Host.Run("click Wash StartShower");
		Assert.Equal(0, GameManager.Instance.completeBath);
		Assert.False(Playing("WaterParticle"));

		Host.Run("drag soap 0 0");
		Host.Run("drag soap 5 2");
		Assert.False(Playing("SoapParticle"));
		Host.Run("click Wash StartShower");
		Assert.Equal(1, GameManager.Instance.completeBath);
		Assert.False(Playing("WaterParticle"));

		Host.Run("drag Shampoo 0 0");
		Host.Run("click Wash StartShower");
		Assert.True(Playing("WaterParticle"));
		Host.Run("click Wash StartShower");
		Assert.False(Playing("WaterParticle") || Find("WaterSound").audio.isPlaying);
		Assert.Equal(3, GameManager.Instance.completeBath);
	}

	[Fact]
	public void DressingDressesTheChosenDogAndCelebratesOnce()
	{
		Open(2);
		Engine.Frame();
		Assert.Equal(-0.4626791f, At("DogBody3").x, 3);
		Assert.Equal("1 5", Sprite("ClothButton"));
		Host.Run("click Dressing Hat");
		Assert.Equal(-0.6365986f, At("HatBar").x, 3);
		Host.Run("click Dressing HatIn 2");
		Assert.Equal(12, At("HatBar").x, 3);
		Assert.Equal("2 1", Sprite("HatDog3"));
		Host.Run("click Dressing Clothing 8");
		Assert.Equal("3 5", Sprite("ShirtDog3"));

		Host.Run("click Dressing Next");
		Assert.False(GameManager.Instance.FinishGame);
		Assert.True(Playing("Stars"));
		Assert.Equal(new Vector3(0.2370205f, -1.492062f, 0), At("DogBody3"));
		Engine.Run(1);
		Assert.Equal(102.78f, Find("Shampoo").transform.eulerAngles.z, 2);
		Assert.Equal(-20, Find("Light1").transform.eulerAngles.z, 2);

		Host.Run("click Dressing Rate");
		Assert.Equal(1, Printed("Open URL https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en"));
		Host.Run("click Dressing Replay");
		Engine.Run(1.1f);
		Assert.Equal(1, Application.loadedLevel);
		// Replay has loaded level 1, so level 2 is opened again before Home is tried.
		Open(2);
		Host.Run("click Dressing Home");
		Engine.Run(1.1f);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void DressingItemOutOfRangeOnlyClosesTheBar()
	{
		Open(2);
		Host.Run("click Dressing Hat");
		// Item 4 is past the three items the hat bar offers.
		Host.Run("click Dressing HatIn 4");
		Assert.Equal(12, At("HatBar").x, 3);
		Assert.Null(Sprite("HatDog3"));
		Host.Run("click Dressing Cloth");
		Host.Run("click Dressing Clothing 13");
		Assert.Equal(12, At("ClothBarDog3").x, 3);
		Assert.Null(Sprite("ShirtDog3"));
	}

	[Fact]
	public void DressingShowsOneAdvertOnceItIsReady()
	{
		Open(2);
		Engine.Run(1);
		Assert.Equal(1, Printed("Advert shown"));
	}

	[Fact]
	public void FinalScreenCelebratesAndEscapeGoesOneLevelDown()
	{
		Open(4);
		Engine.Run(1);
		Assert.Equal(10, Order("Stars"));
		Assert.Equal(102.78f, Find("Shampoo").transform.eulerAngles.z, 2);
		Host.Run("key Escape");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void AdvertTimerAsksOnceAfterAMinuteAndItsObjectOutlivesLoads()
	{
		GameManager.Instance.IsAdReady = false;
		GameManager.Instance.TimeObject = 60;
		Open(0);
		// 59 s are 1180 frames, which end just before the 60 s set above.
		Engine.Run(59);
		Assert.Equal(0, Printed("interstitial advert requested"));
		Engine.Run(2);
		Assert.True(GameManager.Instance.IsAdReady);

		Host.Run("load 1");
		// A further 61 s after loading must not bring a second request, so the count stays at one.
		Engine.Run(61);
		Assert.Equal(1, Printed("interstitial advert requested"));
		Assert.Equal(60, GameManager.Instance.TimeObject);
		Assert.NotNull(Find("SoundController"));
	}
}
