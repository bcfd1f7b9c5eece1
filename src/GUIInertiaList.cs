/*
 * An IMGUI list widget that draws one labelled row per entry, pulses the focused row, and passes
 * the chosen index to a callback. `initialize` must run first: it stores the labels and callback,
 * resets all drag state and sets `initialized`, which every drawing and input path checks. In
 * mouse mode `OnGUI` wraps the rows in a built-in scroll view. In touch mode, `Update` turns
 * press, move and release into a vertical offset `contentY` with inertia and spring-back, and
 * `OnGUI` shifts a clipped group by that offset and draws a fading scrollbar. Both modes draw the
 * rows through `DoScrollArea` and `createListContentDoIt`.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GUIInertiaList : MonoBehaviour
{
	public bool dontScrollIfFitsIn = true;
	public Texture2D mudBgiPadRes;
	private bool fitsInWithoutScrolling;
	[HideInInspector]
	public int focussedItemIndex = 0;
	public bool autoSetSelectedItemToFocussedItem;
	/// <summary>
	/// Index of the row last reported as chosen; -1 means no row is selected, and the callback is
	/// not fired for it.
	/// </summary>
	private int currentlySelectedListIndex = -1;
	private Rect listTargetRect = new Rect();
	private string[] labels = null;
	private GUI.WindowFunction callbackFn = null;
	private Color focusColor = Color.white;
	private float focusAlpha = 1.0f;
	/// <summary>
	/// Its `fixedWidth` is used throughout as the height of one row, for layout, scrolling and
	/// total content height.
	/// </summary>
	private GUIStyle targetRectangularButtonStyle;
	private int listItemCount = 0;
	public bool resizeToScreenHeight;
	
	private bool stillScrolling = false;
	private bool runningOnTouchScreenDevice = false;
	public bool enforceMobileListVersion = false;
	public Texture2D uiBg = null;
	private bool touchDrag;
	private GUI.WindowFunction createListContent = null;
	public GUISkin defaultGUISkin;
	private float goal = 0;
	private float scrollAreaBorderGraphicsHeight=0;
	
	[HideInInspector]
	public Vector2 scrollPosition = Vector2.zero;
	
	private float dummyOffsetScrollbar=0;
	
	private float totalX=0;
	private float totalY=0;
	
	private string targetChallengeSceneName;
	private Rect generalUsageRect;
	private float contentX=0;
	[HideInInspector]
	public float contentY=0;
	private int buttonCount=0;
	private float contentWidth=0;
	private float contentHeight=0;
	
	[HideInInspector]
	public float scrollAreaWidth;
	
	private bool shouldHandleMouseMove=false;
	
	public Texture2D iphoneGUIScrollbarTop;
	
	public Texture2D iphoneGUIScrollbarMiddle;
	
	public Texture2D iphoneGUIScrollbarBottom;

	private bool useInvertedVerticalScrolling=false;
	
	private GUITexture content;
	private GUITexture scrollBarV;
	private GUITexture scrollBarH;
	private float scrollBarVX;
	private float scrollBarVY;
	private float scrollBarVWidth;
	private float scrollBarVHeight;
	[HideInInspector]
	public bool isDragging;
	private Vector2 lastPos;
	private Vector2 firstPos;
	private Vector2 firstPanelPos;
	private Vector2 diff;
	/// <summary>
	/// Per-frame scroll speed applied after release, decayed by 0.95 each frame until it falls
	/// below a small threshold.
	/// </summary>
	private Vector2 inertia;

	private Vector2 min;
	/// <summary>
	/// Bounds on the drag offset, measured from the press point, that keep the content inside the
	/// scroll area; they are recomputed on every press.
	/// </summary>
	private Vector2 max;

	[HideInInspector]
	public bool initialized=false;
	

	private Vector2 lastTouchPos = new Vector2(0,0);

    private Rect scrollerTargetPosition = new Rect(0, 0, Screen.width, Screen.height);

	private float listContentHeight = 100.0f;

	private Rect levelSelectionListScrollAreaRect = new Rect(0, 0, 477, 42);
	
	
	private bool alreadyTriggeredSwitchToNextScene=false;
	private Vector2 listScroller;
	
	private Rect screenRect = new Rect(0, 0, 480, 320);
	
	private Rect bgTopBarRect = new Rect(0, 0, 1024, 30);
	private Rect bgBottomBarRect = new Rect(0, 320-30, 1024, 30);
	


	private Texture2D titleScreenBobTexture;
	private Texture2D textureMenuHeaderLabelLogo;
	
	private float dummyOffset=30;
	
	private GUIStyle style, styleBlackText, buttonTextColor, systemmessagefont, customGuiGeneralUsageShimBgStyle;

	private int buttonSpacing=14;
	
	private float shouldFadeOutScrollbarAfterTimespan=0.5f;
	/// <summary>
	/// Last press or drag time, used to start the scrollbar fade; -1 until `initialize` runs.
	/// </summary>
	private float lastScrollActionAtTime=-1;
	private float targetScrollbarAlpha = 0.67f;
	
	private float scrollAreaHeight=235;
	private float scrollAreaOffsetY=44;


	public float bgAlpha=1;
	/// <summary>
	/// Pixels the pointer must travel from the press point before a touch counts as a drag rather
	/// than a tap.
	/// </summary>
	public float scrollFactor = 10;
	public bool useVertical = true;
	public bool useHorizontal = true;

	public GUIInertiaList()
	{
	}
	
	/// <summary>
	/// Mouse mode only: puts row `itemIndex` at the top of the scroll view, e.g. row 3 with a
	/// 40-pixel row height gives a scroll y of 120.
	/// </summary>
	public void scrollTo(int itemIndex)
	{
		scrollPosition = new Vector2(scrollPosition.x, itemIndex*targetRectangularButtonStyle.fixedWidth);
	}

    void onSelectedItemChange(int selectedItemIndex)
    {
        // Clicks or navigation that arrive before `initialize` are ignored, so `callbackFn` is
        // never null here.
        if (!initialized)
        {
            return;
        }

        currentlySelectedListIndex = selectedItemIndex;
        focussedItemIndex = selectedItemIndex;

        // The callback is skipped for -1, which is what clamping yields on an empty list.
        if (currentlySelectedListIndex >= 0)
        {
            callbackFn(currentlySelectedListIndex);
        }
    }
	
	Rect MultiplyRectBy(Rect myRect, float factor)
	{
		// Rect is a struct, so the caller's rect is unchanged, e.g. (10,20,30,40) times 2 returns
		// (20,40,60,80).
		myRect.x*=factor;
		myRect.y*=factor;
		myRect.width*=factor;
		myRect.height*=factor;
		return myRect;
	}
	
	void Awake()
	{
		// Touch mode is switched on only here, so it must be set in the inspector before the
		// object wakes.
		if (enforceMobileListVersion) runningOnTouchScreenDevice =true;
	}
	// Use this for initialization
    void Start()
    {
		// Turns off the GUI layout pass, so `OnGUI` is not called for the Layout event.
		useGUILayout = false;
    }
	
	public void setCurrentlySelectedListIndex(int newVal, bool shouldTriggerListIndexChangeEvent)
	{
		// Clamps into 0..count-1, e.g. with 5 rows 9 becomes 4 and -3 becomes 0; with no rows the
		// result is -1.
		currentlySelectedListIndex = Mathf.Min(listItemCount-1, Mathf.Max(0, newVal));
		if (shouldTriggerListIndexChangeEvent)
		{
			onSelectedItemChange(currentlySelectedListIndex);
		}
		else
		{
			focussedItemIndex = currentlySelectedListIndex;
		}
	}
	public void setCurrentlyFocussedListIndex(int newVal, bool shouldTriggerListIndexChangeEvent)
	{
		// The same clamp as for selection, but here it moves only the highlight.
		focussedItemIndex = Mathf.Min(listItemCount-1, Mathf.Max(0, newVal));
		if (shouldTriggerListIndexChangeEvent)
		{
			onSelectedItemChange(focussedItemIndex);
		}
	}
	
	public void setSelectedItemToFocussedItem()
	{
		onSelectedItemChange(focussedItemIndex);
	}
	
	public void focusPreviousItem()
	{
		// Stops at the first row. In touch mode the view is not moved, because that mode scrolls
		// through `contentY` instead of `scrollPosition`.
		focussedItemIndex = Mathf.Max(focussedItemIndex-1, 0);

		if (!runningOnTouchScreenDevice) scrollTo(focussedItemIndex);
		if (autoSetSelectedItemToFocussedItem)
		{
			setSelectedItemToFocussedItem();
		}
	}

	public void focusNextItem()
	{
		// Stops at the last row; with auto-select on, each step also fires the callback.
		focussedItemIndex = Mathf.Min(focussedItemIndex+1, listItemCount-1);
		if (!runningOnTouchScreenDevice) scrollTo(focussedItemIndex);
		if (autoSetSelectedItemToFocussedItem)
		{
			setSelectedItemToFocussedItem();
		}
	}

	/// <summary>
	/// Draws every row at y = index × row height, inside whatever group or scroll view the caller
	/// opened. It layers several offset copies under each clickable button to form shadows. The id
	/// argument is not used.
	/// </summary>
	public void createListContentDoIt(int id)
    {
	    GUIStyle targetButtonStyle;

        for (int itemIndex = 0; itemIndex < listItemCount; itemIndex += 1)
        {
        	if (focussedItemIndex==itemIndex)
        	{
				targetButtonStyle = defaultGUISkin.GetStyle("defaultRectangularButtonSmallScreenHDTouchDevicesTransparentBgVersionSelected");
				// `PingPong` makes the alpha rise from 0 to 1 and back over two seconds.
				// `Time.time` stops while the game is paused with a time scale of 0, so the
				// highlight is held fully visible instead of freezing at some random fade level.
				if (Time.timeScale>0)
				{
					focusAlpha = Mathf.PingPong(Time.time, 1);
				}
				else
				{
					focusAlpha = 1;
				}
				// Two black copies offset by two pixels diagonally form a hard shadow behind the
				// pulsing label.
				GUI.color = Color.black;
				GUI.Label(new Rect(-2, itemIndex*targetRectangularButtonStyle.fixedWidth-2, listTargetRect.width, targetRectangularButtonStyle.fixedWidth),
				labels[itemIndex],
				targetButtonStyle);
				GUI.Label(new Rect( 2, itemIndex*targetRectangularButtonStyle.fixedWidth+2, listTargetRect.width, targetRectangularButtonStyle.fixedWidth),
				labels[itemIndex],
				targetButtonStyle);
				focusColor.a = focusAlpha;
				GUI.color = focusColor;
				GUI.Label(new Rect(0, itemIndex*targetRectangularButtonStyle.fixedWidth, listTargetRect.width, targetRectangularButtonStyle.fixedWidth),
				labels[itemIndex],
				targetButtonStyle);
				GUI.color = Color.white;
        	}
			if (currentlySelectedListIndex==itemIndex)
	        {
	        	targetButtonStyle = defaultGUISkin.GetStyle("defaultRectangularButtonSmallScreenHDTouchDevicesTransparentBgVersionSelected");
	        }
	        else
	        {
	        	targetButtonStyle = defaultGUISkin.GetStyle("defaultRectangularButtonSmallScreenHDTouchDevicesTransparentBgVersion");
	        }
				
			// Faint black copies shifted by one or two pixels form a soft halo behind the
			// clickable row.
			GUI.color = new Color(0,0,0,0.125f);
			GUI.Label(new Rect(-1, itemIndex*targetRectangularButtonStyle.fixedWidth-2, listTargetRect.width, targetRectangularButtonStyle.fixedWidth),
			labels[itemIndex],
			targetButtonStyle);
			GUI.Label(new Rect(-2, itemIndex*targetRectangularButtonStyle.fixedWidth-2, listTargetRect.width, targetRectangularButtonStyle.fixedWidth),
			labels[itemIndex],
			targetButtonStyle);
			GUI.Label(new Rect( 2, itemIndex*targetRectangularButtonStyle.fixedWidth-1, listTargetRect.width, targetRectangularButtonStyle.fixedWidth),
			labels[itemIndex],
			targetButtonStyle);
			GUI.Label(new Rect( 2, itemIndex*targetRectangularButtonStyle.fixedWidth+1, listTargetRect.width, targetRectangularButtonStyle.fixedWidth),
			labels[itemIndex],
			targetButtonStyle);
			GUI.Label(new Rect(-2, itemIndex*targetRectangularButtonStyle.fixedWidth+1, listTargetRect.width, targetRectangularButtonStyle.fixedWidth),
			labels[itemIndex],
			targetButtonStyle);
			GUI.Label(new Rect( 2, itemIndex*targetRectangularButtonStyle.fixedWidth-2, listTargetRect.width, targetRectangularButtonStyle.fixedWidth),
			labels[itemIndex],
			targetButtonStyle);
			GUI.Label(new Rect( 2, itemIndex*targetRectangularButtonStyle.fixedWidth-2, listTargetRect.width, targetRectangularButtonStyle.fixedWidth),
			labels[itemIndex],
			targetButtonStyle);
			GUI.Label(new Rect( 2, itemIndex*targetRectangularButtonStyle.fixedWidth+2, listTargetRect.width, targetRectangularButtonStyle.fixedWidth),
			labels[itemIndex],
			targetButtonStyle);
			GUI.color = Color.white;
			// The button is drawn last so that it sits above the shadow labels and receives the
			// click.
			if(GUI.Button(new Rect(0, itemIndex*targetRectangularButtonStyle.fixedWidth, listTargetRect.width, targetRectangularButtonStyle.fixedWidth),
			labels[itemIndex],
			targetButtonStyle))
			{
				// In touch mode a release that ends a drag must not also count as a tap on the row
				// under the finger.
				if (!isDragging || !runningOnTouchScreenDevice)
				{
					onSelectedItemChange(itemIndex);
				}
			}

            
        }
	}

	void OnDisable()
	{
        // Clears the selection and highlight so the list starts fresh when enabled again. Stopping
        // coroutines drops a pending `handleMouseUp`.
        currentlySelectedListIndex = -1;
        focussedItemIndex = 0;
        StopAllCoroutines();
        focusColor = Color.white;
        focusAlpha = 1.0f;
	}

	/// <summary>
	/// Must be called before the list shows anything. `defaultGUISkin` must be set, because the row
	/// style is read from it here. With 10 labels and a 40-pixel row height, the content is 400
	/// pixels tall.
	/// </summary>
	public void initialize(Rect paramScrollTargetPosition, string[] paramLabels, GUI.WindowFunction paramCallbackFn, bool paramAutoSetSelectedItemToFocussedItem=false)
    {
		autoSetSelectedItemToFocussedItem=paramAutoSetSelectedItemToFocussedItem;
        focusColor = Color.white;
        focusAlpha = 1.0f;
        scrollerTargetPosition = new Rect(0, 0, Screen.width, Screen.height); // full screen scrollrect demo
        contentY = 0;
        totalY = 0;

        firstPos = new Vector2(0, 0);
        lastPos = new Vector2(0, 0);


        isDragging = false;
        shouldHandleMouseMove = false;
		// Cancels any pending Invoke calls on this component, so none from an earlier setup can
		// fire after the reset.
		CancelInvoke();

		stillScrolling=false;

        currentlySelectedListIndex = -1;
        focussedItemIndex = 0;

        goal = 0;

        scrollFactor = 10;
        lastPos = new Vector2(0, 0);
        firstPos = new Vector2(0, 0);
        firstPanelPos = new Vector2(0, 0);
        diff = new Vector2(0, 0);
        inertia = new Vector2(0, 0);
        min = new Vector2(0, 0);
        max = new Vector2(0, 0);
        shouldHandleMouseMove = false;
        lastTouchPos = new Vector2(0, 0);
        currentlySelectedListIndex = -1;

		targetRectangularButtonStyle = defaultGUISkin.GetStyle("defaultRectangularButtonSmallScreenHDTouchDevices");

		labels = paramLabels;
		listItemCount = labels.Length;
        listTargetRect = paramScrollTargetPosition;
        callbackFn = paramCallbackFn;
        scrollerTargetPosition = paramScrollTargetPosition;
        // Binds the row drawer that `DoScrollArea` calls; until then the delegate is null, which
        // is why `OnGUI` waits for `initialized`.
        createListContent = createListContentDoIt;

        listContentHeight = (listItemCount) * targetRectangularButtonStyle.fixedWidth;
		scrollAreaHeight = scrollerTargetPosition.height;

		// Counting initialisation as a scroll action keeps the touch scrollbar visible for about a
		// second after the list appears.
		lastScrollActionAtTime = Time.time;

        initialized = true;

        
        if (dontScrollIfFitsIn)
        {
			contentHeight = listContentHeight = listItemCount*targetRectangularButtonStyle.fixedWidth;
			// If the rows are shorter than the area, e.g. 5 × 40 = 200 against 235, vertical
			// dragging and spring-back are switched off.
			if (contentHeight < scrollAreaHeight)
			{
				fitsInWithoutScrolling=true;
			}
			else
			{
				fitsInWithoutScrolling=false;
			}
			if ( fitsInWithoutScrolling )
			{
				useVertical=false;
			}
			else
			{
				useVertical=true;
			}
        }
        
        
    }
	
	public void TapScroller (GUITexture content, float width, float height)
	{
	
	}
	
	public GUITexture GetContent ()
	{	
		return content;
	}


	void writeTextWithOutline(string textToWrite, Rect posRec)
	{
		// With width 2, the loops visit a 5×5 grid of offsets and skip the centre. That gives 24
		// half-transparent white copies, and the real text is drawn over them.
		int outlineWidth = 2;

		GUIStyle outlineText = new GUIStyle(systemmessagefont);
		outlineText.normal.textColor = new Color(1f, 1f, 1f, 0.5f);

		for (int i = -outlineWidth; i <= outlineWidth; i++)
		{
			for (int j = -outlineWidth; j <= outlineWidth; j++)
			{
				if (i==0 && j==0)
				{
					continue;
				}
				else
				{
					GUI.Label( new Rect(posRec.x + i, posRec.y + j, posRec.width, posRec.height), textToWrite,  outlineText);
				}
			}
		}
		GUI.Label(posRec, textToWrite, buttonTextColor);
	}

	// Mouse Movement

	void handleMouseMove()
	{
		// Runs only between a press inside the area and release of the left button.
		if (!shouldHandleMouseMove || !Input.GetMouseButton(0))
		{
			return;
		}

        touchDrag = true;

        // Totals are measured from the press point, not the previous frame, so the content follows
        // the pointer without drift.
        totalX = Input.mousePosition.x - firstPos.x;
        totalY = Input.mousePosition.y - firstPos.y;


        // Dragging starts only after the pointer has moved more than `scrollFactor` pixels on an
        // enabled axis; until then a tap can still press a row.
        if (useVertical && Mathf.Abs(totalY) > scrollFactor)
        {
            isDragging = true;
        }

        if (useHorizontal && Mathf.Abs(totalX) > scrollFactor)
        {
            isDragging = true;
        }

        if (isDragging)
        {
			if (useVertical)
			{
			
				if (useInvertedVerticalScrolling)
				{
					if (totalY < min.y)
					{
						// Past a bound, the overshoot is reduced to its square root for a
						// rubber-band feel, e.g. a bound of 0 and a total of 25 gives 5.
						totalY = min.y - Mathf.Sqrt(min.y - totalY);
					}
					
					if (totalY > max.y)
					{
						totalY = max.y + Mathf.Sqrt(totalY - max.y);
					}
					contentY = firstPanelPos.y + totalY;
				}
				else
				{
					// Mouse y grows upward while GUI y grows downward, so the total is subtracted.
					// Moving the pointer 40 pixels down adds 40 to `contentY`, and the content
					// follows the finger. This path has no rubber band; spring-back happens in
					// `Update` after release.
					contentY = firstPanelPos.y - totalY;
				}
			}
	        if (useHorizontal)
	        {
	            if (totalX < min.x)
	            {
	                totalX = min.x - Mathf.Sqrt(min.x - totalX);
	            }

	            if (totalX > max.x)
	            {
	                totalX = max.x + Mathf.Sqrt(totalX - max.x);
	            }

	            contentX = firstPanelPos.x + totalX;
	        }
		}
    }
	
	public IEnumerator handleMouseUp()
    {
        shouldHandleMouseMove = false;

        if (isDragging)
        {
			lastScrollActionAtTime = Time.time;
        }
        
        if (useVertical)
        {
        	if (useInvertedVerticalScrolling )
        	{
        		// `diff` holds the pointer movement of the last frame, so the release carries on
        		// at the speed of the final drag step. The vertical sign is flipped for the same
        		// y-axis reason as in `handleMouseMove`.
        		inertia.y = diff.y;
        	}
        	else
        	{
        		inertia.y = -diff.y;
        	}
        }
        
        if (useHorizontal)
        {
	        inertia.x = diff.x;
        }

		// The yield defers the clear to the end of the frame, so `OnGUI` still sees the drag and
		// does not take the release as a tap on a row.
		yield return new WaitForEndOfFrame();
        isDragging = false;
    }
	
	void handleMouseDown()
	{
		lastScrollActionAtTime = Time.time;
		targetScrollbarAlpha = 0.67f;
        shouldHandleMouseMove = true;

        inertia.y = 0;
        inertia.x = 0;

        firstPos.x = Input.mousePosition.x;
        firstPos.y = Input.mousePosition.y;
        firstPanelPos.x = contentX;
        firstPanelPos.y = contentY;
        
        // The bounds are stored as drag offsets, e.g. with `contentY` -100, content 400 and area
        // 235: `max.y` = 100 (back to the top) and `min.y` = min(100, -165+100) = -65 (the
        // bottom).
        min.x = Mathf.Min(-contentX, (-contentWidth + scrollAreaWidth - contentX));
        min.y = Mathf.Min(-contentY, (-contentHeight + scrollAreaHeight - contentY));
        max.x = -contentX;
        max.y = -contentY;

        // The thumb length is the area times the visible fraction, e.g. 235 × 235/400 ≈ 138
        // pixels.
        scrollBarVHeight = scrollAreaHeight * Mathf.Max(0, scrollAreaHeight / contentHeight);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (!this.gameObject.activeSelf) return;
		
		if (!this.enabled) return;

        if (initialized)
        {
	        
	        // don't climb out of screen to the right.
	        screenRect = scrollerTargetPosition;
	        screenRect.width = screenRect.width-3;
	
	
	        scrollAreaWidth = scrollerTargetPosition.width;
	
	        scrollAreaWidth = scrollerTargetPosition.width;


			float dummyScrollBarOffsetX = 5;
			
				//scrollbar offset - dirty hardcons
			if (Screen.width>=960)
			{
				dummyScrollBarOffsetX = 5;
			}

			// Places the scrollbar near the right edge of the area but never closer than 8 pixels
			// to the right edge of the screen.
			scrollBarVX = Mathf.Min(Screen.width-8, Mathf.Max((scrollerTargetPosition.x+scrollerTargetPosition.width - (3+dummyScrollBarOffsetX)), scrollerTargetPosition.x + screenRect.width - (scrollBarVWidth+dummyScrollBarOffsetX)));
	
			scrollBarVHeight = scrollAreaHeight * Mathf.Max(0, scrollAreaHeight / contentHeight);
	
			// Converts the mouse position to GUI coordinates, with y counted from the top, so it
			// can be tested against the GUI rect.
			Vector2 guiMousePos=new Vector2(Input.mousePosition.x, Screen.height-Input.mousePosition.y);
			
	        // User has presses his finger over our scroll rect
	        if (scrollerTargetPosition.Contains(guiMousePos) && Input.GetMouseButtonDown(0))
	        {
	        	handleMouseDown();
	        }
	        
	        // handleMouseUp
			if (isDragging || scrollerTargetPosition.Contains(guiMousePos))
			{
				// A release is accepted only when the button is not also pressed or still held in
				// this same frame.
				if(Input.GetMouseButtonUp(0) && !Input.GetMouseButtonDown(0) && !Input.GetMouseButton(0))
				{
					StartCoroutine(handleMouseUp());
				}
			}
			
	       // handleMouseMove
			if (isDragging || scrollerTargetPosition.Contains(guiMousePos))
			{
				if(shouldHandleMouseMove)
				{
			    	handleMouseMove();
				}
			}
	
	
	        
	        // This is measured after the move and release handling, so a release in this frame
	        // reads the delta from the previous frame. `StartCoroutine` runs `handleMouseUp` up to
	        // its first yield immediately.
	        diff.y = Input.mousePosition.y - lastPos.y;
			diff.x = Input.mousePosition.x - lastPos.x;
	        lastPos.y = Input.mousePosition.y;
			lastPos.x = Input.mousePosition.x;
	
	        
	        if (!isDragging)
	        {
				if (useVertical)
				{
			        // Spring-back from the top: each frame removes 20% of the overshoot, e.g. 50,
			        // 40, 32 and so on, and snaps to 0 below one pixel.
			        if (contentY > 0)
			        {
						inertia.y = 0;
						contentY *= 0.8f;
						
						if (contentY<1)
						{
							contentY = 0;	//super snap to position
						}
			        }
			
			        // Spring-back from the bottom, towards area minus content height, e.g. 235 -
			        // 400 = -165. From -200 the gap of 35 closes by 7 in the first frame; a gap of
			        // one pixel or less is closed at once.
			        if ((contentHeight >= scrollAreaHeight) && (contentY < (scrollAreaHeight - contentHeight)))
			        {
						inertia.y = 0;
						float goal = ((scrollAreaHeight - contentHeight));
						float d = goal - contentY;
						if (d>1)
						{
							d*=0.2f;
						}

						contentY = contentY + (d);
			        }
			        
			        // A list shorter than the area is pulled back to the top if it is dragged
			        // upward.
			        if ( contentHeight < scrollAreaHeight && contentY < 0)
			        {
						inertia.y = 0;
						contentY *= 0.8f;
						
						if (contentY>-1)
						{
							contentY = 0;	//super snap to position
						}
			        }
			        
			        
					// Coasting: 20 pixels per frame decays below 0.5 after about 72 frames.
					// `stillScrolling` keeps the scrollbar from fading while the list coasts.
					if(Mathf.Abs(inertia.y) > 0.5)
			        {
						contentY += inertia.y;
						stillScrolling = true;
						inertia.y *= 0.95f;
			        }
			        else
			        {
						inertia.y = 0;
						stillScrolling = false;
			        }
					
			        // The thumb top is proportional to the scrolled fraction, e.g. with `contentY`
			        // -100 of 400 and area 235: 0.25 × 235 ≈ 59. It is clamped so that the thumb
			        // stays inside the area.
			        scrollBarVY = Mathf.Min( scrollerTargetPosition.y +scrollAreaHeight - scrollBarVHeight, 
			        				Mathf.Min(scrollerTargetPosition.y +scrollAreaHeight+scrollAreaBorderGraphicsHeight - scrollBarVHeight, 
			        				Mathf.Max(scrollerTargetPosition.y, levelSelectionListScrollAreaRect.y + scrollAreaHeight * Mathf.Min(1, -contentY/contentHeight)))) +dummyOffsetScrollbar;
				}

		        if (useHorizontal)
		        {
			        // Horizontal spring-back and coasting mirror the vertical logic, with a
			        // coasting cut-off of 1 pixel instead of 0.5.
			        if (contentX > 0)
			        {
						inertia.x = 0;
						contentX *= 0.8f;
			
						if (contentX < 1)
						{
							contentX = 0;
						}
			        }
			
			        if ((contentWidth >= scrollAreaWidth) && (contentX < (scrollAreaWidth - contentWidth)))
			        {
						inertia.x = 0;
						goal = (scrollAreaWidth - contentWidth);
						float d = goal - contentX;
						if (d>1)
						{
							d*=0.2f;
						}

						contentX = contentX + (d);
			        }
			        
			        if ( contentWidth < scrollAreaWidth && contentX < 0)
			        {
						inertia.x = 0;
						contentX *= 0.8f;
						
						if (contentX>-1)
						{
							contentX = 0;	//super snap to position
						}
			        }
			
					if(Mathf.Abs(inertia.x) > 1)
			        {
						contentX += inertia.x;
						inertia.x *= 0.95f;
			        }
			        else
			        {
						inertia.x = 0;
			        }

				}
	        }
	        else if (useVertical)
	        {
		        // While dragging, no spring-back or inertia runs; only the thumb follows the
		        // content.
		        scrollBarVY = Mathf.Min( scrollerTargetPosition.y +scrollAreaHeight - scrollBarVHeight, 
		        	Mathf.Min(levelSelectionListScrollAreaRect.y + scrollAreaHeight+scrollAreaBorderGraphicsHeight - scrollBarVHeight,
		        		Mathf.Max(levelSelectionListScrollAreaRect.y, levelSelectionListScrollAreaRect.y + scrollAreaHeight * Mathf.Min(1, -contentY/contentHeight)))) + dummyOffsetScrollbar;
	        }
    }
    }
	

	void OnGUI()
	{
		if (!this.gameObject.activeSelf) return;
		
		if (!this.enabled) return;
		
			bgBottomBarRect.y=Screen.height-bgBottomBarRect.height;
			
			
			GUI.skin = defaultGUISkin;
		
			if (!runningOnTouchScreenDevice)
			{

				if (resizeToScreenHeight)
				{
					// Mouse mode can stretch the list to the full screen height before the scroll
					// view is laid out.
					scrollerTargetPosition.height=Screen.height;
				}
				
		        // Layout scrollview buttons
		        if (initialized)
		        {
					if (uiBg)
					{
						if (bgAlpha!=1)
						{
							GUI.color = new Color(255,255,255,bgAlpha);
						}
						int maxTiles = Mathf.FloorToInt(scrollerTargetPosition.width/ (37)) + 1;
						for (int tile=0; tile<maxTiles; tile++)
						{
						}
						if (bgAlpha!=1)
						{
							GUI.color = Color.white;
						}
					}

					// The inner rect is 20 pixels narrower than the view to leave room for the
					// built-in vertical scrollbar. The returned position is stored so that
					// scrolling persists between frames.
					scrollPosition = GUI.BeginScrollView(
						new Rect(scrollerTargetPosition.x, scrollerTargetPosition.y, scrollerTargetPosition.width, scrollerTargetPosition.height),
						scrollPosition,
						new Rect(0,0, scrollerTargetPosition.width - 20, listContentHeight));

					DoScrollArea();
					GUI.EndScrollView();
    			}
			}
			else
			{
				buttonCount=20;
					contentHeight = this.listContentHeight;

					scrollBarVHeight = scrollAreaHeight * Mathf.Max(0, scrollAreaHeight / contentHeight);
			scrollBarVWidth = 7;
			scrollAreaWidth = 480;


			scrollBarVHeight = scrollAreaHeight * Mathf.Max(0, scrollAreaHeight / contentHeight);

			scrollAreaWidth = scrollerTargetPosition.width;
			scrollBarVHeight = scrollAreaHeight * Mathf.Max(0, scrollAreaHeight / contentHeight);


		        if (initialized)
		        {

			        // The outer group clips to the list area, so rows shifted by `contentY` do not
			        // draw outside it.
			        GUI.BeginGroup(new Rect(scrollerTargetPosition.x, scrollerTargetPosition.y, scrollerTargetPosition.width, scrollerTargetPosition.height), string.Empty);

			        // level selection list laodt
			        levelSelectionListScrollAreaRect= scrollerTargetPosition;


					if (uiBg)
					{
						if (bgAlpha!=1)
						{
							GUI.color = new Color(255,255,255,bgAlpha);
						}
						// Tiles are laid from the right edge leftward, with one extra to cover a
						// partial tile, e.g. a width of 300 gives 3 tiles at x 172, 44 and -84.
						int maxTiles = Mathf.FloorToInt(scrollerTargetPosition.width/ (128)) + 1;
						for (int tile=0; tile<maxTiles; tile++)
						{
							GUI.DrawTexture(new Rect(scrollerTargetPosition.width- (tile+1)*128, 0, 128, scrollerTargetPosition.height), uiBg, ScaleMode.ScaleAndCrop);

						}
						if (bgAlpha!=1)
						{
							GUI.color = Color.white;
						}
					}


			        // Rounding the offset to whole pixels keeps the text from blurring while the
			        // list moves.
			        GUI.BeginGroup(new Rect(0, (int)contentY, scrollerTargetPosition.width, listContentHeight), string.Empty);

			        DoScrollArea();
			        GUI.EndGroup();
			        
			        GUI.EndGroup();

			        // The scrollbar shows only when the content is taller than the area, matching
			        // the spring-back rule.
			        if (contentHeight > scrollAreaHeight)
			        {
						if (targetScrollbarAlpha>0)
						{
					        // About one second after the last scroll action with no motion, each
					        // GUI pass lowers the alpha by 0.5. From 0.67 it reaches 0.17 and then
					        // goes negative, and the bar stops drawing until the next press resets
					        // it.
					        if (!isDragging && (shouldFadeOutScrollbarAfterTimespan>=0) && !stillScrolling && Time.time > lastScrollActionAtTime + shouldFadeOutScrollbarAfterTimespan + shouldFadeOutScrollbarAfterTimespan )
					        {
								targetScrollbarAlpha -= 0.5f;
					        }
					        GUI.color = new Color(255,255,255,targetScrollbarAlpha);
					        // The thumb is drawn as a 3-pixel top cap, a stretched middle of
					        // height − 6 (only when taller than 6), and a 3-pixel bottom cap.
					        GUI.DrawTexture(new Rect(scrollBarVX, scrollBarVY, scrollBarVWidth, 3), iphoneGUIScrollbarTop, ScaleMode.StretchToFill, true, 0);
					        if (scrollBarVHeight>6)
					        {
					        	GUI.DrawTexture(new Rect(scrollBarVX, scrollBarVY+3, scrollBarVWidth, scrollBarVHeight-6), iphoneGUIScrollbarMiddle, ScaleMode.StretchToFill, true, 0);
					        }
					        GUI.DrawTexture(new Rect(scrollBarVX, scrollBarVY+Mathf.Max(3, scrollBarVHeight-3), scrollBarVWidth, 3), iphoneGUIScrollbarBottom, ScaleMode.StretchToFill, true, 0);
						}
				        GUI.color = new Color(255,255,255,1);
							
			        }
		        }
		        
			}
	}

	private void OnEnable()
	{
		alreadyTriggeredSwitchToNextScene=false;
		// Each time the list is shown again in touch mode, it opens scrolled to the top.
		contentY = 0;
	}
    
    
    void DoScrollArea()
    {
		if (!this.gameObject.activeSelf) return;
		
		if (!this.enabled) return;
		
        // The delegate is set by `initialize`, so callers must check `initialized` before this
        // runs.
        createListContent(0);
    }
}
