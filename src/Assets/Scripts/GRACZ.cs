/*
 * Keeps a player's three counters, nagrody, wycieczki and kasa, and reads, adds to, subtracts from
 * or zeroes one of them chosen by an exact string key.
 */
using UnityEngine;

public class GRACZ {

	public int nagrody;
	public int wycieczki;
	public int kasa;

	public void zeruj()
	{
		nagrody=0;
		wycieczki=0;
		kasa =0;	
	}
	/// <summary>
	/// An unknown key returns 0, the same value as a zeroed counter.
	/// </summary>
	public int zwroc (string co)
	{
		if(co=="nagrody")
		{
			return(nagrody);
		}
		if(co=="wycieczki")
		{
			return(wycieczki);	
		}
		if(co=="kasa")
		{
			return(kasa);	
		}
		return (0);
	}
	/// <summary>
	/// A key that matches none of the three names changes nothing, and ile is added as given, so a
	/// negative ile subtracts.
	/// </summary>
	public void dodaj(int ile, string co)
	{
		
		if(co=="nagrody")
		{
			nagrody += ile;
			
		}
		if(co=="wycieczki")
		{
			wycieczki += ile;
			
		}
		if(co=="kasa")
		{
			kasa += ile;
			
		}		
	
	}
	public void odejmij(int ile, string co)
	{
		
		if(co=="nagrody")
		{
			nagrody -= ile;
			
		}
		if(co=="wycieczki")
		{
			wycieczki -= ile;
			
		}
		if(co=="kasa")
		{
			kasa -= ile;
			
		}		
	
	}


	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
