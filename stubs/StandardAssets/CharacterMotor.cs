// Stand-in of the Standard Assets' CharacterMotor (first-person sample), plain: each frame it turns the object by the
// look input (yaw) and its camera (rotationControl.CamTransform) by the pitch, clamped, and moves the object's
// CharacterController along inputMoveDirection at maxForwardSpeed, falling by gravity while off the ground. It is built
// with the game (Game.csproj), since its rotationControl is the game's CharacterMotorRotation.
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class CharacterMotor : MonoBehaviour
{
    public bool canControl = true;
    public Vector3 inputMoveDirection = Vector3.zero;
    public Vector2 inputRotationDirection = Vector2.zero;
    public CharacterMotorRotation rotationControl = new CharacterMotorRotation();
    public float maxForwardSpeed = 10, gravity = 10, maxFallSpeed = 20;
    float fallSpeed;

    void Update()
    {
        if (!canControl) return;
        CharacterMotorRotation r = rotationControl;
        transform.Rotate(0, inputRotationDirection.x * r.sensitivityX, 0);
        r.rotationY = Mathf.Clamp(r.rotationY + inputRotationDirection.y * r.sensitivityY, r.minimumY, r.maximumY);
        if (r.CamTransform != null) r.CamTransform.localEulerAngles = new Vector3(-r.rotationY, 0, 0);

        CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
        fallSpeed = controller.isGrounded ? 0 : Mathf.Min(fallSpeed + gravity * Time.deltaTime, maxFallSpeed);
        controller.Move((inputMoveDirection * maxForwardSpeed + Vector3.down * fallSpeed) * Time.deltaTime);
    }
}
