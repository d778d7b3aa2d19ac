/*
 * Holds game-wide state in one lazily created object that every script reaches through Instance;
 * it is not a component, so its values outlive scene loads.
 */
using UnityEngine;

public class GameManager
{
	static GameManager instance;
	
	
	public Vector3 DefaultVect;

	//To reset Snappables
	public bool VectCheck=false;
	


	public int selDog=2;




	/// <summary>
	/// Raised by one for each dog piece placed.
	/// </summary>
	public int PuzzleEnd=0;
	public bool ShowerSwitching=false;
	public bool SoapApplied=false;
	public bool ShampooApplied=false;

	public bool TakenBath=false;
	
	public bool FinishGame=false;


	public int completeBath=0;
	public bool check=false; 
	
	private GameManager(){

	}
	
	public static GameManager Instance{
		get{
			if(instance==null){
				instance=new GameManager();
			}
			return instance;
		}
	}


	/// <summary>
	/// For Interstitial Ads
	/// </summary>

	public float TimeObject=60f;  

	public bool IsAdReady=false;
	
	
}//GameManager
