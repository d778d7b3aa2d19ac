/*
 * Runs the bath step of a dog-care scene, using GameManager's completeBath counter and
 * ShowerSwitching flag as shared state. Start resets that state, starts looping pulse tweens,
 * snaps the chosen dog into place and shows an ad. StartShower turns the water on only when
 * completeBath is exactly 2, which pushes the counter to 3, and the next call turns it off. Once
 * the counter reads 3, Update reveals the next button and queues Wait, which after three seconds
 * sets the chosen dog's BU object to sorting order 0. Next loads the following scene after a
 * one-second delay.
 */
using UnityEngine;
using System.Collections;

public class Wash : MonoBehaviour {
	
	
	void Start () {
		// Resetting the counter to 0 keeps the shower locked until completeBath is raised to 2
		// again.
		GameManager.Instance.completeBath = 0;
		GameManager.Instance.VectCheck = true;
		GameManager.Instance.ShowerSwitching = true;
		// Water draws above soap (15 over 10), so the spray shows on top where the two overlap.
		GameObject.Find ("SoapParticle").renderer.sortingOrder = 10;
		GameObject.Find ("WaterParticle").renderer.sortingOrder = 15;
		
		
		
		iTween.ScaleTo (GameObject.Find ("waterlayer"), iTween.Hash ("scale", new Vector3 (0.8f, 0.9f, 0),
		                                                             "Time", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.pingPong));
		
		iTween.ScaleTo (GameObject.Find ("Pointer"), iTween.Hash ("scale", new Vector3 (0.35f, 0.35f, 0),
		                                                          "Time", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.pingPong));
		
		switch (GameManager.Instance.selDog) {
		case 1:
			// A 0.005-second linear tween makes the move effectively instant; selDog values
			// outside 1–4 leave every dog where it is.
			iTween.MoveTo (GameObject.Find ("Dog1"), iTween.Hash ("x", 0f, "y", -0.9005117f, "Delay", 0.0f,
			                                                      "time", 0.005f, "easetype", iTween.EaseType.linear));
			break;
		case 2:
			iTween.MoveTo (GameObject.Find ("Dog2"), iTween.Hash ("x", 0f, "y", -0.9005117f, "Delay", 0.0f,
			                                                      "time", 0.005f, "easetype", iTween.EaseType.linear));
			break;
		case 3:
			iTween.MoveTo (GameObject.Find ("Dog3"), iTween.Hash ("x", 0f, "y", -0.9005117f, "Delay", 0.0f,
			                                                      "time", 0.005f, "easetype", iTween.EaseType.linear));
			break;
		case 4:
			iTween.MoveTo (GameObject.Find ("Dog4"), iTween.Hash ("x", 0f, "y", -0.9005117f, "Delay", 0.0f,
			                                                      "time", 0.005f, "easetype", iTween.EaseType.linear));
			break;			
		}
		AdsHandler.Instance.ShowChartboost();
	}

	void StartShower() {
		
		// The else branch runs only while the water is on, so calls alternate on and off. Once the
		// counter reaches 3, this branch can't fire again, so the water can only be switched off.
		if (GameManager.Instance.ShowerSwitching && GameManager.Instance.completeBath == 2) {
			iTween.MoveTo (GameObject.Find ("Pointer"), iTween.Hash ("x", 6f, "Delay", 0f, "Time", 0f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("WaterParticle").particleSystem.Play ();
			GameManager.Instance.ShowerSwitching = false;
			GameManager.Instance.completeBath = GameManager.Instance.completeBath + 1;
			GameObject.Find("WaterSound").audio.Play(); 
		}
		
		else if (!GameManager.Instance.ShowerSwitching) {
			GameObject.Find ("WaterParticle").particleSystem.Stop ();
			GameManager.Instance.ShowerSwitching = true;
			GameObject.Find("WaterSound").audio.Stop(); 
		}		
	}

	
	
	void Update () {
		if (Input.GetKey (KeyCode.Escape)) {
			
			// Escape goes back one scene by build index.
			Application.LoadLevel (Application.loadedLevel - 1);
		}		

		// This holds on every frame while the counter stays 3, so the tweens and Wait coroutines
		// are started again each frame.
		if (GameManager.Instance.completeBath == 3) {
			StartCoroutine ("Wait");
			
			iTween.ScaleTo (GameObject.Find ("NextButton"), iTween.Hash ("scale", new Vector3 (0.6f, 0.6f, 0), "Time", 1f, "easetype",
			                                                             iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.loop));
			
			
			iTween.MoveTo (GameObject.Find ("NextButton"), iTween.Hash ("x", 3.975953f, "Time", 0.5f, "easetype", iTween.EaseType.linear));
			
			Debug.Log ("NextButtonTimes");
			
			switch (GameManager.Instance.selDog) {
			case 1:
				StartCoroutine ("Wait");
				
				break;
			case 2:
				
				StartCoroutine ("Wait");
				break;
			case 3:
				StartCoroutine ("Wait");
				break;
			case 4:
				StartCoroutine ("Wait");
				break;			
			}
		}
		
	}
	
	
	
	IEnumerator Wait() {
		yield return new WaitForSeconds(3);
		switch (GameManager.Instance.selDog) {
		case 1:
			
			GameObject.Find ("BU1").renderer.sortingOrder = 0;
			break;
		case 2:
			
			GameObject.Find ("BU2").renderer.sortingOrder = 0;
			break;
		case 3:
			
			GameObject.Find ("BU3").renderer.sortingOrder = 0;
			break;
		case 4:
			
			GameObject.Find ("BU4").renderer.sortingOrder = 0;
			break;			
		}
	}

	IEnumerator PlayNow() {
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(Application.loadedLevel+1);
	}
	
	void Next() {
		StartCoroutine ("PlayNow");
		GameObject.Find ("ClickButton").audio.Play ();	
	}
}
