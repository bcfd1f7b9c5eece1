/*
 * Builds the car's body texture by layering images. updateSkin reads the chosen colour and decal
 * indices from Blackbox and sets decal slots on compositionMaterial. It then points an
 * instantiated GUITexture at each chosen layer in turn and renders it with an instantiated camera
 * into a 1024 render texture. The result is copied into a Texture2D and assigned to this renderer.
 * Update triggers rebuilds when the car or profile changes, on the first frame, or when the
 * customize menu marks an edit. Whether that menu is present decides whether textures are reused
 * or recreated, compressed, and whether the composition objects stay enabled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CustomeTexture : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D[] Customtexture;
	public UnityEngine.Texture2D[] Strips;
	public UnityEngine.Color carcolor;
	/// <summary>
	/// Layer indices read from Blackbox in updateSkin; all of them index Customtexture except
	/// carbody, which indexes Strips.
	/// </summary>
	private int carStrips;
	private int carMonsters;
	private int carChicks;
	private int carflame;
	private int carnationalflag;
	private int carnumbers;
	private int carbody;
	public UnityEngine.Texture2D chassisBaseBodyTexture;
	public UnityEngine.Material compositionMaterial;
	private UnityEngine.Texture2D targetBodyTexture;
	/// <summary>
	/// Side length in pixels of both the composition render texture and the final texture.
	/// </summary>
	private int targetComposedJockeyBodyTextureSize = 1024;
	private UnityEngine.RenderTexture compositionJockeyBodyRenderTexture;
	/// <summary>
	/// Set after Update's first rebuild; until then every Update rebuilds.
	/// </summary>
	private bool firstSkinningDone = false;
	private customize_menu_camera customizeMenuController;
	public UnityEngine.Camera layeredTextureCompositionCamPrefab;
	public UnityEngine.GUITexture layeredTextureCompositionGUITexturePrefab;
	private UnityEngine.Camera targetBodyCompositionCam;
	private UnityEngine.GUITexture targetBodyCompositionGuiTexture;
	/// <summary>
	/// Last seen car index and profile id; a change in either marks the skin dirty.
	/// </summary>
	private int previouslyChosenCarNumber;
	private int prevFrameChosenPlayerProfileId;
	private bool isDirty;
	/// <summary>
	/// Counts Update frames; an unforced updateSkin runs only on even counts.
	/// </summary>
	private int ticks;
	public virtual void  Awake()
	{
	}
	/// <summary>
	/// Rebuilds at once, then again after waiting two frames. It looks up the customize menu
	/// controller around the first rebuild and again after the second.
	/// </summary>
	public virtual System.Collections.IEnumerator  Start()
	{
		if (!customizeMenuController)
		{
			customizeMenuController = (customize_menu_camera)UnityEngine.Object.FindObjectOfType(typeof(customize_menu_camera));
		}
		updateSkin(true);
		if (!customizeMenuController)
		{
			customizeMenuController = (customize_menu_camera)UnityEngine.Object.FindObjectOfType(typeof(customize_menu_camera));
		}
		yield return null;
		yield return null;
		updateSkin(true);
		customizeMenuController = (customize_menu_camera)UnityEngine.Object.FindObjectOfType(typeof(customize_menu_camera));
	}
	public virtual void  updateSkin(bool forcedRun)
	{
		// Set before the early returns, so a skipped run stays flagged and Update rebuilds it
		// forced on the next frame.
		isDirty = true;
		if (Blackbox.chosenPlayerProfile == null)
		{
			return;
		}
		// Example: at ticks 3 an unforced call returns here, while at ticks 4 it runs.
		if ((ticks % 2) != 0 && !forcedRun)
		{
			return;
		}
		// Outside the customize menu the old render contents are discarded, and the texture is
		// recreated further down.
		if (!customizeMenuController && compositionJockeyBodyRenderTexture)
		{
			compositionJockeyBodyRenderTexture.DiscardContents();
		}
		// Channels arrive as 0 to 255 and are scaled to 0 to 1; for example, 128 becomes about
		// 0.502.
		carcolor.r = Blackbox.getChosenCarBodyColorRed() / 255f;
		carcolor.g = Blackbox.getChosenCarBodyColorGreen() / 255f;
		carcolor.b = Blackbox.getChosenCarBodyColorBlue() / 255f;
		carflame = Blackbox.getChosenCarFlames();
		carMonsters = Blackbox.getChosenCarMonsters();
		carChicks = Blackbox.getChosenCarChicks();
		carStrips = Blackbox.getChosenCarStripes();
		carnationalflag = Blackbox.getChosenCarNationalFlag();
		carnumbers = Blackbox.getChosenCarNumbers();
		carbody = Blackbox.getChosenCarBody();
		// All three branches do the same thing: they put Strips[carbody] into _DecalTex4 when the
		// index is below Strips.Length.
		if (carbody >= 0 && carbody < 5)
		{
			if (carbody <= Strips.Length - 1)
			{
				compositionMaterial.SetTexture("_DecalTex4", Strips[carbody]);
			}
		}
		else if (carbody >= 5 && carbody <= 7)
		{
			if (carbody <= Strips.Length - 1)
			{
				compositionMaterial.SetTexture("_DecalTex4", Strips[carbody]);
			}
		}
		else if (carbody <= Strips.Length - 1)
		{
			compositionMaterial.SetTexture("_DecalTex4", Strips[carbody]);
		}
		// In each decal slot, a value of 0 or less selects Customtexture[140] when the array is
		// long enough; numbers instead accept 0 as a real index.
		if (carflame >= 1)
		{
			if (carflame <= Customtexture.Length - 1)
			{
				compositionMaterial.SetTexture("_DecalTex", Customtexture[carflame]);
			}
		}
		else if (140 <= Customtexture.Length - 1)
		{
			compositionMaterial.SetTexture("_DecalTex", Customtexture[140]);
		}
		if (carnumbers >= 0)
		{
			if (carnumbers <= Customtexture.Length - 1)
			{
				compositionMaterial.SetTexture("_DecalTex1", Customtexture[carnumbers]);
			}
		}
		else if (140 <= Customtexture.Length - 1)
		{
			compositionMaterial.SetTexture("_DecalTex1", Customtexture[140]);
		}
		// Flames, monsters and chicks all write _DecalTex, in that order, so the chicks step sets
		// its final value whenever the needed entry exists. For monsters, only 141 picks its own
		// entry.
		if (carMonsters >= 1)
		{
			if (carMonsters == 141)
			{
				if (carMonsters <= Customtexture.Length - 1)
				{
					compositionMaterial.SetTexture("_DecalTex", Customtexture[carMonsters]);
				}
			}
			else if (140 <= Customtexture.Length - 1)
			{
				compositionMaterial.SetTexture("_DecalTex", Customtexture[140]);
			}
		}
		else if (140 <= Customtexture.Length - 1)
		{
			compositionMaterial.SetTexture("_DecalTex", Customtexture[140]);
		}
		if (carChicks >= 1)
		{
			if (carChicks <= Customtexture.Length - 1)
			{
				compositionMaterial.SetTexture("_DecalTex", Customtexture[carChicks]);
			}
		}
		else if (140 <= Customtexture.Length - 1)
		{
			compositionMaterial.SetTexture("_DecalTex", Customtexture[140]);
		}
		if (carStrips >= 1)
		{
			if (carStrips <= Customtexture.Length - 1)
			{
				compositionMaterial.SetTexture("_DecalTex2", Customtexture[carStrips]);
			}
		}
		else if (140 <= Customtexture.Length - 1)
		{
			compositionMaterial.SetTexture("_DecalTex2", Customtexture[140]);
		}
		if (carnationalflag >= 1)
		{
			if (carnationalflag <= Customtexture.Length - 1)
			{
				compositionMaterial.SetTexture("_DecalTex3", Customtexture[carnationalflag]);
			}
		}
		else if (140 <= Customtexture.Length - 1)
		{
			compositionMaterial.SetTexture("_DecalTex3", Customtexture[140]);
		}
		carcolor.a = 255;
		compositionMaterial.SetColor("_Color", carcolor);
		// Created on the first run with the prefab's inset. Later runs resize it to 1024 x 1024
		// and re-enable it, since a run outside the menu ends by disabling it.
		if (!targetBodyCompositionGuiTexture)
		{
			targetBodyCompositionGuiTexture = UnityEngine.Object.Instantiate(layeredTextureCompositionGUITexturePrefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity) as UnityEngine.GUITexture;
		}
		else
		{
			int width = targetComposedJockeyBodyTextureSize;
			UnityEngine.Rect pixelInset = targetBodyCompositionGuiTexture.pixelInset;
			pixelInset.width = width;
			targetBodyCompositionGuiTexture.pixelInset = pixelInset;
			int height = targetComposedJockeyBodyTextureSize;
			UnityEngine.Rect pixelInset2 = targetBodyCompositionGuiTexture.pixelInset;
			pixelInset2.height = height;
			targetBodyCompositionGuiTexture.pixelInset = pixelInset2;
			targetBodyCompositionGuiTexture.enabled = true;
		}
		// Reused only while the customize menu is present; otherwise it is destroyed and recreated
		// on every run, with a 16-bit depth buffer.
		if (!compositionJockeyBodyRenderTexture || !customizeMenuController)
		{
			if (compositionJockeyBodyRenderTexture)
			{
				UnityEngine.Object.Destroy(compositionJockeyBodyRenderTexture);
			}
			compositionJockeyBodyRenderTexture = new UnityEngine.RenderTexture(targetComposedJockeyBodyTextureSize, targetComposedJockeyBodyTextureSize, 16);
			compositionJockeyBodyRenderTexture.isPowerOfTwo = true;
			compositionJockeyBodyRenderTexture.Create();
		}
		if (!targetBodyCompositionCam)
		{
			targetBodyCompositionCam = UnityEngine.Object.Instantiate(layeredTextureCompositionCamPrefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity) as UnityEngine.Camera;
		}
		else
		{
			targetBodyCompositionCam.enabled = true;
		}
		// Each Render call below draws through this camera into the render texture, with the
		// GUITexture set to the next layer.
		targetBodyCompositionCam.depth = 30;
		targetBodyCompositionCam.targetTexture = compositionJockeyBodyRenderTexture;
		// Same rule as the render texture: reused in the menu, otherwise rebuilt as 1024 x 1024
		// RGB24 without mipmaps.
		if (!targetBodyTexture || !customizeMenuController)
		{
			if (targetBodyTexture)
			{
				UnityEngine.Object.Destroy(targetBodyTexture);
			}
			targetBodyTexture = new UnityEngine.Texture2D(targetComposedJockeyBodyTextureSize, targetComposedJockeyBodyTextureSize, UnityEngine.TextureFormat.RGB24, false);
		}
		// The base layer is the chassis tinted by half grey times the car colour; carcolor (1,
		// 0.5, 0) gives RGB (0.5, 0.25, 0). Later layers use plain half grey.
		UnityEngine.Color shadingColor = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 1);
		targetBodyCompositionGuiTexture.color = shadingColor * carcolor;
		targetBodyCompositionGuiTexture.texture = chassisBaseBodyTexture;
		targetBodyCompositionCam.Render();
		// Overlays render in this order: body strip, stripes, flames, numbers, monsters, chicks,
		// flag. If an index is past its array, the texture is left unchanged, so that render
		// repeats the previous layer's texture.
		if (carbody >= 1)
		{
			targetBodyCompositionGuiTexture.color = shadingColor;
			if (carbody <= Strips.Length - 1)
			{
				targetBodyCompositionGuiTexture.texture = Strips[carbody];
			}
			targetBodyCompositionCam.Render();
		}
		if (carStrips >= 1)
		{
			targetBodyCompositionGuiTexture.color = shadingColor;
			if (carStrips <= Customtexture.Length - 1)
			{
				targetBodyCompositionGuiTexture.texture = Customtexture[carStrips];
			}
			targetBodyCompositionCam.Render();
		}
		if (carflame >= 1)
		{
			targetBodyCompositionGuiTexture.color = shadingColor;
			if (carflame <= Customtexture.Length - 1)
			{
				targetBodyCompositionGuiTexture.texture = Customtexture[carflame];
			}
			targetBodyCompositionCam.Render();
		}
		if (carnumbers >= 0)
		{
			targetBodyCompositionGuiTexture.color = shadingColor;
			if (carnumbers <= Customtexture.Length - 1)
			{
				targetBodyCompositionGuiTexture.texture = Customtexture[carnumbers];
			}
			targetBodyCompositionCam.Render();
		}
		// Monster and chick overlays need values of at least 141 and 151; below that they render
		// nothing, unlike the decal slots above.
		if (carMonsters >= 141)
		{
			targetBodyCompositionGuiTexture.color = shadingColor;
			if (carMonsters == 141)
			{
				if (carMonsters <= Customtexture.Length - 1)
				{
					targetBodyCompositionGuiTexture.texture = Customtexture[carMonsters];
				}
			}
			else if (carMonsters <= Customtexture.Length - 1)
			{
				targetBodyCompositionGuiTexture.texture = Customtexture[carMonsters];
			}
			targetBodyCompositionCam.Render();
		}
		if (carChicks >= 151)
		{
			targetBodyCompositionGuiTexture.color = shadingColor;
			if (carChicks <= Customtexture.Length - 1)
			{
				targetBodyCompositionGuiTexture.texture = Customtexture[carChicks];
			}
			targetBodyCompositionCam.Render();
		}
		if (carnationalflag >= 1)
		{
			targetBodyCompositionGuiTexture.color = shadingColor;
			if (carnationalflag <= Customtexture.Length - 1)
			{
				targetBodyCompositionGuiTexture.texture = Customtexture[carnationalflag];
			}
			targetBodyCompositionCam.Render();
		}
		// ReadPixels reads from the active render texture, so it is made active only for the copy.
		// Apply then uploads the pixels without updating mipmaps.
		UnityEngine.RenderTexture.active = compositionJockeyBodyRenderTexture;
		targetBodyTexture.ReadPixels(new UnityEngine.Rect(0, 0, targetComposedJockeyBodyTextureSize, targetComposedJockeyBodyTextureSize), 0, 0);
		UnityEngine.RenderTexture.active = null;
		targetBodyTexture.Apply(false);
		if (!customizeMenuController)
		{
			customizeMenuController = (customize_menu_camera)UnityEngine.Object.FindObjectOfType(typeof(customize_menu_camera));
		}
		// Compressed only outside the menu, where the texture is rebuilt from scratch on each run.
		if (!customizeMenuController)
		{
			targetBodyTexture.Compress(true);
		}
		renderer.material.mainTexture = targetBodyTexture;
		if (!customizeMenuController)
		{
			targetBodyCompositionGuiTexture.enabled = false;
			targetBodyCompositionCam.enabled = false;
		}
		// Every completed run disables the camera; the GUITexture is disabled only outside the
		// menu.
		isDirty = false;
		targetBodyCompositionCam.enabled = false;
	}
	/// <summary>
	/// Destroys the composition GUITexture and camera objects and both textures created by
	/// updateSkin.
	/// </summary>
	public virtual void  OnDestroy()
	{
		if (targetBodyCompositionGuiTexture != null)
		{
			targetBodyCompositionGuiTexture.enabled = false;
			UnityEngine.Object.Destroy(targetBodyCompositionGuiTexture.gameObject);
		}
		if (targetBodyTexture)
		{
			UnityEngine.Object.Destroy(targetBodyTexture);
			targetBodyTexture = null;
		}
		if (compositionJockeyBodyRenderTexture)
		{
			UnityEngine.Object.Destroy(compositionJockeyBodyRenderTexture);
		}
		if (targetBodyCompositionCam)
		{
			UnityEngine.Object.Destroy(targetBodyCompositionCam.gameObject);
		}
	}
	public virtual void  Update()
	{
		if (Blackbox.chosenPlayerProfile == null)
		{
			return;
		}
		// A different car index or profile id since the last frame forces a rebuild.
		if (previouslyChosenCarNumber != Blackbox.getChosenCarIndex() || prevFrameChosenPlayerProfileId != Blackbox.chosenPlayerProfile.uniqueIndexId)
		{
			prevFrameChosenPlayerProfileId = Blackbox.chosenPlayerProfile.uniqueIndexId;
			previouslyChosenCarNumber = Blackbox.getChosenCarIndex();
			isDirty = true;
		}
		ticks++;
		// Rebuilds twice, forced, on the first frame with a profile and whenever the skin is
		// dirty.
		if (!firstSkinningDone || isDirty)
		{
			updateSkin(true);
			updateSkin(true);
			firstSkinningDone = true;
		}
		// The edit flag is cleared even when the unforced call skips an odd tick; that call still
		// sets isDirty, so the next frame rebuilds it forced.
		if (customizeMenuController && customizeMenuController.carSkinIsEdited)
		{
			updateSkin(false);
			customizeMenuController.carSkinIsEdited = false;
		}
	}
}
