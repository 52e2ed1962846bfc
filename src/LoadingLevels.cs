/*
 * Covers the screen with a stretched texture while a level loads, if
 * AdatGyujto.NincsenKilepveAMenubol is 3.
 */
using UnityEngine;

public class LoadingLevels : MonoBehaviour
{
    
    public	Texture loadingTexture;
    bool loading = true;
    
	void Awake()
	{
		// Survives scene changes, so the overlay keeps being drawn during the load.
		DontDestroyOnLoad(gameObject);
	}
    	
	void Update () 
	{
		if (Application.isLoadingLevel && AdatGyujto.NincsenKilepveAMenubol==3) 
		{
			loading = true;
		}
		
		else 
		{
			loading = false;
		}
		
	}
	
	void OnGUI()
	{
		if (loading == true) 
		{		
			GUI.DrawTexture( new Rect( 0, 0, Screen.width, Screen.height ), loadingTexture, ScaleMode.StretchToFill);
		}
	}
}
