/*
 * Scrolls box sideways at a speed set from the forward and back inputs of the controls component
 * on hrass3, which are read every frame. When isLooping is set, it also moves background children
 * that have fallen behind the camera to the end of the row. Holding forward alone compounds
 * tempspeed and feeds it to speed.x. Releasing forward resets speed.x to initialspeed and lets
 * tempspeed decay.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class scrollingscript : MonoBehaviour 
{
	private List <Transform> backgroundPart;
	public bool isLooping;
	public GameObject box;
	public Vector2 speed = new Vector2(2,2);
	public double timenumber = 1;
	public float tempspeed = 1f;
	public float initialspeed;
	
	public Vector2 speedfake2 = new Vector2(2,2);
	public Vector2 direction = new Vector2(-1,0);
	public Vector3 movement = new Vector3();
	public float faketimenumber = 1f;
	public float number = 1f;
	public float tempnumber = 1f;
	
	public float randomnum;
	public float forwardinput;
	public float backinput;
	
	public float boo = 1f;
	public scrollingscript()
	{
	}
	void Awake()
	{
	}
	/// <summary>
	/// Rebuilds movement's x and y every frame, so the in-place deltaTime scaling in move never
	/// compounds; this must run before move.
	/// </summary>
	void updatemove() 
	{
		movement.x = speed.x * direction.x;
		movement.y = speed.y * direction.y;
	}
	void move() 
	{
	movement *= Time.deltaTime;
	box.transform.Translate(movement);
	}
	
	void Start () 
	{
		// Start replaces the default x-speed of 2 with 6. With direction's field default of (-1,
		// 0), box moves left only until forward is held.
		initialspeed = 6;
		speed.x = initialspeed;
		tempspeed = initialspeed;
		
		
	
		if(isLooping)
		{	
	
			backgroundPart = new List<Transform>();

			for(int i = 0; i< transform.childCount; i++)
			{
				Transform child = transform.GetChild(i);
				
				if(child.renderer != null)
				{
					backgroundPart.Add(child);
			
				}
			}
			
			// Sorting by x puts the leftmost part first, which is the only one Update checks for
			// recycling.
			backgroundPart = backgroundPart.OrderBy(
			t => t.position.x).ToList();
			
		}
	}
	
	
	
	
	void Update()
	{		
		GameObject hrs3 = GameObject.Find("hrass3");
		
		controls reffconts = hrs3.GetComponent<controls>();
		
		forwardinput = reffconts.forwardinput;
		backinput = reffconts.backinput;
		

		if(forwardinput == 1 && backinput == 0)
		{
			boo = 2f;
			randomnum = 0;

			// speed.x takes tempspeed before this frame's growth, so a change shows one frame
			// later. Growth compounds: tempnumber rises by deltaTime/200 per frame below 20 and by
			// deltaTime/500 between 20 and 30, and tempspeed does not grow at exactly 20 or from
			// 30 up.
			speed.x = tempspeed;
			number = tempnumber;
	
			if(tempspeed < 20f)
			{
				//time multipler
				tempnumber += Time.deltaTime/200;
				tempspeed *= tempnumber;
			}
			
			if(tempspeed > 20f && tempspeed < 30f)
			{
				//time multipler
				tempnumber += Time.deltaTime/500;
				tempspeed *= tempnumber;
			}
		}
		
		if(forwardinput == 0)
		{
			
			speed.x = initialspeed;
			number = 1;
			boo = 1;
		}
			
			// Without forward input tempspeed drops by an amount that keeps increasing, since
			// randomnum grows from 0 again after each forward press.
			if(boo == 1)
			{
			
			if(tempspeed > initialspeed && tempspeed < 20f)
			{
				//time multipler
				tempnumber -= Time.deltaTime/200;
				randomnum += Time.deltaTime/10;
				tempspeed -= randomnum;
			}
			
			if(tempspeed > 20f && tempspeed < 33f)
			{
				//time multipler
				tempnumber -= Time.deltaTime/500;
				randomnum += Time.deltaTime/10;
				tempspeed -= randomnum;
			}
				
			}
			
	
		if(isLooping)
		{
				
			Transform obj = backgroundPart.FirstOrDefault();
			
			if(obj != null)
			{
				
				if(obj.position.x < Camera.main.transform.position.x )
				{
					if(!obj.renderer.IsVisibleFrom(Camera.main))
					{
						Transform lastobj = backgroundPart.LastOrDefault();
						Vector3 lastpos = lastobj.transform.position;
						Vector3 lastsize = (lastobj.renderer.bounds.max - lastobj.renderer.bounds.min);
						
						// Places the part 30 units past the last part's pivot plus its width, so a
						// last part at x 100 that is 50 wide puts it at 180. Moving it to the
						// list's end keeps the list ordered left to right.
						obj.position = new Vector3(lastpos.x + lastsize.x + 30f,obj.position.y,obj.position.z);
						backgroundPart.Remove(obj);
						backgroundPart.Add(obj);
						
					}
				}
			}			
		}
		updatemove();
		move();
		
	}
}
