using UnityEngine;

public class Player : MonoBehaviour 
{
	public GameObject	m_camera;
	public GameObject	m_spawnPos;
	public GameObject	m_PFXDust;	
	public GameObject	m_audioBounce;

	/// <summary>
	/// Force applied along X while input is held.
	/// </summary>
	private float		m_speedHoz							= 50;
	/// <summary>
	/// Pushing on stops at this X speed, but forces that reverse direction are always applied.
	/// </summary>
	private float		m_speedHozMax						= 25;
	private float		m_speedSlowDown						= 20;
	private float		m_speedJump							= 45;
	private float		m_speedBounce						= 85;
	
	private bool		m_jumped							= false;
	private float		m_previousVelY						= 0;
	private float		m_accelerometerPosY					= 0;
	/// <summary>
	/// Minimum seconds between dust puffs; the timer starts above it so the first jump shows dust.
	/// </summary>
	private float		m_PFXDustCoolDown					= 0.5f;
	private float		m_PFXDustCoolDownTimer				= 0.6f;
	private bool		m_stopMovement						= false;
	
	public float		m_constPosZ							= 36.0642f;
	
	public void SetJumped( bool a_value )
	{
		m_jumped = a_value;
	}
	
	// Use this for initialization
	void Start () 
	{
		// Gravity is global, so this change affects every rigidbody in the scene.
		Physics.gravity = new Vector3( 0, -100, 0 );
	}

	// Update is called once per frame
	void Update () 
	{
		// update the cameras position
		if ( m_camera )
		{
			// The camera follows the player along X only.
			m_camera.transform.position = new Vector3( transform.position.x, m_camera.transform.position.y, m_camera.transform.position.z );
		}
	}
	
	// called once per physics frame
	void FixedUpdate()
	{
		// are we stopped?
		if ( !m_stopMovement )
		{		
			if ( Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android )
			{
				// we only want the y accelerometer pos
				m_accelerometerPosY = Input.acceleration.y;
				
				// prevent 'jitter'
				if( m_accelerometerPosY >= 0.06f || m_accelerometerPosY <= -0.06f )
				{
					// cancel the tutorial if we have not already
					if ( GameObject.FindWithTag( "Scripts" ).GetComponent<InGameGUI>().m_tutorialStatus > 1 )
					{
						GameObject.FindWithTag( "Scripts" ).GetComponent<InGameGUI>().m_tutorialStatus = 1;	
					}
					
					// how fast to move the object
					float t_speedMove = m_speedHoz;
					
					// face the correct direction
					if ( iPhoneSettings.screenOrientation == iPhoneScreenOrientation.Landscape )
					{
						if ( m_accelerometerPosY > 0 )
						{
							t_speedMove = -t_speedMove;		
						}
						
						// if its going the opposite direction, easily allow an immediate change
						if ( rigidbody.velocity.x > 0 && m_accelerometerPosY > 0 )
						{
							rigidbody.AddForce( new Vector3( t_speedMove, 0, 0 ) );
						}
						else if ( rigidbody.velocity.x < 0 && m_accelerometerPosY < 0 )
						{
							rigidbody.AddForce( new Vector3( t_speedMove, 0, 0 ) );
						}
						else if ( rigidbody.velocity.x > -m_speedHozMax && rigidbody.velocity.x < m_speedHozMax )
						{
							rigidbody.AddForce( new Vector3( t_speedMove, 0, 0 ) );
						}
					}
					else
					{
						if ( m_accelerometerPosY < 0 )
						{
							t_speedMove = -t_speedMove;
						}
						
						// if its going the opposite direction, easily allow an immediate change
						if ( rigidbody.velocity.x > 0 && m_accelerometerPosY < 0 )
						{
							rigidbody.AddForce( new Vector3( t_speedMove, 0, 0 ) );
						}
						else if ( rigidbody.velocity.x < 0 && m_accelerometerPosY > 0 )
						{
							rigidbody.AddForce( new Vector3( t_speedMove, 0, 0 ) );
						}
						else if ( rigidbody.velocity.x > -m_speedHozMax && rigidbody.velocity.x < m_speedHozMax )
						{
							rigidbody.AddForce( new Vector3( t_speedMove, 0, 0 ) );
						}					
					}				
				}
				else
				{
					// slow the velocity, but do not change directions
					if ( rigidbody.velocity.x != 0 )
					{
						if ( rigidbody.velocity.x < 0 )
						{
							rigidbody.velocity += new Vector3( m_speedSlowDown / rigidbody.mass * Time.deltaTime, 0, 0 );		
							
							// negate the other force
							if ( rigidbody.velocity.x > 0 )
							{
								rigidbody.velocity = new Vector3( 0, rigidbody.velocity.y, rigidbody.velocity.z );
							}					
						}
						else
						{
							rigidbody.velocity -= new Vector3( m_speedSlowDown / rigidbody.mass * Time.deltaTime, 0, 0 );	
							
							// negate the other force
							if ( rigidbody.velocity.x < 0 )
							{
								rigidbody.velocity = new Vector3( 0, rigidbody.velocity.y, rigidbody.velocity.z );
							}						
						}
					}
				}	
			}
			else
			{
				if ( Input.GetAxis( "Horizontal" ) != 0 )
				{				
					// cancel the tutorial
					GameObject.FindWithTag( "Scripts" ).GetComponent<InGameGUI>().m_tutorialStatus = 0;	
					
					// how fast to move the object
					float t_speedMove = m_speedHoz;
					
					// face the correct direction
					if ( Input.GetAxis( "Horizontal" ) < 0 )
					{
						t_speedMove = -t_speedMove;		
					}
					
					// if its going the opposite direction, easily allow an immediate change
					if ( rigidbody.velocity.x > 0 && Input.GetAxis( "Horizontal" ) < 0 )
					{
						rigidbody.AddForce( new Vector3( t_speedMove, 0, 0 ) );
					}
					else if ( rigidbody.velocity.x < 0 && Input.GetAxis( "Horizontal" ) > 0 )
					{
						rigidbody.AddForce( new Vector3( t_speedMove, 0, 0 ) );
					}
					else if ( rigidbody.velocity.x > -m_speedHozMax && rigidbody.velocity.x < m_speedHozMax )
					{
						rigidbody.AddForce( new Vector3( t_speedMove, 0, 0 ) );
					}
				}
				else
				{
					// slow the velocity, but do not change directions
					if ( rigidbody.velocity.x != 0 )
					{
						if ( rigidbody.velocity.x < 0 )
						{
							rigidbody.velocity += new Vector3( m_speedSlowDown / rigidbody.mass * Time.deltaTime, 0, 0 );		
							
							// negate the other force
							if ( rigidbody.velocity.x > 0 )
							{
								rigidbody.velocity = new Vector3( 0, rigidbody.velocity.y, rigidbody.velocity.z );
							}					
						}
						else
						{
							rigidbody.velocity -= new Vector3( m_speedSlowDown / rigidbody.mass * Time.deltaTime, 0, 0 );
						
							// negate the other force
							if ( rigidbody.velocity.x < 0 )
							{
								rigidbody.velocity = new Vector3( 0, rigidbody.velocity.y, rigidbody.velocity.z );
							}						
						}
					}
				}		
				
				// jump on the correct key
				if ( Input.GetAxis( "Vertical" ) > 0 && !m_jumped )
				{
					Jump();
				}
			}
		}
		
		// keep on the right plane
		transform.position = new Vector3( transform.position.x, transform.position.y, m_constPosZ );
		
		// record velocity
		m_previousVelY = rigidbody.velocity.y;
		// Counts seconds because Time.deltaTime returns the fixed step inside FixedUpdate.
		m_PFXDustCoolDownTimer += 1 * Time.deltaTime;
	}
	
	/// <summary>
	/// m_jumped stays true until another script calls SetJumped(false), which blocks a second jump
	/// in the air.
	/// </summary>
	public void Jump()
	{
		// jump if we're not jumping already
		if ( !m_jumped && !m_stopMovement )
		{	
			// cancel the tutorial if we have not already
			if ( GameObject.FindWithTag( "Scripts" ).GetComponent<InGameGUI>().m_tutorialStatus > 0 )
			{
				GameObject.FindWithTag( "Scripts" ).GetComponent<InGameGUI>().m_tutorialStatus = 0;	
			}
			
			// jump
			rigidbody.velocity = new Vector3( rigidbody.velocity.x, m_speedJump, rigidbody.velocity.z );
			m_jumped = true;
			
			// show jump dust
			if ( m_PFXDust && m_PFXDustCoolDownTimer > m_PFXDustCoolDown )
			{
				Instantiate( m_PFXDust, new Vector3( transform.position.x, transform.position.y - 2, transform.position.z ), transform.rotation );		
			
				m_PFXDustCoolDownTimer = 0;
			}			
			
			// play audio sound
			if ( m_audioBounce && !m_audioBounce.audio.isPlaying )
			{
				m_audioBounce.audio.Play();
			}
		}
	}
	
	/// <summary>
	/// Does nothing without a spawn point, leaving movement stopped.
	/// </summary>
	public void PositionAtSpawnPoint()
	{
		if ( m_spawnPos )
		{
			// reset position
			rigidbody.velocity = new Vector3( 0, 0, 0 );			
			transform.position = new Vector3( m_spawnPos.transform.position.x, m_spawnPos.transform.position.y, m_spawnPos.transform.position.z );
			StopMovement( false );
		}
	}
	
	public void SetSpawnPoint( GameObject a_object )
	{
		m_spawnPos = a_object;
	}
	
	public void StopMovement( bool a_value )
	{
		m_stopMovement = a_value;
	}
	
	public void BouncerHit()
	{
		// bounce upwards, keeping the horizontal velocity
		rigidbody.velocity = new Vector3( rigidbody.velocity.x, m_speedBounce, rigidbody.velocity.z );
			
		// show jump dust
		if ( m_PFXDust && m_PFXDustCoolDownTimer > m_PFXDustCoolDown )
		{
			Instantiate( m_PFXDust, new Vector3( transform.position.x, transform.position.y - 2, transform.position.z ), transform.rotation );		
		
			m_PFXDustCoolDownTimer = 0;
		}		
	}
}
