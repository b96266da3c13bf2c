using UnityEngine;

public class KATEGORIA : MonoBehaviour
{
public string nazwa;
/// <summary>
/// Each entry is one phrase. nowa_runda needs at least one entry, with at most 16 characters each.
/// </summary>
public string[] elementy;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
