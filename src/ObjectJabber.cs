/*
 * Moves the object back and forth along one axis, from its start position out to m_moveDistanceMax
 * and back again. It pauses for 1.5 seconds at each end and also before the first move. X wins
 * over Y, and Z is used when neither is set.
 */
using UnityEngine;

public class ObjectJabber : MonoBehaviour 
{
	public bool		m_moveAxisX					= false;
	public bool		m_moveAxisZ					= false;	
	public float	m_moveDistanceMax			= 20;
	public float	m_speed						= 50;
	public bool		m_moveAxisY					= true;
	
	private bool	m_moveOut					= true;
	private float	m_moveDistance				= 0;
	private Vector3	m_originalPos;
	private float	m_pauseTimer;
	private float	m_pauseTime;
	
	void Start()
	{
		m_originalPos = transform.position;
		m_pauseTime = 1.5f;
		m_pauseTimer = m_pauseTime;
	}

	// Update is called once per frame
	void Update () 
	{
		// The pause is counted down in seconds, and no movement happens on frames where it is
		// still positive.
		if ( m_pauseTimer > 0 )
		{
			m_pauseTimer -= 1 * Time.deltaTime;
			return;	
		}
		
		if ( m_moveOut )
		{
			m_moveDistance += m_speed * Time.deltaTime;
			
			// The distance can pass the limit by up to one frame's step. For example, with speed
			// 50 and deltaTime 0.1 it goes 5, 10, 15, 20 and turns back at 20.
			if ( m_moveDistance >= m_moveDistanceMax )
			{
				m_moveOut = false;
				m_pauseTimer = m_pauseTime;
			}
		}
		else
		{
			m_moveDistance -= m_speed * Time.deltaTime;
			
			if ( m_moveDistance <= 0 )
			{
				m_moveOut = true;
				m_pauseTimer = m_pauseTime;
			}
		}
		
		if ( m_moveAxisX )
		{
			transform.position = new Vector3( m_originalPos.x + m_moveDistance, transform.position.y, transform.position.z );
			
			// On the way back the distance can drop below zero, so the object is snapped back to
			// its exact start position.
			if ( transform.position.x < m_originalPos.x )
			{
				transform.position = m_originalPos;
			}
		}
		else if ( m_moveAxisY )
		{  
			transform.position = new Vector3( transform.position.x, m_originalPos.y + m_moveDistance, transform.position.z );
			
			if ( transform.position.y < m_originalPos.y )
			{
				transform.position = m_originalPos;
			}
		}
		else
		{
			transform.position = new Vector3( transform.position.x, transform.position.y, m_originalPos.z + m_moveDistance );
			
			if ( transform.position.z < m_originalPos.z )
			{
				transform.position = m_originalPos;
			}
		}
	}
}
