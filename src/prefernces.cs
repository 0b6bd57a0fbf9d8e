/*
 * At scene start, enables one of two control objects and one of three level packs, chosen from the
 * DualMode preference string and the Mission integer.
 */
using UnityEngine;

public class prefernces : MonoBehaviour {

	public GameObject control1;
	public GameObject control2;
	
		public GameObject cam1;
		public GameObject cam2;
		public GameObject cam3;
	GameObject[] gameobj;


	public GameObject Level1pack;
	public GameObject Level2pack;
	public GameObject Level3pack;

	void Start () {

		// All packs start hidden, so a Mission value other than 1, 2 or 3 leaves none active.
		Level1pack.SetActive (false);
		Level2pack.SetActive (false);
		Level3pack.SetActive (false);
	
		// DualMode "True" enables control1 and "False" enables control2; any other value,
		// including an unset key, changes neither control and shows no pack.
		if((PlayerPrefs.GetString("DualMode") == "True"))
		{
			print ("scene1");
			control1.SetActive (true);
			control2.SetActive (false);
			if ((PlayerPrefs.GetInt("Mission") == 1))
			{
			Level1pack.SetActive (true);
			Level2pack.SetActive (false);
			Level3pack.SetActive (false);
		}
			else if ((PlayerPrefs.GetInt("Mission") == 2))
			{
				Level1pack.SetActive (false);
				Level2pack.SetActive (true);
				Level3pack.SetActive (false);
			}
			else if ((PlayerPrefs.GetInt("Mission") == 3))
			{
				Level1pack.SetActive (false);
				Level2pack.SetActive (false);
				Level3pack.SetActive (true);
			}
		
	}
		else if((PlayerPrefs.GetString("DualMode") == "False"))
		{			
			control1.SetActive (false);
			control2.SetActive (true);

					// Mission selection matches the dual branch; only the control object differs.
					if ((PlayerPrefs.GetInt("Mission") == 1))
					{
			Level1pack.SetActive (true);
			Level2pack.SetActive (false);
			Level3pack.SetActive (false);
		}
					else if ((PlayerPrefs.GetInt("Mission") == 2))
					{
						Level1pack.SetActive (false);
						Level2pack.SetActive (true);
						Level3pack.SetActive (false);
					}
					else if ((PlayerPrefs.GetInt("Mission") == 3))
					{
						Level1pack.SetActive (false);
						Level2pack.SetActive (false);
						Level3pack.SetActive (true);
					}
	}
}
	
	
	void Update () {

	}
}
