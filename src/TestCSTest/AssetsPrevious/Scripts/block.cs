using UnityEngine;

public class block : MonoBehaviour {
		//sides: set from the block's position when it is made
		//side : names the side 
	public GameObject blockspawn;
	public bool sides=true;
	public int side=1;
	public float frontX;
	public float frontZ;

	// Use this for initialization
	void Start () {

		ball.posY = -5;
		controller.blocksRemaining++; //adds to the amount of blocks remaining, so that once all the blocks are destroyed, it can then switch to the second round 

		//makes the block the correct size/shape depending on its position 
		if (this.transform.localPosition.x >= 4.9f || this.transform.localPosition.x <= -4.9f){
				// Blocks on the x = ±5 faces are thin in x and span blockSizeX in z; all others
				// are the reverse.
				sides=false;
				this.transform.localScale = new Vector3 (.5f , controller.blockSizeY, controller.blockSizeX);
			}else
			{
				sides=true;
				this.transform.localScale = new Vector3(controller.blockSizeX , controller.blockSizeY ,.5f);
			}

		//when the first block is made have it spawn in the other 3 blocks on the other sides of the pyramid
		if (this.transform.position.x >= 4.9f){ 
				this.GetComponent<Renderer>().material.color = Color.black;
				Instantiate(blockspawn, new Vector3 (-5, this.transform.position.y, (this.transform.position.z)*-1), this.transform.rotation );
				Instantiate(blockspawn, new Vector3 (this.transform.position.z, this.transform.position.y, -5), this.transform.rotation );
				Instantiate(blockspawn, new Vector3 ((this.transform.position.z)*-1, this.transform.position.y, 5), this.transform.rotation );
		}

		// Side 1 is x >= 4.9, 3 is x <= -4.9, 2 is z >= 4.9, 4 is z <= -4.9; a block matching none
		// keeps its current side.
		if (this.transform.localPosition.x >= 4.9f)
			side = 1;
		else if(this.transform.localPosition.x <= -4.9f){
			frontX = (this.transform.localPosition.z)*-1;
			side = 3;
		}
		else if(this.transform.localPosition.z >= 4.9f)
			side = 2;
		else if (this.transform.localPosition.z <= -4.9f)
			side = 4;
	//the offset across the top of the pyramid from the side of the block to the front side ( 2 over top. 1 on one side and one on the other ). so the blocks from the front
	// side are used here after they have spun around
			frontX = this.transform.localPosition.x;
		frontZ = this.transform.localPosition.z;
	}
	
	// Update is called once per frame
	void Update () {
		// Destroy waits until the end of the frame, so the rest of this Update still runs.
		if(controller.blocksRemaining==0)//this is for the second part of the ball. once all blocks are destroyed, the spawn location for the ball is then functional
			Destroy(this.gameObject);

		if(side == ball.side)
			this.GetComponent<Renderer>().material.color = Color.black;
		else
			this.GetComponent<Renderer>().material.color = Color.white;

		if(side==1 || side==3) //against side of a pyramid 
			blockPositioner1();
		else
			blockPositioner2();

		if(side==ball.side)//if a block is on the same side as the ball, then check to see if hit. and if so, destroy
			sameSideAsBall();
	}

	/// <summary>
	/// The ball counts as a 0.2 square tested on z and y: a block at z 1 with z scale 0.6 spans 0.7
	/// to 1.3, so ball.posX 1.35 still hits.
	/// </summary>
	public virtual void sameSideAsBall () {
		if(ball.posX-.1f <= this.transform.localPosition.z + this.transform.localScale.z/2)
			if(ball.posX+.1f >= this.transform.localPosition.z - this.transform.localScale.z/2)
				if(ball.posY-.1f <= this.transform.localPosition.y + this.transform.localScale.y/2)
					if(ball.posY +.1f>= this.transform.localPosition.y - this.transform.localScale.y/2)
						destroyBlock();
	}

	//this controls the block positions for 2 of the sides the pyramid (front and back so to say)
	public virtual void blockPositioner1 () {
		// Each ball.side turns the starting (x, z) a further 90 degrees: (x, z), (z, -x), (-x,
		// -z), (-z, x), which always brings the ball's side onto the x = +5 face.
		if(ball.side==1){
			this.transform.localPosition = new Vector3 (frontX, this.transform.localPosition.y, frontZ);
			this.transform.localScale = new Vector3 (.3f , controller.blockSizeY, controller.blockSizeX);
		}
		else if (ball.side==2){
			this.transform.localPosition = new Vector3 (frontZ, this.transform.localPosition.y, frontX*-1);
			this.transform.localScale = new Vector3 (controller.blockSizeX , controller.blockSizeY ,.3f);
		}
		else if (ball.side==3){
			this.transform.localPosition = new Vector3 (frontX*-1, this.transform.localPosition.y, frontZ*-1);
			this.transform.localScale = new Vector3 (.3f , controller.blockSizeY, controller.blockSizeX);
		}
		else if (ball.side==4){
			this.transform.localPosition = new Vector3 (frontZ*-1, this.transform.localPosition.y, frontX);
			this.transform.localScale = new Vector3 (controller.blockSizeX , controller.blockSizeY ,.3f);
		}
	}

	//this contols the blocks of the other 2 sides of the pyramid ( the left and right side/diagonal so to say)
	public virtual void blockPositioner2 () {
		// Same turns as blockPositioner1, but sides 2 and 4 start on z faces, so the thin axis is
		// swapped.
		if(ball.side==1){
			this.transform.localPosition = new Vector3 (frontX, this.transform.localPosition.y, frontZ);
			this.transform.localScale = new Vector3 (controller.blockSizeX , controller.blockSizeY ,.3f);
		}
		else if (ball.side==2){
			this.transform.localPosition = new Vector3 (frontZ, this.transform.localPosition.y, frontX*-1);
			this.transform.localScale = new Vector3 (.3f , controller.blockSizeY, controller.blockSizeX);
		}
		else if (ball.side==3){
			this.transform.localPosition = new Vector3 (frontX*-1, this.transform.localPosition.y, frontZ*-1);
			this.transform.localScale = new Vector3 (controller.blockSizeX , controller.blockSizeY ,.3f);
		}
		else if (ball.side==4){
			this.transform.localPosition = new Vector3 (frontZ*-1, this.transform.localPosition.y, frontX);
			this.transform.localScale = new Vector3 (.3f , controller.blockSizeY, controller.blockSizeX);
		}
	}

	//the different directions the ball can enter the block and makes the right switch
	public virtual void ballhitFandb () {
		destroyBlock();
		ball.up = -ball.up;
	}
	public virtual void upOrRightFandb () {
		// Twice the vertical offset is weighed against the horizontal one: horizontal larger flips
		// right, vertical larger flips up, a tie flips neither.
		if((ball.posY - this.transform.localPosition.y)*2 < ball.posX - this.transform.localPosition.z)
			ball.right *= -1;
		else if((ball.posY - this.transform.localPosition.y)*2 > ball.posX - this.transform.localPosition.z)
			ball.up *= -1;
	}

	public virtual void upOrLeftFandb () {
	
		// Here and in the two methods below, the -.1 margin makes the second test pass whenever
		// the first fails, so a tie flips up.
		if((ball.posY - this.transform.localPosition.y)*2 < this.transform.localPosition.z - ball.posX)
			ball.right *= -1;
		else if((ball.posY - this.transform.localPosition.y)*2 > this.transform.localPosition.z - ball.posX -.1f)
			ball.up *= -1;
	}
	public virtual void downOrRightFandb () {
		if((this.transform.localPosition.y - ball.posY )*2 < ball.posX - this.transform.localPosition.z)
			ball.right *= -1;
		else if((this.transform.localPosition.y - ball.posY)*2 > ball.posX - this.transform.localPosition.z -.1f)
			ball.up *= -1;
	}
	public virtual void downOrLeftFandb () {
		
		if((this.transform.localPosition.y - ball.posY)*2 < this.transform.localPosition.z - ball.posX)
			ball.right *= -1;
		else if((this.transform.localPosition.y - ball.posY)*2 > this.transform.localPosition.z - ball.posX -.1f)
			ball.up *= -1;
	}

	public virtual void destroyBlock () { 
		// Pitch follows block height: y -1.5 gives 0, y 0.5 gives 2.
		ball.setPitch = (this.transform.localPosition.y+1.5f)*1;
		controller.blocksRemaining--;
		ball.up = -ball.up;
		Destroy(this.gameObject);
	}
}
