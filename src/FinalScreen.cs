/*
 * Plays the end-screen animations once when the scene starts, and loads the previous scene by
 * build index while Escape is held. The tweens match the finish sequence in Dressing.Update,
 * except that no particles are started and no dog is moved.
 */
using UnityEngine; 

public class FinalScreen : MonoBehaviour 
{
	void Start () 
	{
		// Order 10 draws the stars above sprites with lower sorting orders; the particle system is
		// not started here.
		GameObject.Find("Stars").renderer.sortingOrder = 10;

		// The lights turn 20 degrees in opposite directions once, at speed 50, then stop.
		iTween.RotateBy(GameObject.Find("Light1"), iTween.Hash("z", -20.0f, "looptype", iTween.LoopType.none,"speed",50f,"easetype", iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find("Light2"), iTween.Hash("z", 20.0f, "looptype", iTween.LoopType.none,"speed",50f,"easetype", iTween.EaseType.linear));
		
		iTween.RotateBy(GameObject.Find("RePlayText"), iTween.Hash("z", -360.0f, "looptype", iTween.LoopType.none,"speed",100f,"easetype", iTween.EaseType.linear));

		// pingPong makes each text swing a full turn forward and back without end.
		iTween.RotateBy(GameObject.Find("RateUsText"), iTween.Hash("z", 360.0f, "looptype", iTween.LoopType.pingPong,"speed",300f,"easetype", iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find("RateUsText1"), iTween.Hash("z", 360.0f, "looptype", iTween.LoopType.pingPong,"speed",300f,"easetype", iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find("RateUsText2"), iTween.Hash("z", 360.0f, "looptype", iTween.LoopType.pingPong,"speed",300f,"easetype", iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find("RateUsText3"), iTween.Hash("z", 360.0f, "looptype", iTween.LoopType.pingPong,"speed",300f,"easetype", iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find("RateUsText4"), iTween.Hash("z", 360.0f, "looptype", iTween.LoopType.pingPong,"speed",300f,"easetype", iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find("RateUsText5"), iTween.Hash("z", 360.0f, "looptype", iTween.LoopType.pingPong,"speed",300f,"easetype", iTween.EaseType.linear));

		iTween.ScaleTo(GameObject.Find("HomeButton"),iTween.Hash("scale",new Vector3(1.1f,1.1f,5),"Time",1f, "easetype", iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("RePlayButton"),iTween.Hash("scale",new Vector3(1.1f,1.1f,0.0f),"Time",1f, "easetype", iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("RateUsButton"),iTween.Hash("scale",new Vector3(1.1f,1.1f,0.0f),"Time",1f, "easetype", iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.pingPong));

		// After 0.5 s of rotation iTween sends ShampooSplasha to this object.
		iTween.RotateTo(GameObject.Find("Shampoo"),iTween.Hash("rotation",new Vector3(0.0f,0.0f,102.78f),"time",0.5f,"oncomplete", "ShampooSplasha", "oncompletetarget", this.gameObject));
	}

	void Update () 
	{
	    // GetKey stays true while the key is held; the scene one build index below the current one
	    // is loaded.
	    if( Input.GetKey( KeyCode.Escape ) ) 
		{
			Application.LoadLevel(Application.loadedLevel - 1); 
	    }
	}
}
