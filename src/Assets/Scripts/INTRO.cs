using UnityEngine;

public class INTRO : MonoBehaviour {

	public int czas;
	public string level_name;

	// Use this for initialization
	void Start ()
	{
	// czas is in seconds. level_name must be a scene in the build.
	Invoke("zmien",czas);	
	}
	
	void zmien ()
	{
		Application.LoadLevel(level_name);	
	}	
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
