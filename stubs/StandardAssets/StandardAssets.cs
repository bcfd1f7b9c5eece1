// Stand-ins of the Unity Standard Assets that the game names: image effects, water, the touch joystick and the
// platformer controller's movement and jumping data. Plain: they hold the settings the game sets; nothing is rendered.
using UnityEngine;

public class GlowEffect : MonoBehaviour { public float glowIntensity = 1.5f; }
public class AntialiasingAsPostEffect : MonoBehaviour { }
public class Vignetting : MonoBehaviour { }
public class SunShafts : MonoBehaviour { }
public class SaturationEffect : MonoBehaviour { public float desaturateAmount; }
public class DepthOfField34 : MonoBehaviour { }
public class DepthOfFieldEffect : MonoBehaviour { public float focalDistance = 10, focalRange = 5; }
public class TiltShift : MonoBehaviour { }
public class NoiseEffect : MonoBehaviour { }
public class ContrastEnhance : MonoBehaviour { }
public class ColorCorrectionCurves : MonoBehaviour { }
public enum BloomScreenBlendMode { Screen, Add }
public enum TweakMode34 { Off, Cheap, Complex }
public class BloomAndLensFlares : MonoBehaviour
{
    public float bloomIntensity = 1, lensflareIntensity = 1, lensflareThreshhold = 0.3f;
    public bool lensflares;
    public BloomScreenBlendMode mode;
    public TweakMode34 tweakMode = TweakMode34.Cheap;
}

public class Water : MonoBehaviour
{
    public enum WaterMode { Simple, Reflective, Refractive, Off }
    public WaterMode m_WaterMode = WaterMode.Refractive;
    public int m_TextureSize = 256;
    public LayerMask m_ReflectLayers = new LayerMask { value = -1 };
}

/// <summary>The on-screen touch pad; there is no touch screen here, so no finger is ever down.</summary>
public class Joystick : MonoBehaviour
{
    public Vector2 position;
    public bool IsFingerDown() { return false; }
}

public class PlatformerControllerMovement
{
    public float walkSpeed = 3, runSpeed = 10, gravity = 60, maxFallSpeed = 20, speedSmoothing = 5, speed, verticalSpeed, hangTime;
    public Vector3 direction = Vector3.zero, velocity, inAirVelocity;
    public bool isMoving;
}

public class PlatformerControllerJumping
{
    public bool enabled = true, jumping, reachedApex;
    public float height = 1, extraHeight = 4, repeatTime = 0.05f, timeout = 0.15f, lastButtonTime = -10, lastTime = -1, lastStartHeight;
}
