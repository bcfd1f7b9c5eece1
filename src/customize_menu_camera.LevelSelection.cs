/*
 * Runs the swipeable level-selection screen, plus helpers for singleton access, fading, page
 * switching, the loading display, profile login and name filtering.
 * levelSelectionPagingVersionUpdate does the per-frame mouse tracking and fading: it moves
 * pageImageXPos with drags and decides on release whether the page changes.
 * CustomLevelselectionMobile runs in the GUI pass: it eases pageImageXPos toward the page, draws
 * the visible levels and paging controls, and starts a level. The two share page, pageImageXPos,
 * levelButtonCountedPress and the mouse-down position. alreadyTriggeredSwitchToOtherScene stops
 * further handling once a level has been started.
 */
using System;
using System.Collections;
using UnityEngine;
public partial class customize_menu_camera : MonoBehaviour
{
    /// <summary>
    /// There is one page per entry of Blackbox.LevelInfoList, each one screen width wide; page N
    /// sits at x = pageImageXPos + N * width.
    /// </summary>
    public virtual void CustomLevelselectionMobile()
    {
        if (alreadyTriggeredSwitchToOtherScene)
        {
            return;
        }
        pageWidth = Screen.width;
        pageWidthHalf = ((int) (pageWidth * 0.5f));
        // Changing page while the global board is open sets siteconnect1, so the board for the new
        // page can be fetched.
        if ((previousFramePage != page) && globalrankdisplay)
        {
            siteconnect1 = true;
        }
        previousFramePage = page;
        levelButtonCountedPress = true;
        menuBgRect = new Rect(0, 120, Screen.width, 300);
        totalPages = Blackbox.LevelInfoList.Count;
        pagingCircleRect.y = Screen.height - 30;
        menuOffsetX = 150;
        menuOffsetY = 150;
        float targetPageXPos;
        Texture texture;
        LevelInfo info;
        int levelNumber;
        int levelIndex;
        float dragDistance;
        EventType topFiveButtonEvent;
        EventType globalScoreButtonEvent;
        float releaseDragDistance;
        EventType previewButtonEvent;
        int circleIndex;
        int circleOffset;
        float horizontalAxis;
        EventType leftButtonEvent;
        EventType rightButtonEvent;
        int currentCircleOffset;
        float currentCircleXPos;
        // guiAlpha from fade() applies to everything drawn below. The loading indicator is drawn
        // opaque, and the fade alpha is applied again after it.
        Color color = GUI.color;
        color.a = guiAlpha;
        GUI.color = color;
        if (shouldShowLoadingG)
        {
            Color loadingColor = GUI.color;
            loadingColor.a = 1f;
            GUI.color = loadingColor;
            GUI.DrawTexture(new Rect(196, 271, 128, 128), this.loadingTextG, ScaleMode.StretchToFill, true, 0f);
        }
        Color fadeColor = GUI.color;
        fadeColor.a = guiAlpha;
        GUI.color = fadeColor;
        if (totalPages > 1)
        {
            // While the mouse is held, drags move pageImageXPos directly; once it is released, the
            // position eases to page * -width. With timeScale at 0, SmoothDamp's default step uses
            // the scaled delta time, which is then 0, so fixedDeltaTime is passed in to keep the
            // slide moving.
            if (!Input.GetMouseButton(0))
            {
                targetPageXPos = page * -pageWidth;
                if (Time.timeScale > 0f)
                {
                    pageImageXPos = Mathf.SmoothDamp(pageImageXPos, targetPageXPos, ref xVelocity, 0.3f);
                }
                else
                {
                    pageImageXPos = Mathf.SmoothDamp(pageImageXPos, targetPageXPos, ref xVelocity, 0.3f, float.PositiveInfinity, fixedDeltaTime);
                }
            }
            // These are the drag limits for more than two pages. With 5 pages of 1024 pixels,
            // pageImageXPos is kept between -(4 * 1024 + 994) = -5090 and 3 * 1024 - 1054 = 2018.
            if (totalPages > 2)
            {
                pageImageXPos = Mathf.Max(pageImageXPos, (float) -(((totalPages - 1) * pageWidth) + (pageWidth - 30)));
                pageImageXPos = Mathf.Min(pageImageXPos, (float) (((totalPages - 2) * pageWidth) - (pageWidth + 30)));
            }
        }
        else
        {
            pageImageXPos = 0;
        }
        texture = null;
        targetXPos = 0;
        // Filler textures beside the first and last pages give something to show when the list is
        // dragged past its ends.
        if (page == 0)
        {
            texture = emptyPageTexture;
            if (texture)
            {
                GUI.DrawTexture(new Rect(pageImageXPos + ((page - 1) * pageWidth), 0, 512, 512), texture, ScaleMode.StretchToFill, true, 0f);
            }
        }
        if (page == (totalPages - 1))
        {
            texture = emptyPageTexture;
            if (texture)
            {
                GUI.DrawTexture(new Rect(pageImageXPos + ((page + 1) * pageWidth), 0, 512, 512), texture, ScaleMode.StretchToFill, true, 0f);
            }
        }
        targetXPos = pageImageXPos + (page * pageWidth);
        // The selection marker is drawn only on the page it was placed on, and only once its x is
        // nonzero.
        if ((targetCurrentSelectedButonnMarkerPos.x != 0) && (targetCurrentPageVar == page))
        {
            GUI.DrawTexture(new Rect(((targetCurrentSelectedButonnMarkerPos.x - 8f) + targetXPos), targetCurrentSelectedButonnMarkerPos.y - 7f, 128, 128), this.selectedButtonMarker, ScaleMode.StretchToFill, true, 0f);
        }
        acceptButtonIsPressed = Input.GetButton("MenuEnter");
        info = null;
        levelNumber = 0;
        // Only pages within one width of the screen are drawn, so at most the current page and its
        // neighbours are handled. The loop ends early once a level start has been triggered.
        for (levelIndex = 0; levelIndex < totalPages; levelIndex++)
        {
            if (alreadyTriggeredSwitchToOtherScene)
            {
                return;
            }
            levelselectionroll = levelNumber = levelIndex + 1;
            texture = page1Texture;
            targetXPos = pageImageXPos + (levelIndex * pageWidth);
            if ((targetXPos >= -pageWidth) && (targetXPos <= pageWidth))
            {
                info = Blackbox.LevelInfoList[levelIndex] as LevelInfo;
                GUI.DrawTexture(new Rect((targetXPos + 247f), 57f, 471f, 431f), this.levelPreviewImageBg);
                texture = info.levelPreviewImage;
                GUI.DrawTexture(new Rect((targetXPos + 290f), 150f, this.Level2_3, this.Level2_4 - 50f), texture);
                GUI.skin = this.button;
                menuOffsetX = 100;
                menuOffsetY = 100;
                GUI.Label(new Rect(((targetXPos + menuOffsetX) + 185f), (menuOffsetY + 275f), 150f, 150f), "Top Five");
                GUI.Label(new Rect(((targetXPos + menuOffsetX) + 475f), (menuOffsetY + 275f), 100f, 50f), "Global Score");
                // A release more than 20 pixels from the press point counts as a drag, not as a
                // tap on the buttons below.
                dragDistance = Mathf.Abs((float) (Input.mousePosition.x - mouseXPosInMouseDownMoment));
                if (Input.GetMouseButtonUp(0) && (dragDistance > 20f))
                {
                    levelButtonCountedPress = false;
                }
                // The tap buttons act on MouseUp only if no drag or move has cancelled the press.
                // Top Five toggles the local ranking and closes the global one.
                topFiveButtonEvent = DetailedEventButton(new Rect(((targetXPos + menuOffsetX) + 190f), (menuOffsetY + 270f), 70f, 30f), new GUIContent(string.Empty), rightButtonStyle);
                if (topFiveButtonEvent == EventType.MouseDown)
                {
                }
                else if (topFiveButtonEvent == EventType.MouseUp)
                {
                    if (levelButtonCountedPress)
                    {
                        base.audio.Play();
                        globalrankdisplay = false;
                        rankdisplay = !rankdisplay;
                    }
                }
                else if (topFiveButtonEvent == EventType.MouseDrag)
                {
                    levelButtonCountedPress = false;
                }
                else if (topFiveButtonEvent == EventType.MouseMove)
                {
                    levelButtonCountedPress = false;
                }
                // Global Score toggles the global ranking, closes the local one and asks for a
                // fresh download through siteconnect1.
                globalScoreButtonEvent = DetailedEventButton(new Rect(((targetXPos + menuOffsetX) + 470f), (menuOffsetY + 270f), 100f, 30f), new GUIContent(string.Empty), rightButtonStyle);
                if (globalScoreButtonEvent == EventType.MouseDown)
                {
                }
                else if (globalScoreButtonEvent == EventType.MouseUp)
                {
                    if (levelButtonCountedPress)
                    {
                        rankdisplay = false;
                        globalrankdisplay = !globalrankdisplay;
                        siteconnect1 = true;
                        levelButtonCountedPress = false;
                        base.audio.Play();
                    }
                }
                else if (globalScoreButtonEvent == EventType.MouseDrag)
                {
                    levelButtonCountedPress = false;
                }
                else if (globalScoreButtonEvent == EventType.MouseMove)
                {
                    levelButtonCountedPress = false;
                }
                menuOffsetX = 150;
                menuOffsetY = 150;
                this.showCollectedMuffinsAndStars((int) ((targetXPos + menuOffsetX) + 150f), ((int) menuOffsetY), 25, info);
                GUI.Label(new Rect(((targetXPos + menuOffsetX) + 250f), menuOffsetY - 30f, 350f, 350f), (((("Level " + levelNumber) + "      ") + info.levelDisplayName)));
                // Unlock rule: a level is open if its number is at most levels beaten + 2. With 3
                // levels beaten, levels 1 to 5 are open and 6 onward show the lock.
                if ((Blackbox.getNumberOfLevelsBeaten() + 2) < levelselectionroll)
                {
                    GUI.Label(new Rect(((targetXPos + menuOffsetX) + 261f), menuOffsetY + 36f, 132f, 132f), this.lockimage);
                    GUI.Label(new Rect((targetXPos + menuOffsetX) - 60f, menuOffsetY - 9f, 162f, 162f), "Beat at least one of the levels you haven't beaten yet to unlock more levels");
                }
                else
                {
                    // The play button and the accept input act on the current page, not on
                    // levelIndex, so they start the same level whichever visible page is being
                    // drawn.
                    if ((Blackbox.getNumberOfLevelsBeaten() + 2) >= (Mathf.Floor(page) + 1f))
                    {
                        GUI.DrawTexture(new Rect(Screen.width - 200, Screen.height - 120, 64, 64), this.arrowIcon);
                        GUI.color = Color.black;
                        GUI.Label(new Rect(Screen.width - 137, Screen.height - 97, 150f, 150f), "PLAY");
                        GUI.color = Color.white;
                        if (GUI.Button(new Rect(Screen.width - 210, Screen.height - 120, 210, 100), string.Empty, rightButtonStyle))
                        {
                            this.onLevelSelectionButtonPressed((int) (Mathf.Floor(page) + 1f));
                        }
                    }
                    if (Input.GetMouseButtonDown(0))
                    {
                        levelButtonCountedPress = true;
                    }
                    releaseDragDistance = Mathf.Abs((float) (Input.mousePosition.x - mouseXPosInMouseDownMoment));
                    // A release more than 10 pixels from the press cancels the tap. So does a
                    // release more than 5 pixels away after a hold of over a second.
                    if (Input.GetMouseButtonUp(0) && ((releaseDragDistance > 10f) || ((releaseDragDistance > 5f) && ((realtimeOfLastRelease - realtimeOfLastPress) > 1f))))
                    {
                        levelButtonCountedPress = false;
                    }
                    if ((Blackbox.getNumberOfLevelsBeaten() + 2) >= (Mathf.Floor(page) + 1f))
                    {
                        // Accept starts the level once per press. returnkey blocks repeats, and
                        // alreadyTriggeredSwitchToOtherScene ends this loop and later calls.
                        if ((acceptButtonIsPressed && !returnkey) && levelButtonCountedPress)
                        {
                            if (alreadyTriggeredSwitchToOtherScene)
                            {
                                return;
                            }
                            base.audio.Play();
                            returnkey = true;
                            this.onLevelSelectionButtonPressed((int) (Mathf.Floor(page) + 1f));
                            alreadyTriggeredSwitchToOtherScene = true;
                            break;
                        }
                        previewButtonEvent = DetailedEventButton(new Rect(targetXPos + 290f, 150f, this.Level2_3, this.Level2_4 - 50f), new GUIContent(string.Empty), rightButtonStyle);
                        if (previewButtonEvent == EventType.MouseDown)
                        {
                            levelButtonCountedPress = true;
                        }
                        else if (previewButtonEvent == EventType.MouseUp)
                        {
                            // A tap on the preview starts the level only outside the 160-pixel
                            // side strips where the page arrows sit.
                            if (levelButtonCountedPress && (Input.mousePosition.x > 160f))
                            {
                                if (Input.mousePosition.x < (Screen.width - 160))
                                {
                                    if (alreadyTriggeredSwitchToOtherScene)
                                    {
                                        return;
                                    }
                                    base.audio.Play();
                                    this.onLevelSelectionButtonPressed((int) (Mathf.Floor(page) + 1f));
                                    alreadyTriggeredSwitchToOtherScene = true;
                                }
                            }
                        }
                        else if (previewButtonEvent == EventType.MouseDrag)
                        {
                            levelButtonCountedPress = false;
                        }
                        else if (previewButtonEvent == EventType.MouseMove)
                        {
                            levelButtonCountedPress = false;
                        }
                    }
                    if (alreadyTriggeredSwitchToOtherScene)
                    {
                        break;
                    }
                    if (!acceptButtonIsPressed)
                    {
                        returnkey = false;
                    }
                    // getCurrentLevelBeaten is called right after currentLevelIndex is set to this
                    // page's index. When the loop ends, the index holds the last visible page
                    // drawn.
                    Blackbox.currentLevelIndex = levelIndex;
                    if (Blackbox.getCurrentLevelBeaten() == 1)
                    {
                        // BEATEN is drawn four times in faint black around its final spot as a
                        // shadow, then once in opaque white.
                        GUI.color = Color.black;
                        Color faintShadowColor = GUI.color;
                        faintShadowColor.a = 0.125f;
                        GUI.color = faintShadowColor;
                        GUI.Label(new Rect((targetXPos + menuOffsetX) + 431f, menuOffsetY + 5f, 132f, 132f), "BEATEN");
                        GUI.Label(new Rect((targetXPos + menuOffsetX) + 430f, menuOffsetY + 6f, 132f, 132f), "BEATEN");
                        Color shadowColor = GUI.color;
                        shadowColor.a = 0.425f;
                        GUI.color = shadowColor;
                        GUI.Label(new Rect((targetXPos + menuOffsetX) + 432f, menuOffsetY + 6f, 132f, 132f), "BEATEN");
                        GUI.Label(new Rect((targetXPos + menuOffsetX) + 431f, menuOffsetY + 7f, 132f, 132f), "BEATEN");
                        GUI.color = Color.white;
                        Color textColor = GUI.color;
                        textColor.a = 1f;
                        GUI.color = textColor;
                        GUI.Label(new Rect((targetXPos + menuOffsetX) + 431f, menuOffsetY + 6f, 132f, 132f), "BEATEN");
                        GUI.color = Color.white;
                    }
                }
            }
        }
        // The ranking overlays take the 1-based level number of the current page.
        if (rankdisplay)
        {
            this.showLevelSelectionLocalRankingDisplay(page + 1);
        }
        if (globalrankdisplay)
        {
            this.showLevelSelectionGlobalRankingDisplay(info, page + 1);
        }
        // Paging controls appear only when there is more than one page.
        if (totalPages > 1)
        {
            this.rightArrow = Input.GetKeyDown(KeyCode.RightArrow);
            this.leftArrow = Input.GetKeyDown(KeyCode.LeftArrow);
            this.acceptButtonIsPressed = Input.GetButtonDown("MenuEnter");
            this.menuEscapeButtonDown = Input.GetButtonDown("MenuEscape");
            if (!this.menuEscapeButtonDown)
            {
                escapekey = false;
            }
            // returnkey is cleared only on a pass where neither the enter key nor the MenuEnter
            // input is down; otherwise the time of the press is recorded.
            if ((!Input.GetButton("MenuEnter") && ((!Input.GetKeyDown(KeyCode.Return) && !Input.GetKey(KeyCode.Return)) && !Input.GetButtonDown("MenuEnter"))))
            {
                returnkey = false;
            }
            else
            {
                this.lastTimeEnterWasPressed = Time.time;
            }
            if (!returnkey)
            {
                this.acceptButtonIsPressed = Input.GetButtonDown("MenuEnter");
            }
            for (circleIndex = 0; circleIndex < totalPages; circleIndex++)
            {
                // Grey dot i sits at i * (dot width + spacing), plus a base of width/2 + 2 *
                // spacing - width/4. With dot width 8, spacing 4 and a 1024-pixel page, the dots
                // fall at 264, 276, 288 and so on.
                circleOffset = circleIndex * ((pagingCircleWidth + pagingCircleSpacing) * 2);
                targetXPos = (circleOffset * 0.5f) + ((pageWidth / 2) + (pagingCircleSpacing * 2)) - (pageWidth / 4);
                GUI.DrawTexture(new Rect(targetXPos, pagingCircleRect.y, pagingCircleWidth, 8), this.pagingGreyCircle, ScaleMode.StretchToFill, true, 0f);
            }
            if (page != 0)
            {
                // Each page shows its own n/N label near its right edge. The neighbours' labels
                // are drawn too, so they slide in with their page, and each is skipped when it is
                // off screen.
                targetXPos = (pageImageXPos + ((page - 1) * pageWidth)) + ((pageWidth - 35) - 10);
                if ((targetXPos >= -20f) && (targetXPos <= pageWidth))
                {
                    GUI.Label(new Rect(targetXPos, menuBgRect.y + 5f, 512f, 64f), (page.ToString() + "/") + totalPages, this.pagingLabelStyle);
                }
            }
            targetXPos = (pageImageXPos + (page * pageWidth)) + ((pageWidth - 35) - 10);
            if ((targetXPos >= -20f) && (targetXPos <= pageWidth))
            {
                GUI.Label(new Rect(targetXPos, menuBgRect.y + 5f, 512f, 64f), ((page + 1).ToString() + "/") + totalPages, this.pagingLabelStyle);
            }
            if (page != (totalPages - 1))
            {
                targetXPos = (pageImageXPos + ((page + 1) * pageWidth)) + ((pageWidth - 35) - 10);
                if ((targetXPos >= -20f) && (targetXPos <= pageWidth))
                {
                    GUI.Label(new Rect(targetXPos, menuBgRect.y + 5f, 512f, 64f), ((page + 2).ToString() + "/") + totalPages, this.pagingLabelStyle);
                }
            }
            this.rightArrow = Input.GetKeyDown(KeyCode.RightArrow);
            this.leftArrow = Input.GetKeyDown(KeyCode.LeftArrow);
            // A nonzero MenuHorizontal axis acts like an arrow key. leftkey and rightkey limit the
            // page step to one per press.
            horizontalAxis = Input.GetAxis("MenuHorizontal");
            if (horizontalAxis > 0f)
            {
                this.rightArrow = true;
            }
            if (horizontalAxis < 0f)
            {
                this.leftArrow = true;
            }
            if (page > 0)
            {
                if (this.leftArrow && !leftkey)
                {
                    leftkey = true;
                    levelButtonCountedPress = false;
                    leftButtonIsPressed = false;
                    globalrankdisplay = false;
                    base.audio.Play();
                    this.switchPageButtonPressed = true;
                    this.switchPageOnKeyPress(-1);
                }
                if (!this.leftArrow)
                {
                    this.leftButtonIsPressed = false;
                    leftkey = false;
                }
                // The on-screen arrows switch page on MouseUp through switchPageOnButtonPress,
                // which picks the direction from the mouse x. Setting switchPageButtonPressed
                // keeps the same release from also being judged as a swipe.
                leftButtonEvent = DetailedEventButton(new Rect(5f, 130f, 55f, 64f), new GUIContent(string.Empty), rightButtonStyle);
                if (leftButtonEvent == EventType.MouseDown)
                {
                    levelButtonCountedPress = false;
                    this.leftButtonIsPressed = true;
                }
                else if (leftButtonEvent == EventType.MouseUp)
                {
                    levelButtonCountedPress = false;
                    leftButtonIsPressed = false;
                    globalrankdisplay = false;
                    base.audio.Play();
                    this.switchPageButtonPressed = true;
                    this.switchPageOnButtonPress();
                }
                else if (leftButtonEvent == EventType.MouseDrag)
                {
                    levelButtonCountedPress = false;
                    this.leftButtonIsPressed = false;
                }
            }
            if (page < (totalPages - 1))
            {
                if (this.rightArrow && !rightkey)
                {
                    rightkey = true;
                    levelButtonCountedPress = false;
                    rightButtonIsPressed = false;
                    globalrankdisplay = false;
                    base.audio.Play();
                    this.switchPageButtonPressed = true;
                    this.switchPageOnKeyPress(1);
                }
                if (!this.rightArrow)
                {
                    this.rightButtonIsPressed = false;
                    rightkey = false;
                }
                rightButtonEvent = DetailedEventButton(new Rect(Screen.width - 60, 130f, 55f, 64f), new GUIContent(string.Empty), rightButtonStyle);
                if (rightButtonEvent == EventType.MouseDown)
                {
                    levelButtonCountedPress = false;
                    this.rightButtonIsPressed = true;
                }
                else if (rightButtonEvent == EventType.MouseUp)
                {
                    levelButtonCountedPress = false;
                    rightButtonIsPressed = false;
                    base.audio.Play();
                    globalrankdisplay = false;
                    this.switchPageButtonPressed = true;
                    this.switchPageOnButtonPress();
                }
                else if (rightButtonEvent == EventType.MouseDrag)
                {
                    levelButtonCountedPress = false;
                    this.rightButtonIsPressed = false;
                }
                else if (rightButtonEvent == EventType.MouseMove)
                {
                    levelButtonCountedPress = false;
                }
            }
            // The white dot for the current page uses the same formula as the grey ones and is
            // drawn over its grey dot.
            currentCircleOffset = page * ((pagingCircleWidth + pagingCircleSpacing) * 2);
            currentCircleXPos = (currentCircleOffset * 0.5f) + ((pageWidth / 2) + (pagingCircleSpacing * 2)) - (pageWidth / 4);
            GUI.DrawTexture(new Rect(currentCircleXPos, pagingCircleRect.y, 8f, 8f), this.pagingWhiteCircle, ScaleMode.StretchToFill, true, 0f);
        }
        menuOffsetX = 120;
        menuOffsetY = 150;
        GUI.skin = this.GlobalGUISkinNoIconButton;
        // Each arrow image shows its pressed texture from MouseDown until MouseUp or a drag.
        if (page > 0)
        {
            if (leftButtonIsPressed)
            {
                GUI.DrawTexture(new Rect(17, 145, 32, 32), this.leftButtonPressedTexture, ScaleMode.StretchToFill, true, 0f);
            }
            else
            {
                GUI.DrawTexture(new Rect(17, 145, 32, 32), this.leftButtonTexture, ScaleMode.StretchToFill, true, 0f);
            }
        }
        if (page < (totalPages - 1))
        {
            if (rightButtonIsPressed)
            {
                GUI.DrawTexture(new Rect(pageWidth - 48, 145, 32, 32), this.rightButtonPressedTexture, ScaleMode.StretchToFill, true, 0f);
            }
            else
            {
                GUI.DrawTexture(new Rect(pageWidth - 48, 145, 32, 32), this.rightButtonTexture, ScaleMode.StretchToFill, true, 0f);
            }
        }
        GUI.skin = this.button;
        menuOffsetX = 100;
        menuOffsetY = 100;
        // The offsets are reset because the back handler and later screens use them; passing true
        // marks level selection as the screen being left.
        this.backtomainmenu(true);
    }

    /// <summary>
    /// Moves guiAlpha by one fixedDeltaTime step per call, using r = timeLeft / fadeDuration.
    /// Starting from timeLeft = fadeDuration, a fade in sets alpha = 0.5 - r/2. That reaches 0.5
    /// when timeLeft hits 0, and 1 only at r = -1, so a full fade in takes twice fadeDuration. A
    /// fade out sets alpha = r/2, going from 0.5 down to 0. When a bound is reached, the done flag
    /// is set and timeLeft is reset for the next fade.
    /// </summary>
    public virtual void fade(bool direction)
    {
        float remainingFraction;
        if (direction)
        {
            if (guiAlpha < 1f)
            {
                timeLeft -= this.fixedDeltaTime;
                remainingFraction = this.timeLeft / this.fadeDuration;
                this.guiAlpha = 0.5f - (remainingFraction / 2f);
            }
            else
            {
                fadeInDone = true;
                timeLeft = fadeDuration;
            }
        }
        else
        {
            if (guiAlpha > 0f)
            {
                timeLeft -= this.fixedDeltaTime;
                remainingFraction = this.timeLeft / this.fadeDuration;
                this.guiAlpha = remainingFraction / 2f;
            }
            else
            {
                fadeOutDone = true;
                timeLeft = fadeDuration;
            }
        }
    }

    /// <summary>
    /// Handles the per-frame input side of the paging screen. It relies on
    /// CustomLevelselectionMobile to ease pageImageXPos and to draw.
    /// </summary>
    public virtual void levelSelectionPagingVersionUpdate()
    {
        // The fade waits until initialDelay, lowered by fixedDeltaTime on each call, has run out.
        if (initialDelay <= 0)
        {
            this.fade(fadeModeIsFadeIn);
        }
        else
        {
            initialDelay -= fixedDeltaTime;
        }
        if (((!fadeModeIsFadeIn && fadeOutDone) && !fadeOutActionAlreadyDone))
        {
            fadeOutActionAlreadyDone = true;
        }
        // A press counts as a possible tap only outside the 160-pixel side strips. Its x and its
        // time are stored for the drag and tap tests.
        if (Input.GetMouseButtonDown(0))
        {
            if (Input.mousePosition.x > 160f)
            {
                if (Input.mousePosition.x < (Screen.width - 160))
                {
                    levelButtonCountedPress = true;
                }
            }
            realtimeOfLastPress = Time.realtimeSinceStartup;
            doneWithPageSwitchingThisMouseUp = false;
            lastFrameMouseX = Input.mousePosition.x;
            mouseXPosInMouseDownMoment = Input.mousePosition.x;
            mouseXPosInMouseUpMoment = Input.mousePosition.x;
        }
        float mouseDeltaX;
        // While the button is held, each frame's change in mouse x moves the pages one to one,
        // reversed when invertedDragScrolling is set. When it is not held, the stored x follows
        // the mouse, so the next drag starts without a jump.
        if (!Input.GetMouseButton(0))
        {
            lastFrameMouseX = Input.mousePosition.x;
        }
        else if (lastFrameMouseX != Input.mousePosition.x)
        {
            mouseDeltaX = Input.mousePosition.x - lastFrameMouseX;
            if (this.invertedDragScrolling)
            {
                pageImageXPos -= mouseDeltaX;
            }
            else
            {
                pageImageXPos += mouseDeltaX;
            }
            lastFrameMouseX = Input.mousePosition.x;
        }
        if (Input.GetMouseButtonUp(0))
        {
            realtimeOfLastRelease = Time.realtimeSinceStartup;
            // A release is judged as a swipe only if no arrow button changed the page. The flag is
            // cleared at the end of every call, so it suppresses at most one such check.
            if (!this.switchPageButtonPressed)
            {
                mouseXPosInMouseUpMoment = Input.mousePosition.x;
                this.maybeSwitchPageOnMouseUp();
            }
        }
        switchPageButtonPressed = false;
    }

    /// <summary>
    /// Turns a finished drag into a page change; it returns while the button is still down. The
    /// threshold is a quarter of half the page width, 128 pixels on a 1024-pixel screen. Normally a
    /// drag left past it goes to the next page and a drag right to the previous one; inverted
    /// scrolling swaps these. doneWithPageSwitchingThisMouseUp allows at most one switch per
    /// release.
    /// </summary>
    public virtual void maybeSwitchPageOnMouseUp()
    {
        if ((Input.GetMouseButtonDown(0) || Input.GetMouseButton(0)) || doneWithPageSwitchingThisMouseUp)
        {
            return;
        }
        mouseXPosInMouseUpMoment = Input.mousePosition.x;
        if (Mathf.Abs((float) (mouseXPosInMouseUpMoment - mouseXPosInMouseDownMoment)) > (pageWidthHalf / 4))
        {
            float dragDistanceX = mouseXPosInMouseUpMoment - mouseXPosInMouseDownMoment;
            if (invertedDragScrolling)
            {
                if (dragDistanceX > (pageWidthHalf / 4))
                {
                    if (page < (totalPages - 1))
                    {
                        page++;
                        doneWithPageSwitchingThisMouseUp = true;
                        mouseXPosInMouseUpMoment = mouseXPosInMouseDownMoment;
                    }
                    return;
                }
                if ((dragDistanceX < -(pageWidthHalf / 4)) && (page > 0))
                {
                    page--;
                    doneWithPageSwitchingThisMouseUp = true;
                    mouseXPosInMouseUpMoment = mouseXPosInMouseDownMoment;
                }
                return;
            }
            if (dragDistanceX < (pageWidthHalf / 4))
            {
                if (page < (totalPages - 1))
                {
                    page++;
                    doneWithPageSwitchingThisMouseUp = true;
                    mouseXPosInMouseUpMoment = mouseXPosInMouseDownMoment;
                }
                return;
            }
            if ((dragDistanceX > -(pageWidthHalf / 4)) && (page > 0))
            {
                page--;
                doneWithPageSwitchingThisMouseUp = true;
                mouseXPosInMouseUpMoment = mouseXPosInMouseDownMoment;
            }
        }
    }

    /// <summary>
    /// Steps page by the sign of dir, clamped to the first and last pages; a dir of zero does
    /// nothing.
    /// </summary>
    public virtual void switchPageOnKeyPress(int dir)
    {
        if (dir > 0)
        {
            if (page < (totalPages - 1))
            {
                page++;
            }
        }
        else if ((dir < 0) && (page > 0))
        {
            page--;
        }
    }

    /// <summary>
    /// The direction comes from the mouse position: the right half goes to the next page, the left
    /// half to the previous one, and the exact middle does nothing.
    /// </summary>
    public virtual void switchPageOnButtonPress()
    {
        if (Input.mousePosition.x > pageWidthHalf)
        {
            if (page < (totalPages - 1))
            {
                page++;
            }
        }
        else if ((Input.mousePosition.x < pageWidthHalf) && (page > 0))
        {
            page--;
        }
    }

    public virtual void OnApplicationQuit()
    {
        PlayerPrefsEvolved.OnApplicationQuit();
    }

    public virtual void DownloadNews()
    {
        this.StartCoroutine_Auto(this.DownloadNews(true));
    }

    public virtual IEnumerator DownloadNews(bool on)
    {
        return new NewsFetchGenerator(on, this).GetEnumerator();
    }

    public virtual void OpenLink()
    {
        Application.OpenURL(newsTextTargetURL);
    }

    /// <summary>
    /// Clears the per-playthrough first-time flags for muffins, stars and the gold medal. It then
    /// resets progress on achievements 10 and 2 only if they are not yet earned, so earned ones
    /// keep their state.
    /// </summary>
    public virtual void resetLevelSpecificTempAchievementTrackingStuff()
    {
        Blackbox.setCollectedAllMuffinsForThisLevelForTheFirstTimeThisPlaythrough(0);
        Blackbox.setCollectAllStarsForThisLevelForTheFirstTimeThisPlaythrough(0);
        Blackbox.setCollectedGoldMedalForThisLevelForTheFirstTimeThisPlaythrough(0);
        if (!AchievementManager.Instance.GetAchievementById(10).Earned)
        {
            AchievementManager.Instance.SetProgressToAchievement(10, 0);
        }
        if (!AchievementManager.Instance.GetAchievementById(2).Earned)
        {
            AchievementManager.Instance.SetProgressToAchievement(2, 0);
        }
    }

    /// <summary>
    /// Finds the scene's instance on first use; it returns null if there is none.
    /// </summary>
    public static customize_menu_camera GetInstance()
    {
        if (instance == null)
        {
            instance = UnityEngine.Object.FindObjectOfType(typeof(customize_menu_camera)) as customize_menu_camera;
        }
        return instance;
    }

    /// <summary>
    /// The instance can be set only once: a second call throws instead of replacing it, until
    /// backToMainMenuFromInLevel clears it.
    /// </summary>
    public static void SetInstance(customize_menu_camera newInstance)
    {
        if (instance != null)
        {
            throw new InvalidOperationException("Cannot replace global instance of customize_menu_camera!");
        }
        instance = newInstance;
    }

    /// <summary>
    /// Drops the menu camera and target references and marks that a level is running, which makes
    /// backtomainmenu ignore input.
    /// </summary>
    private void onSwitchToLevel()
    {
        MainMenuState = string.Empty;
        inLevel = true;
        mainCam = null;
        target = null;
    }

    /// <summary>
    /// The static instance is cleared before this object is destroyed, so later GetInstance or
    /// SetInstance calls do not refer to the destroyed component.
    /// </summary>
    public virtual void backToMainMenuFromInLevel()
    {
        alreadyTriggeredSwitchToOtherScene = false;
        returnkey = false;
        base.audio.ignoreListenerVolume = false;
        instance = null;
        UnityEngine.Object.Destroy(base.gameObject);
    }

    /// <summary>
    /// Lowercases the name and rejects it when it contains a listed word or is itself contained in
    /// one, so a short name that is part of a listed word is rejected too. Four exact names are
    /// exempt. An empty name is rejected whenever the list is non-empty, because IndexOf on an
    /// empty string returns 0.
    /// </summary>
    private bool enteredNameIsBad(string incomingString)
    {
        int index;
        bool isBad = false;
        incomingString = incomingString.ToLower();
        for (index = 0; index < this.badWordsList.Length; index++)
        {
            if ((incomingString.IndexOf(badWordsList[index]) != -1) || (badWordsList[index].IndexOf(incomingString) != -1))
            {
                if (((incomingString != "lasse") && (incomingString != "ed")) && ((incomingString != "ted") && (incomingString != "fred")))
                {
                    isBad = true;
                    break;
                }
            }
        }
        return isBad;
    }

    /// <summary>
    /// Coroutine that shows the loading indicator and clears the menu state. If a LoadingDisplay
    /// object exists, it marks the scene switch as started and waits two frames, so the indicator
    /// can be drawn before anything waiting on this coroutine continues.
    /// </summary>
    public virtual IEnumerator showLoadingDisplay()
    {
        this.shouldShowLoadingG = true;
        MainMenuState = string.Empty;
        if (!this.loadingDisplayGO)
        {
            this.loadingDisplayGO = GameObject.Find("LoadingDisplay");
        }
        if (this.loadingDisplayGO)
        {
            Debug.Log("showLoadingDisplay()");
            alreadyTriggeredSwitchToNextScene = true;
            yield return null;
            yield return null;
        }
    }

    /// <summary>
    /// Undoes showLoadingDisplay: it stops the indicator and, when the object exists, deactivates
    /// it and clears the switch flag.
    /// </summary>
    public virtual void hideLoadingDisplay()
    {
        this.shouldShowLoadingG = false;
        if (this.loadingDisplayGO)
        {
            this.loadingDisplayGO.SetActiveRecursively(false);
            alreadyTriggeredSwitchToNextScene = false;
        }
    }

    /// <summary>
    /// Clears the demo and level-limit flags, then compares today with a fixed day plus ten days;
    /// once today is past that, it opens a store page and quits.
    /// </summary>
    private void dateCheck()
    {
        Blackbox.isDemoMode = false;
        Blackbox.onlyFirstFewLevels = false;
        System.DateTime time2 = new System.DateTime(2012, 2, 6);
        System.DateTime time4 = System.DateTime.Today;
        System.TimeSpan span2 = new System.TimeSpan(10, 0, 0, 0);
        System.DateTime time7 = time2.Add(span2);
        if (time7 < time4)
        {
            Application.OpenURL("http://itunes.apple.com/us/artist/example-games/id000000000?mt=12");
            Application.Quit();
        }
    }

    /// <summary>
    /// Runs when a profile name is already set, or when the slot at the current
    /// profileselectionroll is not EMPTY. It loads the slot given by getProfileNumber and copies
    /// its name and id into a new chosen profile. It then applies that profile's settings and
    /// broadcasts its music volume to this object and its children.
    /// </summary>
    private void autoLoginSelectedProfile()
    {
        if (!string.IsNullOrEmpty(Blackbox.playersprofilename) || (Blackbox.playerProfileNames[profileselectionroll] != "EMPTY"))
        {
            Debug.Log("Blackbox.getProfileNumber():" + Blackbox.getProfileNumber());
            profileselectionroll = Blackbox.getProfileNumber();
            Blackbox.chosenPlayerProfile = new PlayerProfile();
            Blackbox.chosenPlayerProfile.playerName = Blackbox.playerProfileNames[profileselectionroll];
            Blackbox.chosenPlayerProfile.uniqueIndexId = Blackbox.playerProfileIds[profileselectionroll];
            Blackbox.profilemenu = 0;
            Blackbox.setInitSettingsForChosenProfile();
            base.gameObject.BroadcastMessage("OnMusicVolumeChangeTriggered", Blackbox.gameSettingsMusicVolume);
        }
    }
}
