/*
 * At start, spawns one of two part models as a child of this object according to variantIndex. A
 * value of 0 gives part1 and records this object's position in startPosition, 1 gives part2, and
 * any other value spawns nothing.
 */
using System;

[Serializable]
public class car_parts : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        if (variantIndex == 0)
        {
            // spawnedPart holds whichever copy was spawned, whether from part1 or part2.
            spawnedPart = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(part1, transform.position, transform.rotation)));
            spawnedPart.transform.parent = transform;
            startPosition.x = transform.position.x;
            startPosition.y = transform.position.y;
            startPosition.z = transform.position.z;
        }
        if (variantIndex == 1)
        {
            spawnedPart = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(part2, transform.position, transform.rotation)));
            spawnedPart.transform.parent = transform;
        }
    }

    public UnityEngine.GameObject part1;

    public UnityEngine.GameObject part2;

    public int variantIndex;

    public UnityEngine.Vector3 startPosition;

    private UnityEngine.GameObject spawnedPart;
}
