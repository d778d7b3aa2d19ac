using UnityEngine;

public class SoundController : MonoBehaviour {
	
	
	
	// Use this for initialization
	void Start () {
		// Kept across scenes so the advert countdown continues between them; the copy that a scene
		// loaded again brings is dropped, so one countdown runs.
		if (FindObjectsOfType (typeof (SoundController)).Length > 1)
			Destroy (gameObject);
		else
			DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update () {



		// Counts 60 seconds down only while no advert is ready, then resets to 60 and requests an
		// interstitial once.
		if (GameManager.Instance.IsAdReady == false) {
			GameManager.Instance.TimeObject-=Time.deltaTime;
			if (GameManager.Instance.TimeObject<=0f) {
				GameManager.Instance.TimeObject=60f;

                                                                                                                   
					if(GameManager.Instance.IsAdReady==false)
					{
					GameManager.Instance.IsAdReady=true;
					AdsHandler.Instance.InitializeAdmobInterstitial ();
				}




				
				
			}//TimeObject
			
			
			
		}
		


		
	}//Update
	
	
}//class
