/*
 * Lets the player drag an orthographic camera over a background object while keeping the view
 * inside it. Start shrinks the camera so its view is no larger than the background, and records
 * both areas as rectangles in local coordinates. OnDrag moves the camera by the pointer delta
 * converted to world units and clamps each axis against the background rectangle. On release or
 * click a fling starts from the last delta. Update keeps panning with that delta scaled by a
 * cosine that falls from 1 to 0 over PANNING_FADE_DURATION, and a new press stops it.
 */
using System;
using UnityEngine;

[AddComponentMenu("Project/ETC/SimpleLogic/MapPanning")]
public class MapPanning : MonoBehaviour 
{
	const float 	PANNING_FADE_DURATION = 0.8f;
	const bool		PANNING_LIMIT = true;

	//////////////////////////////////////////////////////////////////////////
	//public member variable
    public Camera   m_PanningCamera = null;
    public GameObject m_PanningObject     = null;
	public bool m_IgnoreTimeScale = false;
	
	//////////////////////////////////////////////////////////////////////////
	//private member variable
	private Rect			m_CamRect;
	private Rect			m_BGRect;
	
	private bool			m_IsAnim;
	private Vector2			m_AnimDelta;
	
	private Vector2			m_LastPanningDelta;
	
	private float			m_AnimDeltaTime;
	
	private RealTimeDeltaCalc m_RealTimeDelta = null;

	void Start () 
	{
		m_IsAnim = false;
		m_AnimDelta = Vector2.zero;
		
		m_LastPanningDelta = Vector2.zero;
		
		m_AnimDeltaTime = 0.0f;

		m_RealTimeDelta = new RealTimeDeltaCalc();

		AdjustResolution();
	}

	// Update is called once per frame
	void Update () 
	{
		if(m_IsAnim)
		{
			m_AnimDeltaTime += m_IgnoreTimeScale ? m_RealTimeDelta.UpdateRealTimeDelta() : Time.deltaTime;
		
			if ( m_AnimDeltaTime > PANNING_FADE_DURATION)
			 	StopFadeAnim();
			else
			{
				// filter = cos(π/2 · t/0.8). It is 1 at t=0, about 0.71 at t=0.4 and 0 at t=0.8,
				// so the fling eases out.
				float filter = Mathf.Cos( Mathf.PI/2.0f * (m_AnimDeltaTime / PANNING_FADE_DURATION) );
				DoPanning( m_AnimDelta * filter );
			}
		}
	}
	
	public void OnDrag( Vector2 delta )
	{
		// Kept because the touch delta at release can be zero, and StartFadeAnim then falls back
		// to this value.
		m_LastPanningDelta=delta;
		DoPanning(delta);
	}
	
	public void OnDrop( GameObject gameObject )
	{
		StartFadeAnim( UICamera.currentTouch.delta );
	}
	
	public void OnClick ()
	{
		StartFadeAnim( UICamera.currentTouch.delta );
	}
	
	public void OnPress ( bool press )
	{
		if ( press )
			StopFadeAnim();
	}

	// private member function
	private void AdjustResolution()
	{
        float camSize = m_PanningCamera.orthographicSize;
        // The visible world height is 2 × orthographicSize, and the width is that height times the
        // pixel aspect ratio.
        float aspect = m_PanningCamera.pixelRect.width / m_PanningCamera.pixelRect.height;
		float scWidth = camSize * 2.0f * aspect;
		float scHeight = camSize * 2.0f;

        UIWidget uiWidget = m_PanningObject.GetComponent<UIWidget>();
        float bgSpriteWidth = uiWidget == null ? m_PanningObject.transform.localScale.x : uiWidget.width; 
        float bgSpriteHeight = uiWidget == null ? m_PanningObject.transform.localScale.y : uiWidget.height;

        GL.Inst.DebugLog("MapPanning::AdjustResolution() : CamSize = " + camSize + ", ActualScWidth = " + scWidth + ", ActualScHeight = " + scHeight);
        GL.Inst.DebugLog("MapPanning::AdjustResolution() : BGWidth = " + bgSpriteWidth + ", BGHeight = " + bgSpriteHeight );

        // Example: size 5 at 16:9 gives a 17.8×10 view. Over a 12-wide background the size becomes
        // 12 / 1.78 / 2 ≈ 3.375, a 12×6.75 view, and the height check then runs on the shrunken
        // size.
        if (scWidth > bgSpriteWidth)
		{
            m_PanningCamera.orthographicSize = bgSpriteWidth / aspect / 2.0f;
            camSize = m_PanningCamera.orthographicSize;
            scWidth = camSize * 2.0f * aspect;
            scHeight = camSize * 2.0f;
			
			GL.Inst.DebugLog("MapPanning::AdjustResolution() : CamSize = " + camSize + ", ActualScWidth = " + scWidth + ", ActualScHeight = " + scHeight);			
		}

        if( scHeight > bgSpriteHeight)
        {
            m_PanningCamera.orthographicSize = bgSpriteHeight / 2.0f;
			camSize = m_PanningCamera.orthographicSize;
            scWidth = camSize * 2.0f * aspect;
            scHeight = camSize * 2.0f;

            GL.Inst.DebugLog("MapPanning::AdjustResolution() : CamSize = " + camSize + ", ActualScWidth = " + scWidth + ", ActualScHeight = " + scHeight);			
		}
			
		// The camera and background rectangles are centred on their objects' local positions, and
		// DoPanning compares the two directly.
		m_CamRect = new Rect(0, 0, scWidth, scHeight);		
        m_CamRect.center = new Vector2(m_PanningCamera.transform.localPosition.x, m_PanningCamera.transform.localPosition.y);
		
        m_BGRect = new Rect(0.0f, 0.0f, bgSpriteWidth, bgSpriteHeight);
        m_BGRect.center = new Vector2(m_PanningObject.transform.localPosition.x, m_PanningObject.transform.localPosition.y);		
	}
	
	private void DoPanning( Vector2 delta )
	{
		// Drag deltas are scaled by timeScale unless it is ignored, so at timeScale 0 panning
		// stops.
		delta *= m_IgnoreTimeScale ? 1.0f : Time.timeScale;
		
		Vector3 camPos = m_PanningCamera.transform.localPosition;

        // World units per screen pixel. With size 5 on a 1000-pixel-high screen, each pixel moves
        // 0.01 units.
        float fDeltaPixelWidthToGlobe = (m_PanningCamera.orthographicSize * 2.0f) / Screen.height;

        // Subtracting makes the content follow the finger: dragging right moves the camera left.
        camPos.x -= delta.x * fDeltaPixelWidthToGlobe;
		m_CamRect.center = new Vector2(camPos.x, camPos.y);
		
		// Each edge is tested with a point on the background's centre line, so only one axis
		// counts. An edge that leaves the background pulls the camera back until that edge lies on
		// the background edge. When both edges fail, the right-edge clamp runs last and wins.
		if( !m_BGRect.Contains( new Vector2(m_CamRect.xMin, m_BGRect.center.y) ) )
		{
			camPos.x = m_BGRect.xMin + m_CamRect.width / 2.0f;
		}
		
		if( !m_BGRect.Contains( new Vector2(m_CamRect.xMax, m_BGRect.center.y) ) )
		{
			camPos.x = m_BGRect.xMax - m_CamRect.width / 2.0f;
		}

        // Y is handled after X, with the rectangle re-centred on the already clamped x.
        camPos.y -= delta.y * fDeltaPixelWidthToGlobe;
		m_CamRect.center = new Vector2(camPos.x, camPos.y);
		
		if( !m_BGRect.Contains( new Vector2(m_BGRect.center.x, m_CamRect.yMin) ) )
		{
			camPos.y = m_BGRect.yMin + m_CamRect.height / 2.0f;
		}
		
		if( !m_BGRect.Contains( new Vector2(m_BGRect.center.x, m_CamRect.yMax) ) )
		{
			camPos.y = m_BGRect.yMax - m_CamRect.height / 2.0f;
		}
		
        m_PanningCamera.transform.localPosition = camPos;
	}
		
	private void StartFadeAnim(Vector2 delta)
	{
		// A zero release delta takes the last drag delta once and clears it, so a later click
		// cannot replay it.
		if( delta.magnitude == 0)
		{
			delta = m_LastPanningDelta;
			m_LastPanningDelta = Vector2.zero;
		}
	
		// Only a delta over one pixel on either axis starts a fling, and the fling begins at a
		// third of that delta.
		if (Mathf.Abs(delta.x) > 1.0f || Mathf.Abs(delta.y) > 1.0f)
		{
			m_IsAnim = true;
			m_AnimDeltaTime = 0.0f;
			// Restarting the real-time measure keeps the fling's first frame from including time
			// since the previous use.
			m_RealTimeDelta.StartCalc();
			
			m_AnimDelta = delta / 3.0f;
		}
	}

	private void StopFadeAnim()
	{
		if( m_IsAnim )
		{
			m_IsAnim = false;
			m_AnimDeltaTime = 0.0f;
		}
	}
}
