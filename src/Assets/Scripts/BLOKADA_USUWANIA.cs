using UnityEngine;

//NIE USUWAC - SCRIPT ZAPEWNIAJACY BRAK POSTORSUGOWANIA PRZY PRZELACZENIU SCEN (np. miedzy menu a gra w teory)
public class BLOKADA_USUWANIA : MonoBehaviour {


	/// <summary>
	/// Only the first instance is kept. A later copy, arriving when a scene is loaded again,
	/// destroys its own object, so only one survives scene changes.
	/// </summary>
	private static BLOKADA_USUWANIA _instance;  //ZASTRZEZONE



	// Use this for initialization
	void Awake ()
	{
		
//NIE USUWAC - SCRIPT ZAPEWNIAJACY BRAK POSTORSUGOWANIA PRZY PRZELACZENIU SCEN (np. miedzy menu a gra w teory)
		if(!_instance)
		{
			_instance = this;
		}
		else
		{
			Destroy(gameObject);
		}
		DontDestroyOnLoad(gameObject);
//KONIEC
	
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	



	}
}
