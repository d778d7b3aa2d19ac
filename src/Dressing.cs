/*
 * Runs the dog dressing scene for the dog chosen in GameManager.Instance.selDog, with values 1 to
 * 4 handled. Start places that dog's body, sets the cloth button sprite and begins polling for a
 * Unity ad. Each accessory category has a pair of handlers: one slides its choice bar to x =
 * -0.6365986, and the other slides it back to x = 12, swaps a tk2d sprite on the matching object
 * of the selected dog and plays a sound. Next sets the shared FinishGame flag, which Update checks
 * every frame to run the finishing animations once and then clear it; the remaining handlers
 * change scene after a one-second coroutine wait.
 */
using UnityEngine; 
using System.Collections;
using UnityEngine.Advertisements;

public class Dressing : MonoBehaviour 
{
	/// <summary>
	/// Clears FinishGame first, so a value left true before this scene loads does not start the
	/// finish sequence on the first Update.
	/// </summary>
	void Start () 
	{
		GameManager.Instance.FinishGame = false;

		// selDog picks which of DogBody1 to DogBody4 is moved and which sprite ClothButton shows;
		// any other value does neither, but the ad code below still runs.
		switch (GameManager.Instance.selDog) 
		{
		case 1:
			// A 0.005 s linear tween to (-0.4626791, -1.393241) all but snaps the body into place;
			// every dog uses the same target, and only x and y are given.
			iTween.MoveTo(GameObject.Find("DogBody1"),iTween.Hash("x",-0.4626791f,"y",-1.393241f,"Delay",0f, "time",0.005f, "easetype", iTween.EaseType.linear));
			// Each lookup finds the sprite id by name in ClothButton's own collection; the names
			// per dog here are "1 4", "2 3", "1 5" and "1 6", the same names Clothing sets for
			// choices 3, 5, 7 and 11.
			GameObject.Find("ClothButton").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ClothButton").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1 4"));
			break;

		case 2:
			iTween.MoveTo(GameObject.Find("DogBody2"),iTween.Hash("x",-0.4626791f,"y",-1.393241f,"Delay",0f, "time",0.005f, "easetype", iTween.EaseType.linear));
			GameObject.Find("ClothButton").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ClothButton").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2 3"));
			break;

		case 3:
			iTween.MoveTo(GameObject.Find("DogBody3"),iTween.Hash("x",-0.4626791f,"y",-1.393241f,"Delay",0f, "time",0.005f, "easetype", iTween.EaseType.linear));
			GameObject.Find("ClothButton").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ClothButton").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1 5"));
			break;

		case 4:
			iTween.MoveTo(GameObject.Find("DogBody4"),iTween.Hash("x",-0.4626791f,"y",-1.393241f,"Delay",0f, "time",0.005f, "easetype", iTween.EaseType.linear));
			GameObject.Find("ClothButton").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ClothButton").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1 6"));
			break;
		}

		// Initializes Unity Ads with the given game id and test mode off, before the coroutine
		// starts polling for readiness.
		Advertisement.Initialize("YOUR_GAME_ID", false);
		StartCoroutine(ShowAdWhenReady());
	}
	
	/// <summary>
	/// Checks readiness once per frame, since yielding null resumes on the next frame, and shows a
	/// single ad as soon as the service reports ready; if it never does, the loop keeps running
	/// while this object is active.
	/// </summary>
	IEnumerator ShowAdWhenReady() 
	{
		while (!Advertisement.isReady(null))
			yield return null;
		
		Advertisement.Show();
	}

	/// <summary>
	/// Opens the hat choices: the bar slides to x = -0.6365986 in 0.01 s, which looks immediate,
	/// and TalkySound plays; HatIn later sends the bar back to x = 12.
	/// </summary>
	void Hat () 
	{
		iTween.MoveTo(GameObject.Find("HatBar"),iTween.Hash("x",-0.6365986f, "Time",0.01f, "easetype", iTween.EaseType.linear));
		GameObject.Find("TalkySound").audio.Play();
	}
	
	/// <summary>
	/// Same as Hat for the glasses bar, which GlassIn sends back.
	/// </summary>
	void Glass () 
	{
		iTween.MoveTo(GameObject.Find("GlassBar"),iTween.Hash("x",-0.6365986f, "Time",0.01f, "easetype", iTween.EaseType.linear));
		GameObject.Find("TalkySound").audio.Play();
	}
	
	/// <summary>
	/// Same as Hat for the knot bar, which KnotIn sends back.
	/// </summary>
	void Knot () 
	{
		iTween.MoveTo(GameObject.Find("KnotBar"),iTween.Hash("x",-0.6365986f, "Time",0.01f, "easetype", iTween.EaseType.linear));
		GameObject.Find("TalkySound").audio.Play();
	}

	/// <summary>
	/// Only the cloth bar of the selected dog is brought in, e.g. selDog 3 moves ClothBarDog3; with
	/// any value outside 1 to 4 no bar moves, but DuckSound still plays.
	/// </summary>
	void Cloth () 
	{
		switch (GameManager.Instance.selDog) 
		{
		case 1:
			iTween.MoveTo(GameObject.Find("ClothBarDog1"),iTween.Hash("x",-0.6365986f, "Time",0.01f, "easetype", iTween.EaseType.linear));
			break;
				
		case 2:
			iTween.MoveTo(GameObject.Find("ClothBarDog2"),iTween.Hash("x",-0.6365986f, "Time",0.01f, "easetype", iTween.EaseType.linear));
			break;
				
		case 3:
			iTween.MoveTo(GameObject.Find("ClothBarDog3"),iTween.Hash("x",-0.6365986f, "Time",0.01f, "easetype", iTween.EaseType.linear));
			break;
				
		case 4:
			iTween.MoveTo(GameObject.Find("ClothBarDog4"),iTween.Hash("x",-0.6365986f, "Time",0.01f, "easetype", iTween.EaseType.linear));
			break;
		}
		GameObject.Find("DuckSound").audio.Play();
	}
	
	/// <summary>
	/// Applies hat choice sHat to the selected dog: the object is HatDog followed by selDog and the
	/// sprite name is sHat followed by " 1", so sHat 2 with selDog 4 sets HatDog4 to "2 1".
	/// </summary>
	void HatIn (int sHat) 
	{
		// The bar leaves first whatever sHat is, so a choice other than 1 to 3, or a selDog
		// outside 1 to 4, still closes the bar and plays the sound without changing a sprite.
		iTween.MoveTo(GameObject.Find("HatBar"),iTween.Hash("x",12f, "Time",0.01f, "easetype", iTween.EaseType.linear));
		
		switch (sHat) 
		{
			case 1:
				switch (GameManager.Instance.selDog) 
				{
				case 1:
					GameObject.Find("HatDog1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("HatDog1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1 1"));
					break;
						
				case 2:
					GameObject.Find("HatDog2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("HatDog2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1 1"));
					break;
						
				case 3:
					GameObject.Find("HatDog3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("HatDog3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1 1"));
					break;
						
				case 4:
					GameObject.Find("HatDog4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("HatDog4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1 1"));
					break;
				}
				break;
			
			case 2:
				switch (GameManager.Instance.selDog) 
				{
				case 1:
					GameObject.Find("HatDog1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("HatDog1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2 1"));
					break;
						
				case 2:
					GameObject.Find("HatDog2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("HatDog2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2 1"));
					break;
						
				case 3:
					GameObject.Find("HatDog3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("HatDog3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2 1"));
					break;
						
				case 4:
					GameObject.Find("HatDog4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("HatDog4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2 1"));
					break;
				}
				break;
			
			case 3:
				switch (GameManager.Instance.selDog) 
				{
				case 1:
					GameObject.Find("HatDog1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("HatDog1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3 1"));
					break;
						
				case 2:
					GameObject.Find("HatDog2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("HatDog2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3 1"));
					break;
						
				case 3:
					GameObject.Find("HatDog3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("HatDog3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3 1"));
					break;
						
				case 4:
					GameObject.Find("HatDog4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("HatDog4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3 1"));
					break;
				}
				break;
		}

		GameObject.Find("DuckSound").audio.Play();
	}
	
	/// <summary>
	/// Works like HatIn on the GlassDog objects, but the sprite name is the bare choice number:
	/// sGlass 3 with selDog 1 sets GlassDog1 to "3".
	/// </summary>
	void GlassIn (int sGlass) 
	{
		iTween.MoveTo(GameObject.Find("GlassBar"),iTween.Hash("x",12f, "Time",0.01f, "easetype", iTween.EaseType.linear));
		
		switch (sGlass) 
		{
			case 1:
				switch (GameManager.Instance.selDog) 
				{
				case 1:
					GameObject.Find("GlassDog1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("GlassDog1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1"));
					break;
						
				case 2:
					GameObject.Find("GlassDog2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("GlassDog2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1"));
					break;
						
				case 3:
					GameObject.Find("GlassDog3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("GlassDog3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1"));
					break;
						
				case 4:
					GameObject.Find("GlassDog4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("GlassDog4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1"));
					break;
				}
				break;
			
			case 2:
				switch (GameManager.Instance.selDog) 
				{
				case 1:
					GameObject.Find("GlassDog1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("GlassDog1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2"));
					break;
						
				case 2:
					GameObject.Find("GlassDog2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("GlassDog2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2"));
					break;
						
				case 3:
					GameObject.Find("GlassDog3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("GlassDog3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2"));
					break;
						
				case 4:
					GameObject.Find("GlassDog4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("GlassDog4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2"));
					break;
				}
				break;
			
			case 3:
				switch (GameManager.Instance.selDog) 
				{
				case 1:
					GameObject.Find("GlassDog1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("GlassDog1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3"));
					break;
						
				case 2:
					GameObject.Find("GlassDog2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("GlassDog2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3"));
					break;
						
				case 3:
					GameObject.Find("GlassDog3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("GlassDog3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3"));
					break;
						
				case 4:
					GameObject.Find("GlassDog4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("GlassDog4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3"));
					break;
				}
				break;
		}

		GameObject.Find("DuckSound").audio.Play();
	}
	
	/// <summary>
	/// Works like HatIn on the KnotDog objects with names ending in " 2": sKnot 1 with selDog 2
	/// sets KnotDog2 to "1 2".
	/// </summary>
	void KnotIn (int sKnot) 
	{
		iTween.MoveTo(GameObject.Find("KnotBar"),iTween.Hash("x",12f, "Time",0.01f, "easetype", iTween.EaseType.linear));

		switch (sKnot) 
		{
			case 1:
				switch (GameManager.Instance.selDog) 
				{
				case 1:
					GameObject.Find("KnotDog1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("KnotDog1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1 2"));
					break;
						
				case 2:
					GameObject.Find("KnotDog2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("KnotDog2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1 2"));
					break;
						
				case 3:
					GameObject.Find("KnotDog3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("KnotDog3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1 2"));
					break;
						
				case 4:
					GameObject.Find("KnotDog4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("KnotDog4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1 2"));
					break;
				}
				break;
			
			case 2:
				switch (GameManager.Instance.selDog) 
				{
				case 1:
					GameObject.Find("KnotDog1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("KnotDog1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2 2"));
					break;
						
				case 2:
					GameObject.Find("KnotDog2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("KnotDog2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2 2"));
					break;
						
				case 3:
					GameObject.Find("KnotDog3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("KnotDog3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2 2"));
					break;
						
				case 4:
					GameObject.Find("KnotDog4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("KnotDog4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2 2"));
					break;
				}
				break;
			
			case 3:
				switch (GameManager.Instance.selDog) 
				{
				case 1:
					GameObject.Find("KnotDog1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("KnotDog1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3 2"));
					break;
						
				case 2:
					GameObject.Find("KnotDog2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("KnotDog2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3 2"));
					break;
						
				case 3:
					GameObject.Find("KnotDog3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("KnotDog3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3 2"));
					break;
						
				case 4:
					GameObject.Find("KnotDog4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("KnotDog4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3 2"));
					break;
				}
				break;
		}

		GameObject.Find("DuckSound").audio.Play();
	}
	
	/// <summary>
	/// Unlike the other choice handlers, sCloth alone picks the dog: 1 to 3 dress ShirtDog1, 4 to 6
	/// ShirtDog2, 7 to 9 ShirtDog3 and 10 to 12 ShirtDog4, and selDog is not checked.
	/// </summary>
	void Clothing (int sCloth) 
	{
		// All four cloth bars are sent to x = 12, which covers whichever single bar Cloth brought
		// in for the selected dog.
		iTween.MoveTo(GameObject.Find("ClothBarDog1"),iTween.Hash("x",12f, "Time",0.01f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("ClothBarDog2"),iTween.Hash("x",12f, "Time",0.01f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("ClothBarDog3"),iTween.Hash("x",12f, "Time",0.01f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("ClothBarDog4"),iTween.Hash("x",12f, "Time",0.01f, "easetype", iTween.EaseType.linear));

		switch (sCloth) 
		{
			// Within each dog's group the names do not follow the choice order, e.g. sCloth 1
			// gives "3 4" and sCloth 3 gives "1 4"; values outside 1 to 12 change no sprite but
			// still close the bars and play the sound.
			case 1:
				GameObject.Find("ShirtDog1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ShirtDog1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3 4"));
				break;
			
			case 2:
				GameObject.Find("ShirtDog1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ShirtDog1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2 4"));
				break;

			case 3:
				GameObject.Find("ShirtDog1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ShirtDog1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1 4"));
				break;

			case 4:
				GameObject.Find("ShirtDog2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ShirtDog2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1 3"));
				break;

			case 5:
				GameObject.Find("ShirtDog2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ShirtDog2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2 3"));
				break;

			case 6:
				GameObject.Find("ShirtDog2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ShirtDog2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3 3"));
				break;

			case 7:
				GameObject.Find("ShirtDog3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ShirtDog3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1 5"));
				break;

			case 8:
				GameObject.Find("ShirtDog3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ShirtDog3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3 5"));
				break;

			case 9:
				GameObject.Find("ShirtDog3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ShirtDog3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2 5"));
				break;

			case 10:
				GameObject.Find("ShirtDog4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ShirtDog4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3 6"));
				break;

			case 11:
				GameObject.Find("ShirtDog4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ShirtDog4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1 6"));
				break;

			case 12:
				GameObject.Find("ShirtDog4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ShirtDog4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2 6"));
				break;
		}
		GameObject.Find("DuckSound").audio.Play();
	}

	void Update () 
	{
	    // GetKey is true on every frame the key is held, and the scene with the build index one
	    // below the current one is loaded; on Android the back button reports as Escape.
	    if( Input.GetKey( KeyCode.Escape ) ) 
		{
			Application.LoadLevel(Application.loadedLevel - 1); 
	    }

		// FinishGame is set by Next; because this block clears it at its end, the finish sequence
		// runs on a single frame and is not restarted each frame.
		if(GameManager.Instance.FinishGame)
		{
			// Sorting order 10 draws the stars above sprites with lower orders, such as Bg and
			// Bg1, which Next sets to 0 and 1.
			GameObject.Find("Stars").renderer.sortingOrder = 10;
			GameObject.Find("Stars").particleSystem.Play();

			// Each dog body jumps to its own fixed final position, replacing the shared one set in
			// Start; other selDog values leave the body where it is.
			switch (GameManager.Instance.selDog) 
			{
				case 1:
					GameObject.Find("DogBody1").transform.position = new Vector3(0.2855222f,-1.495116f,0);
					break;
					
				case 2:
					GameObject.Find("DogBody2").transform.position = new Vector3(0.05852437f,-1.579934f,0);
					break;
					
				case 3:
					GameObject.Find("DogBody3").transform.position = new Vector3(0.2370205f,-1.492062f,0);
					break;
					
				case 4:
					GameObject.Find("DogBody4").transform.position = new Vector3(0.2842646f,-1.592673f,0);
					break;
			}

			// The two lights turn 20 degrees in opposite directions once, timed by speed 50 rather
			// than a duration, and stop after that turn.
			iTween.RotateBy(GameObject.Find("Light1"), iTween.Hash("z", -20.0f, "looptype", iTween.LoopType.none,"speed",50f,"easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find("Light2"), iTween.Hash("z", 20.0f, "looptype", iTween.LoopType.none,"speed",50f,"easetype", iTween.EaseType.linear));
			
			// RePlayText makes one full turn; the RateUs texts below use pingPong, swinging a full
			// turn forward and back without end.
			iTween.RotateBy(GameObject.Find("RePlayText"), iTween.Hash("z", -360.0f, "looptype", iTween.LoopType.none,"speed",100f,"easetype", iTween.EaseType.linear));

			iTween.RotateBy(GameObject.Find("RateUsText"), iTween.Hash("z", 360.0f, "looptype", iTween.LoopType.pingPong,"speed",300f,"easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find("RateUsText1"), iTween.Hash("z", 360.0f, "looptype", iTween.LoopType.pingPong,"speed",300f,"easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find("RateUsText2"), iTween.Hash("z", 360.0f, "looptype", iTween.LoopType.pingPong,"speed",300f,"easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find("RateUsText3"), iTween.Hash("z", 360.0f, "looptype", iTween.LoopType.pingPong,"speed",300f,"easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find("RateUsText4"), iTween.Hash("z", 360.0f, "looptype", iTween.LoopType.pingPong,"speed",300f,"easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find("RateUsText5"), iTween.Hash("z", 360.0f, "looptype", iTween.LoopType.pingPong,"speed",300f,"easetype", iTween.EaseType.linear));

			// The three buttons pulse: each scales to 1.1 over 1 s with a bounce ease, and
			// pingPong brings it back and repeats.
			iTween.ScaleTo(GameObject.Find("HomeButton"),iTween.Hash("scale",new Vector3(1.1f,1.1f,5),"Time",1f, "easetype", iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.pingPong));
			iTween.ScaleTo(GameObject.Find("RePlayButton"),iTween.Hash("scale",new Vector3(1.1f,1.1f,0.0f),"Time",1f, "easetype", iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.pingPong));
			iTween.ScaleTo(GameObject.Find("RateUsButton"),iTween.Hash("scale",new Vector3(1.1f,1.1f,0.0f),"Time",1f, "easetype", iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.pingPong));

			// Shampoo rotates to 102.78 degrees about z in 0.5 s, after which iTween sends the
			// ShampooSplasha message to this object.
			iTween.RotateTo(GameObject.Find("Shampoo"),iTween.Hash("rotation",new Vector3(0.0f,0.0f,102.78f),"time",0.5f,"oncomplete", "ShampooSplasha", "oncompletetarget", this.gameObject));

			GameManager.Instance.FinishGame = false;
		}
	}

	/// <summary>
	/// Only waits one second; StartCoroutine returns at once, so the caller's later lines are not
	/// delayed by it.
	/// </summary>
	IEnumerator PlayNow () 
	{
		yield return new WaitForSeconds (1.0f);
	}

	/// <summary>
	/// Bg1 gets a higher sorting order than Bg so it draws on top once moved to x = 0, and setting
	/// FinishGame makes the next Update run the finish sequence.
	/// </summary>
	void Next () 
	{
		GameObject.Find("Bg").renderer.sortingOrder = 0;
		GameObject.Find("Bg1").renderer.sortingOrder = 1;

		GameManager.Instance.FinishGame = true;
		// Time 0 makes these moves immediate; NextButton and DressBar go to x = 12, like the
		// closed choice bars.
		iTween.MoveTo(GameObject.Find("Bg1"),iTween.Hash("x",0f, "Time",0.0f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("NextButton"),iTween.Hash("x",12f, "Time",0f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("DressBar"),iTween.Hash("x",12f, "Time",0f, "easetype", iTween.EaseType.linear));

		StartCoroutine("PlayNow");
		GameObject.Find("ClickButton").audio.Play();
		GameObject.Find("EndSound").audio.Play();
	}

	/// <summary>
	/// Loads build index 1 one second after starting, so the scene is replaced only after Replay's
	/// DuckSound has begun.
	/// </summary>
	IEnumerator RePlayNow () 
	{
		yield return new WaitForSeconds (1.0f);
		Application.LoadLevel(1);
	}

	void Replay () 
	{
		GameObject.Find("DuckSound").audio.Play();
		StartCoroutine("RePlayNow");
	}

	/// <summary>
	/// Opens the store page with Application.OpenURL; PlayNow runs alongside and delays neither the
	/// page nor the sound.
	/// </summary>
	void Rate () 
	{
		StartCoroutine("PlayNow");
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
		GameObject.Find("DuckSound").audio.Play();
	}

	/// <summary>
	/// Loads build index 0 after a one-second wait.
	/// </summary>
	IEnumerator HomeNow () 
	{
		yield return new WaitForSeconds (1.0f);
		Application.LoadLevel(0);
	}

	/// <summary>
	/// The sound plays straight away while HomeNow waits to change scene.
	/// </summary>
	void Home () 
	{
		StartCoroutine("HomeNow");
		GameObject.Find("DuckSound").audio.Play();
	}
}
