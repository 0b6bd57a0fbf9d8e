using UnityEngine;

public class scorecounter : MonoBehaviour {
	
	private int counter;
	private int counter2;
	private int plusThisScore;
	private int plus;
	public static int score;
	public static int tappeditems = 0;
	public static bool first;
	public static bool second;
	public static bool third;
	public static bool fourth;
	public static bool fifth;
	
	void Start () {
		counter=0;
		counter2=0;
		
		tappeditems=0;
		score=0;
		second=false;
		first=false;
		third=false;
		fourth=false;
		fifth=false;
		
		
		
		// tap values are read once here; later changes are ignored.
		plusThisScore=tap.count;
		plus=tap.tappeditem;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		// Counts score up by one per frame to tap.count, then tappeditems in steps of 50 up to
		// tap.tappeditem.
		if(counter<plusThisScore)
		{
			score++;
			
			counter++;
			
		}
		else if((counter==plusThisScore)&& (counter2<plus))
		{
			
			tappeditems+=50;
			
			counter2+=50;
		}
		
		// first is set only when tap.tappeditem is a multiple of 50. Once set, the one star flag
		// that the run earned (tap.star2 to tap.star5) follows in the same frame.
		if(counter2==plus) first=true;
		if(first==true && tap.star2) second=true;
		if(first==true && tap.star3) third=true;
		if(first==true && tap.star4) fourth=true;
		if(first==true && tap.star5) fifth=true;
		
	}
	void OnGUI()
	{

		
		
	}
}
