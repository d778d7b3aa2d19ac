/*
 * Lets the player drag a collider-backed object with the mouse and, for objects with certain
 * names, checks on each drag frame whether the object lies inside a target rectangle. Mouse down
 * stores the grab offset and, when VectCheck is set, the start position that mouse up restores.
 * The three events let other scripts follow press, move and release. A dog piece dropped in its
 * rectangle adds one to PuzzleEnd and loses this component. Soap and shampoo move completeBath
 * from 0 to 1 to 2 and start timed iTween sequences.
 */
using UnityEngine;
using System;
using System.Collections;



/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp are only sent to objects with a collider, so the
/// attribute makes sure one exists.
/// </summary>
[RequireComponent (typeof (BoxCollider))]
public class Drag : MonoBehaviour {


	Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the pointer at grab time. It is added back on each
	/// drag frame so the object keeps the point where it was grabbed, instead of snapping its pivot
	/// under the pointer.
	/// </summary>
	Vector3 offset;
	bool dragging;

	
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	void OnMouseDown(){
		dragging=true;

		// Example: an object at (2, 1) with the pointer mapped to (1.5, 1) gives an offset of
		// (0.5, 0); a later pointer at (3, 0) then places the object at (3.5, 0).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Screen.showCursor=false;
		if(ActionDownEvent!=null){
			ActionDownEvent();
		}


		if (GameManager.Instance.VectCheck) {
			GameManager.Instance.DefaultVect=gameObject.transform.position;
		}
		

	}

	void OnMouseDrag(){

		Vector3 mousePoint= new Vector3(Input.mousePosition.x,	Input.mousePosition.y,	screenPoint.z);

		Vector3 curPosition = Camera.main.ScreenToWorldPoint (mousePoint) + offset;
		transform .position=curPosition;
		if(ActionMoveEvent!=null){
			ActionMoveEvent();
		}
		
		// Each named piece has its own rectangle, tested with strict bounds on every drag frame.
		// For example, Dog3 at (-1.0, 0.5) passes all four tests, while x = 0.07 exactly fails the
		// first.
		if (transform.gameObject.transform.name == "Dog3") {




			if(gameObject.transform.position.x<0.07f){
				if(gameObject.transform.position.x>-2.01f){
					if(gameObject.transform.position.y<1.68f){
						if(gameObject.transform.position.y>-0.36f){
							
							GameManager.Instance.PuzzleEnd=GameManager.Instance.PuzzleEnd+1;


							Debug.Log("in Dog3");
							
							// Removing the component stops further drag frames, so PuzzleEnd rises
							// only once per piece; the removal then triggers OnDestroy. The paired
							// object is drawn above and the dragged piece below.
							Destroy (GameObject.Find ("Dog3").GetComponent<Drag>());
							GameObject.Find("Dog33").renderer.sortingOrder=3;
							GameObject.Find("Dog3").renderer.sortingOrder=0;
							
							GameObject.Find ("DuckSound").audio.Play();
						}
						else{
							Debug.Log ("out Dog3");
						}
					}
					else{
						Debug.Log ("out Dog3");
					}
				}
				else{
					Debug.Log ("out Dog3");
				}
			}
			else{
				Debug.Log ("out Dog3");
			}
		}





		if (transform.gameObject.transform.name == "Dog1") {
			if(gameObject.transform.position.x<3.57f){
				if(gameObject.transform.position.x>1.62f){
					if(gameObject.transform.position.y<-1.08f){
						if(gameObject.transform.position.y>-2.89f){								
							Debug.Log("in Dog1");
							
							GameManager.Instance.PuzzleEnd=GameManager.Instance.PuzzleEnd+1;
							
							
							
							Destroy (GameObject.Find ("Dog1").GetComponent<Drag>());
							GameObject.Find("Dog11").renderer.sortingOrder=3;
							GameObject.Find("Dog1").renderer.sortingOrder=0;
							
							GameObject.Find ("DuckSound").audio.Play();
						}
						else{
							Debug.Log ("out Dog1");
						}
					}
					else{
						Debug.Log ("out Dog1");
					}
				}
				else{
					Debug.Log ("out Dog1");
				}
			}
			else{
				Debug.Log ("out Dog1");
			}
		}



		if (transform.gameObject.transform.name == "Dog2") {
			
			if(gameObject.transform.position.x<3.54f){
				if(gameObject.transform.position.x>1.68f){
					if(gameObject.transform.position.y<1.71f){
						if(gameObject.transform.position.y>-0.19f){	
							
							
							
							Debug.Log("in Dog2");
							
							GameManager.Instance.PuzzleEnd=GameManager.Instance.PuzzleEnd+1;
							
							
							Destroy (GameObject.Find ("Dog2").GetComponent<Drag>());
							GameObject.Find("Dog22").renderer.sortingOrder=3;
							GameObject.Find("Dog2").renderer.sortingOrder=0;
							
							GameObject.Find ("DuckSound").audio.Play();
						}
						else{
							Debug.Log ("out Dog2");
						}
					}
					else{
						Debug.Log ("out Dog2");
					}
				}
				else{
					Debug.Log ("out Dog2");
				}
			}
			else{
				Debug.Log ("out Dog2");
			}
		}


		
		if (transform.gameObject.transform.name == "Dog4") {
			
			if(gameObject.transform.position.x<0.37f){
				if(gameObject.transform.position.x>-1.96f){
					if(gameObject.transform.position.y<-1.01f){
						if(gameObject.transform.position.y>-2.98f){	
							
							
							
							Debug.Log("in Dog4");
							
							GameManager.Instance.PuzzleEnd=GameManager.Instance.PuzzleEnd+1;
							
							
							Destroy (GameObject.Find ("Dog4").GetComponent<Drag>());
							GameObject.Find("Dog44").renderer.sortingOrder=3;
							GameObject.Find("Dog4").renderer.sortingOrder=0;
							
							GameObject.Find ("DuckSound").audio.Play();
						}
						else{
							Debug.Log ("out Dog4");
						}
					}
					else{
						Debug.Log ("out Dog4");
					}
				}
				else{
					Debug.Log ("out Dog4");
				}
			}
			else{
				Debug.Log ("out Dog4");
			}
		}
		
		
		
		
		if (transform.gameObject.transform.name == "soap") {
			// Both tweens are issued on every soap drag frame. Because Time is 0 each move is
			// instant: the Pointer jumps to x = 6 at once, then jumps to a fixed point five
			// seconds later.
			iTween.MoveTo(GameObject.Find("Pointer"),iTween.Hash("x",6.0f,"Delay",0.0f,"Time",0.0f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find("Pointer"), iTween.Hash ("x", 4.10774f, "y",-1.487798f, "Delay", 5.0f,"Time",0.0f,"easetype", iTween.EaseType.linear));



			
			if(gameObject.transform.position.x<2.05f){
				if(gameObject.transform.position.x>-1.46f){
					if(gameObject.transform.position.y<0.89f){
						if(gameObject.transform.position.y>-1.59f){
							// A completeBath of 0 means no bath step is done yet; raising it to 1
							// below makes this block run once and unlocks the shampoo step.
							if(GameManager.Instance.completeBath==0){
								GameObject.Find ("SoapParticle").particleSystem.Play();
								// After six seconds the soap slides to x = 12 over one second, and
								// its oncomplete message calls BubbleUp on this object.
								iTween.MoveTo(GameObject.Find("soap"),iTween.Hash("x",12.0f,"Delay",6.0f,"Time",1f,"easetype",iTween.EaseType.linear,"oncomplete","BubbleUp","oncompletetarget",gameObject));
								Debug.Log ("Using Soap");
								
								// Every value from 1 to 4 starts the same coroutine, which picks
								// the object by selDog itself; any other value starts nothing.
								switch(GameManager.Instance.selDog){
								case 1:
									StartCoroutine ("PlayNow");
									break;
									
								case 2:
									StartCoroutine ("PlayNow");
									break;
									
								case 3:
									StartCoroutine ("PlayNow");
									break;
									
								case 4:
									StartCoroutine ("PlayNow");
									break;
								}//switch
								GameManager.Instance.completeBath=GameManager.Instance.completeBath+1;
							}//If
						}
						else
						{
							// Leaving the rectangle stops the lather particles; inside it with
							// completeBath already past 0, they are left as they are.
							GameObject.Find ("SoapParticle").particleSystem.Stop();
						}
					}
					else
					{
						GameObject.Find ("SoapParticle").particleSystem.Stop();
					}
				}
				else
				{
					GameObject.Find ("SoapParticle").particleSystem.Stop();
				}
			}
			else
				{
				GameObject.Find ("SoapParticle").particleSystem.Stop();
				}
			
			// Checking isPlaying keeps the sound from restarting on each frame while it is already
			// playing.
			if(!GameObject.Find ("DuckSound").audio.isPlaying)
				GameObject.Find ("DuckSound").audio.Play();
		}//Soap
		
		
		
		
		
		
		if (transform.gameObject.transform.name == "Shampoo") {

			iTween.MoveTo(GameObject.Find("Pointer"),iTween.Hash("x",8.0f,"Delay",0.0f,"Time",0.0f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find("Pointer"), iTween.Hash ("x", 0.09910583f, "y",1.75f, "Delay", 5.0f,"Time",0.0f,"easetype", iTween.EaseType.linear,"oncomplete","Next1","oncompletetarget",gameObject));



			// The shampoo uses the soap's rectangle but only counts once completeBath is 1, that
			// is, after the soap step.
			if(gameObject.transform.position.x<2.05f){
				if(gameObject.transform.position.x>-1.46f){
					if(gameObject.transform.position.y<0.89f){
						if(gameObject.transform.position.y>-1.59f){
							if(GameManager.Instance.completeBath==1){
								GameManager.Instance.completeBath=GameManager.Instance.completeBath+1;

								
								Debug.Log("Next1");
								
								// With Drag gone, no drag frame sets the position any more, so the
								// scripted moves below are not overwritten by the pointer.
								Destroy(GameObject.Find("Shampoo").GetComponent<Drag>());
								
								
								// Timeline from this frame: slide to x = 0 at 0.5 s, tilt at 1.5
								// s, bubbles grow from 2 s and drift from 2.5 or 2.7 s for 3 s,
								// stars grow at 3.5 s, tilt back at 4 s, exit at 4.2 s.
								iTween.MoveTo(GameObject.Find("Shampoo"),iTween.Hash("x",0.0f,"y",-1.35531f,"Delay",0.5f,"Time",1.0f,"easetype",iTween.EaseType.linear));
								
								
								iTween.RotateTo(GameObject.Find ("Shampoo"),iTween.Hash("rotation",new Vector3 (0,0,85.72f),"Delay",1.5f,"time",0.5f));
								
								
								iTween.RotateTo(GameObject.Find ("Shampoo"),iTween.Hash("rotation",new Vector3 (0,0,0),"Delay",4f,"time",0.5f));
								
								
								
								iTween.MoveTo(GameObject.Find("Shampoo"),iTween.Hash("x",-8.0f,"y",-1.35531f,"Delay",4.2f,"Time",1.0f,"easetype",iTween.EaseType.linear));
								
								
								
								
								Debug.Log ("Using Shampoo");
								
								
								
								// ScaleTo
								
								
								
								// Bubble Right Body
								
								iTween.ScaleTo(GameObject.Find("Bubble1"), iTween.Hash("scale",new Vector3(1.0f,1.0f,0.0f),"Delay",2.0f,"time",1.0f,"easetype",iTween.EaseType.linear));
								
								
								
								
								iTween.MoveTo(GameObject.Find ("Bubble1"),iTween.Hash("x",2.845133f,"y",-1.35531f,"Delay",2.5f,"Time",3.0f,"easetype",iTween.EaseType.linear));
								
								
								// Bubble Body
								iTween.ScaleTo(GameObject.Find("Bubble2"), iTween.Hash("scale",new Vector3(1.0f,1.0f,0.0f),"Delay",2.0f,"time",1.0f,"easetype",iTween.EaseType.linear));
								
								iTween.MoveTo(GameObject.Find ("Bubble2"),iTween.Hash("x",2.0f,"y",-1.35531f,"Delay",2.5f,"Time",3.0f,"easetype",iTween.EaseType.linear));
								
								
								
								
								
								//Left Body Bubble
								
								iTween.ScaleTo(GameObject.Find("Bubble3"), iTween.Hash("scale",new Vector3(1.0f,1.0f,0.0f),"Delay",2.0f,"time",1.0f,"easetype",iTween.EaseType.linear));
								
								iTween.MoveTo(GameObject.Find ("Bubble3"),iTween.Hash("x",-1.545133f,"y",-0.85531f,"Delay",2.7f,"Time",3.0f,"easetype",iTween.EaseType.linear));
								
								
								//Bubble4
								iTween.ScaleTo(GameObject.Find("Bubble4"), iTween.Hash("scale",new Vector3(1.0f,1.0f,0.0f),"Delay",2.0f,"time",1.0f,"easetype",iTween.EaseType.linear));
								
								iTween.MoveTo(GameObject.Find ("Bubble4"),iTween.Hash("x",0.8037108f,"y",-1.81803f,"Delay",2.7f,"Time",3.0f,"easetype",iTween.EaseType.linear));
								
								
								
								
								
								
								//Bubble6
								
								iTween.ScaleTo(GameObject.Find("Bubble6"), iTween.Hash("scale",new Vector3(1.0f,1.0f,0.0f),"Delay",2.0f,"time",1.0f,"easetype",iTween.EaseType.linear));
								
								iTween.MoveTo(GameObject.Find ("Bubble6"),iTween.Hash("x",-2.602021f,"y",-1.082494f,"Delay",2.7f,"Time",3.0f,"easetype",iTween.EaseType.linear));
								
								
								
								
								
								//Right Bubble Body Less
								
								iTween.ScaleTo(GameObject.Find("Bubble5"), iTween.Hash("scale",new Vector3(1.0f,1.0f,0.0f),"Delay",2.0f,"time",1.0f,"easetype",iTween.EaseType.linear));
								
								iTween.MoveTo(GameObject.Find ("Bubble5"),iTween.Hash("x",-0.9719837f,"y",-1.902117f,"Delay",2.7f,"Time",3.0f,"easetype",iTween.EaseType.linear));
								
								
								iTween.ScaleTo(GameObject.Find("StarsFather"), iTween.Hash("scale",new Vector3(1.0f,1.0f,0.0f),"Delay",3.5f,"time",1.0f,"easetype",iTween.EaseType.linear));
								
							}
						}
					}
				}
			}
			
			if(!GameObject.Find ("DuckSound").audio.isPlaying)
				GameObject.Find ("DuckSound").audio.Play();
		}
		
		
	}//Drag
	
	void BubbleUp()
	{
		// Runs when the soap's exit tween ends, so the soap can no longer be dragged.
		Destroy(GameObject.Find("soap").GetComponent<Drag>());
		Debug.Log("Bubble Up");
	}
	
	
	
	/// <summary>
	/// Waits five seconds, then raises the BU object for the selected dog to sorting order 10,
	/// above the pieces at 3 or 0. selDog is read after the wait.
	/// </summary>
	IEnumerator PlayNow(){
		
		yield return new WaitForSeconds(5);
		
		
		switch (GameManager.Instance.selDog) {
		case 1:
			GameObject.Find ("BU1").renderer.sortingOrder=10;
			break;
		case 2:
			GameObject.Find ("BU2").renderer.sortingOrder=10;
			break;
		case 3:
			GameObject.Find ("BU3").renderer.sortingOrder=10;
			break;
		case 4:
			GameObject.Find ("BU4").renderer.sortingOrder=10;
			break;
		}//Switch
	}//PlayNow
	
	/// <summary>
	/// Receives, by name, the oncomplete message of the shampoo's delayed Pointer move; it has no
	/// body.
	/// </summary>
	void Next1()
	{
	}


	void OnMouseUp(){
		dragging=false;
		Screen.showCursor = true;
		if(ActionUpEvent!=null){
			ActionUpEvent();
		}

		if (GameManager.Instance.VectCheck) {
			// Whenever VectCheck is on, the object goes back to where it was pressed, which undoes
			// the drag.
			gameObject.transform.position=GameManager.Instance.DefaultVect;
		}
	}

	/// <summary>
	/// A piece placed mid-drag loses this component and gets no OnMouseUp, so its release ends here,
	/// where it stays.
	/// </summary>
	void OnDestroy(){
		if(dragging){
			Screen.showCursor = true;
			if(ActionUpEvent!=null){
				ActionUpEvent();
			}
		}
	}
}
