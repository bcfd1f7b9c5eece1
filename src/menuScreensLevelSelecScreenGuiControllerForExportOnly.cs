/*
 * Draws a paged level-select screen with immediate-mode GUI, ten level slots per page in two rows
 * of five, with unlocked levels shown as numbered buttons and locked ones as a lock icon. Update
 * adds horizontal mouse drag to pageImageXPos and, on release, maybeSwitchPageOnMouseUp may step
 * the page. OnGUI eases pageImageXPos toward -page*pageWidth and draws the current page and its
 * neighbours at that offset. Arrow buttons go through DetailedEventButton and
 * switchPageOnButtonPress and set switchPageButtonPressed so that Update skips its drag-release
 * check. The page and selected slot are remembered separately for "puzzle" and the other mode:
 * init restores them and storeCurrentPage saves them. Update also drives the fade of guiAlpha,
 * which OnGUI applies to everything except the loading image.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class menuScreensLevelSelecScreenGuiControllerForExportOnly : MonoBehaviour
{
    /// <summary>
    /// Level n is drawn as a numbered, clickable slot only when this is at least n; higher numbers
    /// get the lock icon.
    /// </summary>
    private int unlockedLevelsCount;
    /// <summary>
    /// Set by any level-button click; OnGUI then draws loadingTextG at full opacity whatever the
    /// current fade alpha.
    /// </summary>
    public bool shouldShowLoadingG;
    public Texture loadingTextG;
    public Texture lockedIconTexture;
    public GUISkin GlobalGUISkinWhite35;
    public GUISkin GlobalGUISkinGrey35;
    public Texture page1Texture;
    public Texture page2Texture;
    public Texture page3Texture;
    public Texture page4Texture;
    public Texture emptyPageTexture;
    public Texture pagingGreyCircle;
    public Texture pagingWhiteCircle;
    public Texture selectedButtonMarker;
    public GUIStyle leftButtonStyle;
    public GUIStyle rightButtonStyle;
    public GUIStyle pagingLabelStyle;
    public Texture2D leftButtonTexture;
    public Texture2D rightButtonTexture;
    public Texture2D leftButtonPressedTexture;
    public Texture2D rightButtonPressedTexture;
    private bool leftButtonIsPressed;
    private bool rightButtonIsPressed;
    /// <summary>
    /// Horizontal scroll offset of the page strip in pixels: page p is drawn at pageImageXPos +
    /// p*pageWidth, so page p is centred when this equals -p*pageWidth.
    /// </summary>
    public float pageImageXPos;
    public float mouseXPosInMouseDownMoment;
    public float mouseXPosInMouseUpMoment;
    /// <summary>
    /// Zero-based page index; the paging methods only step it while it stays within
    /// 0..totalPages-1.
    /// </summary>
    public int page;
    public int totalPages;
    /// <summary>
    /// Velocity state for Mathf.SmoothDamp, passed by ref, so it must keep its value between
    /// frames.
    /// </summary>
    public float xVelocity;
    /// <summary>
    /// Mouse x from the previous Update, used to turn drag motion into per-frame deltas.
    /// </summary>
    public float lastFrameMouseX;
    public int pageWidth;
    /// <summary>
    /// Half the page width; a quarter of it (integer division, 60 px for a 480 px page) is the drag
    /// distance needed to change page.
    /// </summary>
    private int pageWidthHalf;
    public int pagingCircleWidth;
    public int pagingCircleSpacing;
    /// <summary>
    /// Reverses both the drag direction applied to pageImageXPos and the direction that
    /// maybeSwitchPageOnMouseUp treats as "next".
    /// </summary>
    public bool invertedDragScrolling;
    /// <summary>
    /// Set when an arrow button is released in OnGUI; while it is set, Update skips
    /// maybeSwitchPageOnMouseUp, and Update clears it on every pass.
    /// </summary>
    private bool switchPageButtonPressed;
    private AudioSource audioSource;
    /// <summary>
    /// Page restored by init for the current mode; the selection marker is drawn only while page
    /// equals it.
    /// </summary>
    private int targetCurrentPageVar;
    public GUISkin GlobalGUISkinNoIconButton;
    /// <summary>
    /// Top-left corners of the ten level buttons (two rows of five), added in Awake; the same
    /// coordinates appear as literals in OnGUI's button block.
    /// </summary>
    public UnityScript.Lang.Array levelButtonsPositions;
    public Texture bgTexture;
    public Texture levelSelectButtonsG;
    public Texture labelHeaderPuzzleMode;
    public Texture labelHeaderActionMode;
    public GUIStyle levelSelectButtonLabelStyle;
    public GUIStyle levelSelectButtonStyle;
    /// <summary>
    /// OnGUI reads only its y (300) as the vertical position of the paging dots.
    /// </summary>
    [HideInInspector] public Rect pagingCircleRect;

    /// <summary>
    /// Exactly "puzzle" selects the puzzle-mode page, marker and page count; any other value
    /// selects the action-mode ones.
    /// </summary>
    public string currentGameMode;
    private int currentPagePuzzleMode;
    private int totalPagesPuzzleMode;
    private Vector2 currentSelectedButtonPuzzleMode;
    private Vector2 currentSelectedButtonActionMode;
    /// <summary>
    /// Top-left of the last chosen level button on the restored page; an x of 0 means no marker is
    /// drawn.
    /// </summary>
    private Vector2 targetCurrentSelectedButonnMarkerPos;
    private int currentPageActionMode;
    private int totalPagesActionMode;

    /// <summary>
    /// Length in seconds of the fade, used as the divisor in fade's ratio.
    /// </summary>
    private float fadeDuration;
    private float initialDelay;
    /// <summary>
    /// Countdown used by fade; it can go below zero, which fade relies on to push alpha past 1.
    /// </summary>
    private float timeLeft;
    /// <summary>
    /// Alpha applied to GUI.color at the start of each OnGUI.
    /// </summary>
    private float guiAlpha;
    //existing animation stuff
    private bool fadeModeIsFadeIn;
    private bool fadeOutActionAlreadyDone;
    private bool fadeInDone;
    private bool fadeOutDone;

    /// <summary>
    /// Hash that gives DetailedEventButton's control IDs their own sequence, apart from other
    /// controls.
    /// </summary>
    private int DetailedEventButtonHash;

    public menuScreensLevelSelecScreenGuiControllerForExportOnly()
    {
        // Defaults here are overridden before use: init replaces pageWidth, totalPages and
        // timeLeft, and Awake replaces timeLeft.
        this.totalPages = 4;
        this.xVelocity = 0.5f;
        this.pageWidth = 480;
        // Matches the default pageWidth of 480 until init recomputes it from Screen.width.
        this.pageWidthHalf = 240;
        this.pagingCircleWidth = 8;
        this.pagingCircleSpacing = 15;
        this.levelButtonsPositions = new UnityScript.Lang.Array();
        this.pagingCircleRect = new Rect(5f, 300f, 105f, 40f);
        this.currentGameMode = "puzzle";
        this.totalPagesPuzzleMode = 5;
        this.currentSelectedButtonPuzzleMode = new Vector2(0f, 0f);
        this.currentSelectedButtonActionMode = new Vector2(0f, 0f);
        this.targetCurrentSelectedButonnMarkerPos = new Vector2(0f, 0f);
        this.totalPagesActionMode = 2;
        this.fadeDuration = 0.25f;
        this.timeLeft = 0.5f;
        this.DetailedEventButtonHash = "DetailedEventButton".GetHashCode();
    }

    public virtual void Start()
    {
        // Turns off the layout pass; OnGUI uses only fixed rectangles, so GUILayout calls would
        // not work here.
        base.useGUILayout = false;
        this.audioSource = base.audio;
        // Runs after Awake, so its timeLeft of 0.5 replaces the 0.25 that Awake set.
        this.init();
    }

    public virtual void Awake()
    {
        // Immediately overwritten by init when Start runs.
        this.timeLeft = this.fadeDuration;
        this.levelButtonsPositions.push(new Vector2(76f, 91f));
        this.levelButtonsPositions.push(new Vector2(145f, 91f));
        this.levelButtonsPositions.push(new Vector2(216f, 91f));
        this.levelButtonsPositions.push(new Vector2(285f, 91f));
        this.levelButtonsPositions.push(new Vector2(355f, 91f));
        this.levelButtonsPositions.push(new Vector2(76f, 161f));
        this.levelButtonsPositions.push(new Vector2(145f, 161f));
        this.levelButtonsPositions.push(new Vector2(216f, 161f));
        this.levelButtonsPositions.push(new Vector2(285f, 161f));
        this.levelButtonsPositions.push(new Vector2(355f, 161f));
        base.useGUILayout = false;
    }

    public virtual void init()
    {
        // From here on, page positions, scroll limits and drag thresholds all scale with the
        // screen width; the button and label rectangles stay at fixed pixel positions.
        this.pageWidth = Screen.width;
        this.pageWidthHalf = (int) (this.pageWidth*0.5);
        this.leftButtonIsPressed = false;
        this.rightButtonIsPressed = false;
        this.fadeOutActionAlreadyDone = false;
        this.fadeModeIsFadeIn = true;
        this.fadeInDone = false;
        this.fadeOutDone = false;
        this.guiAlpha = 0;
        this.fadeDuration = 0.25f;
        this.initialDelay = 0;
        this.timeLeft = 0.5f;
        this.page = 0;
        // Restores the page, marker and page count saved by storeCurrentPage for the active mode;
        // for example, in puzzle mode totalPages becomes 5.
        if (this.currentGameMode == "puzzle")
        {
            this.targetCurrentPageVar = this.currentPagePuzzleMode;
            this.targetCurrentSelectedButonnMarkerPos = this.currentSelectedButtonPuzzleMode;
            this.totalPages = this.totalPagesPuzzleMode;
        }
        else
        {
            this.targetCurrentPageVar = this.currentPageActionMode;
            this.targetCurrentSelectedButonnMarkerPos = this.currentSelectedButtonActionMode;
            this.totalPages = this.totalPagesActionMode;
        }
        this.page = this.targetCurrentPageVar;
    }

    /// <summary>
    /// Called with the top-left of the clicked level button. An x of 0 leaves the stored marker
    /// unchanged, but the current page is always saved for the active mode.
    /// </summary>
    public virtual void storeCurrentPage(float markerX, float markerY)
    {
        if (markerX != 0)
            if (this.currentGameMode == "puzzle")
                this.currentSelectedButtonPuzzleMode = new Vector2(markerX, markerY);
            else
                this.currentSelectedButtonActionMode = new Vector2(markerX, markerY);
        if (this.currentGameMode == "puzzle")
            this.currentPagePuzzleMode = this.page;
        else
            this.currentPageActionMode = this.page;
    }

    /// <summary>
    /// Works like a button but returns which interaction happened instead of a bool. A press inside
    /// the rect takes hotControl and returns MouseDown. A release while hot frees hotControl and
    /// returns MouseUp only if the pointer is still inside, otherwise Ignore. A drag while hot
    /// returns MouseDrag. Repaint draws the style and returns MouseMove when hovered, otherwise
    /// Repaint. Any other event returns MouseMove when hovered, otherwise Ignore.
    /// </summary>
    public virtual EventType DetailedEventButton(Rect position, GUIContent content, GUIStyle style)
    {
        // Requested unconditionally, before any branching, so the ID matches between the Layout,
        // input and Repaint passes of the same GUI frame.
        int controlID = GUIUtility.GetControlID(this.DetailedEventButtonHash, FocusType.Native);
        EventType typeForControl = Event.current.GetTypeForControl(controlID);
        EventType result;
        if (typeForControl != EventType.MouseDown)
        {
            if (typeForControl != EventType.MouseUp)
            {
                if (typeForControl != EventType.MouseDrag)
                {
                    if (typeForControl != EventType.Repaint)
                    {
                        result = !position.Contains(Event.current.mousePosition) ? EventType.Ignore : EventType.MouseMove;
                    }
                    else
                    {
                        style.Draw(position, content, controlID);
                        result = !position.Contains(Event.current.mousePosition) ? EventType.Repaint : EventType.MouseMove;
                    }
                }
                else if (GUIUtility.hotControl == controlID)
                {
                    // Consuming the drag stops other controls from handling it while this button
                    // holds the mouse.
                    Event.current.Use();
                    result = EventType.MouseDrag;
                }
                else
                {
                    result = EventType.Ignore;
                }
            }
            else if (GUIUtility.hotControl != controlID)
            {
                result = EventType.Ignore;
            }
            else
            {
                // Releasing hotControl before the hit test lets a press that ends outside the rect
                // cancel without sticking.
                GUIUtility.hotControl = 0;
                Event.current.Use();
                result = !position.Contains(Event.current.mousePosition) ? EventType.Ignore : EventType.MouseUp;
            }
        }
        else if (position.Contains(Event.current.mousePosition))
        {
            GUIUtility.hotControl = controlID;
            Event.current.Use();
            result = EventType.MouseDown;
        }
        else
        {
            result = EventType.Ignore;
        }
        return result;
    }

    public virtual void OnGUI()
    {
        // The fade alpha tints every later draw call in this pass, apart from the loading image,
        // which sets its own alpha.
        Color guiColor = GUI.color;
        guiColor.a = this.guiAlpha;
        GUI.color = guiColor;
        if (this.shouldShowLoadingG)
        {
            Color loadingColor = GUI.color;
            loadingColor.a = 1;
            GUI.color = loadingColor;
            GUI.DrawTexture(new Rect(196f, 271f, 128f, 128f), this.loadingTextG, ScaleMode.StretchToFill, true, 0f);
        }
        // Puts the fade alpha back after the loading image forced alpha to 1.
        Color fadedColor = GUI.color;
        fadedColor.a = this.guiAlpha;
        GUI.color = fadedColor;
        if (this.totalPages > 1)
        {
            // Easing runs only while the button is up, so a drag moves the strip directly and the
            // strip snaps toward the target page (0.3 s smooth time) once released.
            if (!Input.GetMouseButton(0))
                this.pageImageXPos = Mathf.SmoothDamp(this.pageImageXPos, this.page*- this.pageWidth, ref this.xVelocity, 0.3f);
            if (this.totalPages > 2)
            {
                // Caps how far the strip can be dragged; for example, with 5 pages of 480 px the
                // offset is kept between -(4*480+450) = -2370 and 3*480-510 = 930.
                this.pageImageXPos = Mathf.Max(this.pageImageXPos, (float) (- ((this.totalPages - 1)*this.pageWidth + (this.pageWidth - 30))));
                this.pageImageXPos = Mathf.Min(this.pageImageXPos, (float) ((this.totalPages - 2)*this.pageWidth - (this.pageWidth + 30)));
            }
        }
        else
            this.pageImageXPos = 0;
        Texture pageTexture = null;
        var xPos = default(float);
        // Blank pages go in the slot before the first page and after the last one, so
        // overscrolling past either end shows an empty page instead of nothing.
        if (this.page == 0)
        {
            pageTexture = this.emptyPageTexture;
            if (pageTexture)
                GUI.DrawTexture(new Rect(this.pageImageXPos + (this.page - 1)*this.pageWidth, 0f, 512f, 512f), pageTexture, ScaleMode.StretchToFill, true, 0f);
        }
        if (this.page == this.totalPages - 1)
        {
            pageTexture = this.emptyPageTexture;
            if (pageTexture)
                GUI.DrawTexture(new Rect(this.pageImageXPos + (this.page + 1)*this.pageWidth, 0f, 512f, 512f), pageTexture, ScaleMode.StretchToFill, true, 0f);
        }
        xPos = this.pageImageXPos + this.page*this.pageWidth;
        // Marks the previously chosen level, offset by (-8, -7) from the button's corner, and only
        // on the page it was chosen on.
        if (this.targetCurrentSelectedButonnMarkerPos.x != 0 && this.targetCurrentPageVar == this.page)
            GUI.DrawTexture(new Rect(this.targetCurrentSelectedButonnMarkerPos.x - 8 + xPos, this.targetCurrentSelectedButonnMarkerPos.y - 7, 128f, 128f), this.selectedButtonMarker, ScaleMode.StretchToFill, true, 0f);
        // Every page uses page1Texture as its background; pages more than one page width
        // off-screen are skipped.
        for (var i = 0; i < this.totalPages; i++)
        {
            pageTexture = this.page1Texture;
            xPos = this.pageImageXPos + i*this.pageWidth;
            if (!(xPos < - this.pageWidth) && !(xPos > this.pageWidth))
                GUI.DrawTexture(new Rect(xPos + 75, 90f, 512f, 512f), pageTexture, ScaleMode.StretchToFill, true, 0f);
        }
        if (this.totalPages > 1)
        {
            var circleIndex = 0;
            for (; circleIndex < this.totalPages; ++circleIndex)
            {
                // Each step is (8+15)*2 = 46, halved by the integer division to 23 px, so dots
                // march leftward from x = pageWidth/2 + 30. For example, at 480 px dot 0 sits at
                // 270 and dot 1 at 217+30 = 247.
                var circleOffset = circleIndex*((this.pagingCircleWidth + this.pagingCircleSpacing)*2);
                xPos = (this.pageWidth - circleOffset)/2 + this.pagingCircleSpacing*2;
                GUI.DrawTexture(new Rect(xPos, this.pagingCircleRect.y, this.pagingCircleWidth, 8f), this.pagingGreyCircle, ScaleMode.StretchToFill, true, 0f);
            }
            if (this.page != 0)
            {
                // Draws the 1-based "n/total" counters at the right edge of the previous, current
                // and next pages, so they slide with the strip; each is skipped when its x falls
                // outside -20..pageWidth.
                xPos = this.pageImageXPos + (this.page - 1)*this.pageWidth + (this.pageWidth - 35);
                if (!(xPos < -20) && !(xPos > this.pageWidth))
                    GUI.Label(new Rect(xPos, 15f, 512f, 64f), RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.page, "/"), this.totalPages), this.pagingLabelStyle);
            }
            xPos = this.pageImageXPos + this.page*this.pageWidth + (this.pageWidth - 35);
            if (!(xPos < -20) && !(xPos > this.pageWidth))
                GUI.Label(new Rect(xPos, 15f, 512f, 64f), RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.page + 1, "/"), this.totalPages), this.pagingLabelStyle);
            if (this.page != this.totalPages - 1)
            {
                xPos = this.pageImageXPos + (this.page + 1)*this.pageWidth + (this.pageWidth - 35);
                if (!(xPos < -20) && !(xPos > this.pageWidth))
                    GUI.Label(new Rect(xPos, 15f, 512f, 64f), RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.page + 2, "/"), this.totalPages), this.pagingLabelStyle);
            }
            if (this.page > 0)
            {
                // Left arrow hit area. Its pressed state only changes which arrow texture is drawn
                // later. A release inside it plays the click, sets the flag that Update checks,
                // and changes page.
                var leftButtonEvent = this.DetailedEventButton(new Rect(5f, 130f, 55f, 64f), new GUIContent(string.Empty), this.rightButtonStyle);
                if (leftButtonEvent == EventType.MouseDown)
                    this.leftButtonIsPressed = true;
                else if (leftButtonEvent == EventType.MouseUp)
                {
                    this.leftButtonIsPressed = false;
                    this.audioSource.Play();
                    this.switchPageButtonPressed = true;
                    // switchPageOnButtonPress chooses the direction from the mouse x against the
                    // screen middle, not from which button fired; this rect lies at x 5-60, left
                    // of the middle.
                    this.switchPageOnButtonPress();
                }
                else if (leftButtonEvent == EventType.MouseDrag)
                    this.leftButtonIsPressed = false;
            }
            if (this.page < this.totalPages - 1)
            {
                // Right arrow hit area at a fixed x of 420-475, while its icon is drawn at
                // pageWidth-48, so the two line up only on screens near 480 px wide.
                var rightButtonEvent = this.DetailedEventButton(new Rect(420f, 130f, 55f, 64f), new GUIContent(string.Empty), this.rightButtonStyle);
                if (rightButtonEvent == EventType.MouseDown)
                    this.rightButtonIsPressed = true;
                else if (rightButtonEvent == EventType.MouseUp)
                {
                    this.rightButtonIsPressed = false;
                    this.audioSource.Play();
                    this.switchPageButtonPressed = true;
                    this.switchPageOnButtonPress();
                }
                else if (rightButtonEvent == EventType.MouseDrag)
                    this.rightButtonIsPressed = false;
            }
            // The white dot uses index totalPages-1-page, so the active dot moves rightward as
            // page grows. For example, with 5 pages at 480 px, page 0 lights index 4 at
            // (480-184)/2+30 = 178.
            var activeCircleOffset = (this.totalPages - (this.page + 1))*((this.pagingCircleWidth + this.pagingCircleSpacing)*2);
            var activeCircleX = (this.pageWidth - activeCircleOffset)/2 + this.pagingCircleSpacing*2;
            GUI.DrawTexture(new Rect(activeCircleX, this.pagingCircleRect.y, 8f, 8f), this.pagingWhiteCircle, ScaleMode.StretchToFill, true, 0f);
        }
        if (this.currentGameMode == "puzzle")
        {
            // The grey copy is drawn 2 px lower first, so the white copy sits on top of it.
            GUI.skin = this.GlobalGUISkinGrey35;
            GUI.Label(new Rect(75f, 25f, 512f, 64f), "PUZZLE MODE LEVELS");
            GUI.skin = this.GlobalGUISkinWhite35;
            GUI.Label(new Rect(75f, 23f, 512f, 64f), "PUZZLE MODE LEVELS");
        }
        else
        {
            GUI.skin = this.GlobalGUISkinGrey35;
            GUI.Label(new Rect(70f, 25f, 512f, 64f), "ACTION MODE LEVELS");
            GUI.skin = this.GlobalGUISkinWhite35;
            GUI.Label(new Rect(70f, 23f, 512f, 64f), "ACTION MODE LEVELS");
        }
        // The three loops that follow draw the numbers or locks for the previous, current and next
        // page. Slot k holds level k+1+pageIndex*10, so page 1 shows 11-20. Slots 0-4 go in the
        // row at y 98; slots 5-9 are shifted back by 350 px into the row at y 169. Two-digit
        // numbers move 8 px left to stay centred.
        var buttonSpacing = 70;
        if (this.page != 0)
        {
            var k = 0;
            for (; k < 10; ++k)
            {
                var rowY = 98;
                xPos = k*buttonSpacing;
                if (k > 4)
                {
                    rowY = 169;
                    xPos -= 5*buttonSpacing;
                }
                var levelNumber = k + 1 + (this.page - 1)*10;
                if (this.unlockedLevelsCount >= levelNumber)
                {
                    if (levelNumber > 9)
                        xPos -= 8;
                    xPos = this.pageImageXPos + (this.page - 1)*this.pageWidth + 96 + xPos;
                    // Neighbour-page entries are clipped to the open range 0..pageWidth; the
                    // current page's entries below are not clipped.
                    if (!(xPos >= this.pageWidth) && !(xPos <= 0))
                        GUI.Label(new Rect(xPos, rowY, 112f, 64f), RuntimeServices.op_Addition(levelNumber, string.Empty), this.levelSelectButtonLabelStyle);
                }
                else
                {
                    xPos = this.pageImageXPos + (this.page - 1)*this.pageWidth + 96 + xPos;
                    if (!(xPos >= this.pageWidth) && !(xPos <= 0))
                        GUI.DrawTexture(new Rect(xPos - 7, rowY + 5, 32f, 34f), this.lockedIconTexture, ScaleMode.StretchToFill, true, 0f);
                }
            }
        }
        var l = 0;
        for (; l < 10; ++l)
        {
            var rowY = 98;
            xPos = l*buttonSpacing;
            if (l > 4)
            {
                rowY = 169;
                xPos -= 5*buttonSpacing;
            }
            var levelNumber = l + 1 + this.page*10;
            if (this.unlockedLevelsCount >= levelNumber)
            {
                if (levelNumber > 9)
                    xPos -= 8;
                // The lock icon is drawn at 89 instead of 96, the same 7 px shift that the
                // neighbour loops apply as xPos - 7.
                GUI.Label(new Rect(this.pageImageXPos + this.page*this.pageWidth + 96 + xPos, rowY, 112f, 64f), RuntimeServices.op_Addition(levelNumber, string.Empty), this.levelSelectButtonLabelStyle);
            }
            else
                GUI.DrawTexture(new Rect(this.pageImageXPos + this.page*this.pageWidth + 89 + xPos, rowY + 5, 32f, 34f), this.lockedIconTexture, ScaleMode.StretchToFill, true, 0f);
        }
        if (this.page < this.totalPages - 1)
        {
            var m = 0;
            for (; m < 10; ++m)
            {
                var rowY = 98;
                xPos = m*buttonSpacing;
                if (m > 4)
                {
                    rowY = 169;
                    xPos -= 5*buttonSpacing;
                }
                var levelNumber = m + 1 + (this.page + 1)*10;
                if (this.unlockedLevelsCount >= levelNumber)
                {
                    if (levelNumber > 9)
                        xPos -= 8;
                    xPos = this.pageImageXPos + (this.page + 1)*this.pageWidth + 96 + xPos;
                    if (!(xPos >= this.pageWidth) && !(xPos <= 0) && this.unlockedLevelsCount >= levelNumber)
                        GUI.Label(new Rect(xPos, rowY, 112f, 64f), RuntimeServices.op_Addition(levelNumber, string.Empty), this.levelSelectButtonLabelStyle);
                }
                else
                {
                    xPos = this.pageImageXPos + (this.page + 1)*this.pageWidth + 96 + xPos;
                    if (!(xPos >= this.pageWidth) && !(xPos <= 0))
                        GUI.DrawTexture(new Rect(xPos - 7, rowY + 5, 32f, 34f), this.lockedIconTexture, ScaleMode.StretchToFill, true, 0f);
                }
            }
        }
        // Clickable buttons exist only while the current page is almost at rest (offset strictly
        // between -35 and 30), so they cannot be hit mid-scroll.
        xPos = this.pageImageXPos + this.page*this.pageWidth;
        var firstLevelOnPage = this.page*10;
        if (!(xPos <= -35) && !(xPos >= 30))
        {
            // Slot s (1-10) is clickable when unlockedLevelsCount >= s + page*10. A click plays
            // the sound, saves the page and button corner through storeCurrentPage, and shows the
            // loading image.
            if (this.unlockedLevelsCount >= 1 + firstLevelOnPage)
                if (GUI.Button(new Rect(76 + xPos, 91f, 64f, 64f), string.Empty, this.levelSelectButtonStyle))
                {
                    this.audioSource.Play();
                    this.storeCurrentPage(76f, 91f);
                    this.shouldShowLoadingG = true;
                }
            if (this.unlockedLevelsCount >= 2 + firstLevelOnPage)
                if (GUI.Button(new Rect(145 + xPos, 91f, 64f, 64f), string.Empty, this.levelSelectButtonStyle))
                {
                    this.audioSource.Play();
                    this.storeCurrentPage(145f, 91f);
                    this.shouldShowLoadingG = true;
                }
            if (this.unlockedLevelsCount >= 3 + firstLevelOnPage)
                if (GUI.Button(new Rect(216 + xPos, 91f, 64f, 64f), string.Empty, this.levelSelectButtonStyle))
                {
                    this.audioSource.Play();
                    this.storeCurrentPage(216f, 91f);
                    this.shouldShowLoadingG = true;
                }
            if (this.unlockedLevelsCount >= 4 + firstLevelOnPage)
                if (GUI.Button(new Rect(285 + xPos, 91f, 64f, 64f), string.Empty, this.levelSelectButtonStyle))
                {
                    this.audioSource.Play();
                    this.storeCurrentPage(285f, 91f);
                    this.shouldShowLoadingG = true;
                }
            if (this.unlockedLevelsCount >= 5 + firstLevelOnPage)
                if (GUI.Button(new Rect(355 + xPos, 91f, 64f, 64f), string.Empty, this.levelSelectButtonStyle))
                {
                    this.audioSource.Play();
                    this.storeCurrentPage(355f, 91f);
                    this.shouldShowLoadingG = true;
                }
            if (this.unlockedLevelsCount >= 6 + firstLevelOnPage)
                if (GUI.Button(new Rect(76 + xPos, 161f, 64f, 64f), string.Empty, this.levelSelectButtonStyle))
                {
                    this.audioSource.Play();
                    this.storeCurrentPage(76f, 161f);
                    this.shouldShowLoadingG = true;
                }
            if (this.unlockedLevelsCount >= 7 + firstLevelOnPage)
                if (GUI.Button(new Rect(145 + xPos, 161f, 64f, 64f), string.Empty, this.levelSelectButtonStyle))
                {
                    this.audioSource.Play();
                    this.storeCurrentPage(145f, 161f);
                    this.shouldShowLoadingG = true;
                }
            if (this.unlockedLevelsCount >= 8 + firstLevelOnPage)
                if (GUI.Button(new Rect(216 + xPos, 161f, 64f, 64f), string.Empty, this.levelSelectButtonStyle))
                {
                    this.audioSource.Play();
                    this.storeCurrentPage(216f, 161f);
                    this.shouldShowLoadingG = true;
                }
            if (this.unlockedLevelsCount >= 9 + firstLevelOnPage)
                if (GUI.Button(new Rect(285 + xPos, 161f, 64f, 64f), string.Empty, this.levelSelectButtonStyle))
                {
                    this.audioSource.Play();
                    this.storeCurrentPage(285f, 161f);
                    this.shouldShowLoadingG = true;
                }
            if (this.unlockedLevelsCount >= 10 + firstLevelOnPage)
                if (GUI.Button(new Rect(355 + xPos, 161f, 64f, 64f), string.Empty, this.levelSelectButtonStyle))
                {
                    this.audioSource.Play();
                    this.storeCurrentPage(355f, 161f);
                    this.shouldShowLoadingG = true;
                }
        }
        GUI.skin = this.GlobalGUISkinNoIconButton;
        var backButtonRect = new Rect(5f, 275f, 105f, 40f);
        // backButtonRect is used only for its y; this button only plays the click sound here.
        if (GUI.Button(new Rect(5f, backButtonRect.y, 165f, 40f), "<- pet selection"))
            this.audioSource.Play();
        // Arrow icons are drawn last, over the hit areas above, using the pressed texture while
        // DetailedEventButton last reported MouseDown.
        if (this.page > 0)
            if (this.leftButtonIsPressed)
                GUI.DrawTexture(new Rect(17f, 145f, 32f, 32f), this.leftButtonPressedTexture, ScaleMode.StretchToFill, true, 0f);
            else
                GUI.DrawTexture(new Rect(17f, 145f, 32f, 32f), this.leftButtonTexture, ScaleMode.StretchToFill, true, 0f);
        if (this.page < this.totalPages - 1)
            if (this.rightButtonIsPressed)
                GUI.DrawTexture(new Rect(this.pageWidth - 48, 145f, 32f, 32f), this.rightButtonPressedTexture, ScaleMode.StretchToFill, true, 0f);
            else
                GUI.DrawTexture(new Rect(this.pageWidth - 48, 145f, 32f, 32f), this.rightButtonTexture, ScaleMode.StretchToFill, true, 0f);
    }

    /// <summary>
    /// Fade in sets alpha = 0.5 - (timeLeft/fadeDuration)/2. Starting from timeLeft 0.5 and
    /// fadeDuration 0.25 as set by init, alpha begins near -0.5 (invisible), passes 0 after 0.25 s,
    /// and reaches 1 after 0.75 s, when timeLeft is -0.25. Then it flags completion and resets
    /// timeLeft. Fade out sets alpha = ratio/2, which reaches 0 when timeLeft reaches 0.
    /// </summary>
    public virtual void fade(bool direction)
    {
        var ratio = default(float);
        if (direction)
            if (!(this.guiAlpha >= 1))
            {
                this.timeLeft -= Time.deltaTime;
                ratio = this.timeLeft/this.fadeDuration;
                this.guiAlpha = 0.5f - ratio/2;
            }
            else
            {
                this.fadeInDone = true;
                // Once alpha is at or above 1, this branch runs every later call, so fadeInDone
                // stays true and timeLeft stays reset to fadeDuration.
                this.timeLeft = this.fadeDuration;
            }
        else if (!(this.guiAlpha <= 0))
        {
            this.timeLeft -= Time.deltaTime;
            ratio = this.timeLeft/this.fadeDuration;
            this.guiAlpha = ratio/2;
        }
        else
        {
            this.fadeOutDone = true;
            this.timeLeft = this.fadeDuration;
        }
    }

    public virtual void Update()
    {
        // The fade does not start until initialDelay has counted down to zero or below.
        if (!(this.initialDelay <= 0))
            this.initialDelay -= Time.deltaTime;
        else
            this.fade(this.fadeModeIsFadeIn);
        // Latches once per fade-out, the first Update after the fade-out completes.
        if (!this.fadeModeIsFadeIn && this.fadeOutDone && !this.fadeOutActionAlreadyDone)
            this.fadeOutActionAlreadyDone = true;
        if (Input.GetMouseButtonDown(0))
        {
            this.lastFrameMouseX = Input.mousePosition.x;
            this.mouseXPosInMouseDownMoment = Input.mousePosition.x;
        }
        // While the button is up, the last position keeps following the mouse, so the first held
        // frame adds no jump; while held, each frame adds the x change to the strip.
        if (!Input.GetMouseButton(0))
            this.lastFrameMouseX = Input.mousePosition.x;
        else if (this.lastFrameMouseX != Input.mousePosition.x)
        {
            var deltaX = Input.mousePosition.x - this.lastFrameMouseX;
            if (this.invertedDragScrolling)
                this.pageImageXPos -= deltaX;
            else
                this.pageImageXPos += deltaX;
            this.lastFrameMouseX = Input.mousePosition.x;
        }
        // Skipped on a frame where an arrow button already changed the page, so one release does
        // not change it twice.
        if (Input.GetMouseButtonUp(0) && !this.switchPageButtonPressed)
            this.maybeSwitchPageOnMouseUp();
        this.switchPageButtonPressed = false;
    }

    /// <summary>
    /// Compares release x with press x. A move of no more than pageWidthHalf/4 is ignored.
    /// Otherwise, without inversion, a leftward drag (for example from 300 to 200, distance -100,
    /// past the 60 px threshold at 480 px) moves to the next page and a rightward drag to the
    /// previous one. Inversion swaps these. The ends clamp at the first and last page.
    /// </summary>
    public virtual void maybeSwitchPageOnMouseUp()
    {
        this.mouseXPosInMouseUpMoment = Input.mousePosition.x;
        if (!(Mathf.Abs(this.mouseXPosInMouseUpMoment - this.mouseXPosInMouseDownMoment) <= this.pageWidthHalf/4))
        {
            var dragDistance = this.mouseXPosInMouseUpMoment - this.mouseXPosInMouseDownMoment;
            if (this.invertedDragScrolling)
            {
                if (!(dragDistance <= this.pageWidthHalf/4))
                {
                    if (this.page < this.totalPages - 1)
                        this.page++;
                }
                else if (!(dragDistance >= - (this.pageWidthHalf/4)) && this.page > 0)
                    this.page--;
            }
            else if (!(dragDistance >= this.pageWidthHalf/4))
            {
                if (this.page < this.totalPages - 1)
                    this.page++;
            }
            else if (!(dragDistance <= - (this.pageWidthHalf/4)) && this.page > 0)
                this.page--;
        }
    }

    /// <summary>
    /// A click right of the screen middle goes to the next page and one left of it to the previous
    /// page; a click exactly on the middle does nothing. Only x is compared, so Input's bottom-left
    /// origin does not matter.
    /// </summary>
    public virtual void switchPageOnButtonPress()
    {
        if (!(Input.mousePosition.x <= this.pageWidthHalf))
        {
            if (this.page < this.totalPages - 1)
                this.page++;
        }
        else if (!(Input.mousePosition.x >= this.pageWidthHalf) && this.page > 0)
            this.page--;
    }
}
