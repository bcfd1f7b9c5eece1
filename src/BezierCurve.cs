/*
 * Holds 2D cubic Bézier data. BezierPoint groups an anchor point with two control points and links
 * to two curves. BezierCurve works out a bounding rectangle and a table of sampled points when it
 * is built, and Get returns the stored sample nearest to t.
 */
using UnityEngine;
using System;

[System.Serializable]
public class BezierPoint
{
    public Vector2 main;
    public Vector2 control1;
    public Vector2 control2;
    public BezierCurve curve1;
    public BezierCurve curve2;

    public BezierPoint(Vector2 m, Vector2 l, Vector2 r)
    {
        main = m;
        control1 = l;
        control2 = r;
    }
}

[System.Serializable]
public class BezierCurve
{
    public Vector2[] points;
    public float aproxLength;
    public Rect rect;

    public BezierCurve(Vector2 main, Vector2 control1, Vector2 control2, Vector2 end)
    {
        Init(main, control1, control2, end);
    }

    public virtual Vector2 Get(float t)
    {
        // Rounds t across the sample indices. With 41 samples, t = 0.5 gives 20. A t outside 0..1
        // gives an index outside the array.
        int i = (int)Mathf.Round(t * (UnityScript.Lang.Extensions.get_length(points) - 1));
        return points[i];
    }

    public virtual void Init(Vector2 p0, Vector2 p1, Vector2 p2, Vector2 p3)
    {
        Vector2 min = new Vector2(Mathf.Infinity, Mathf.Infinity);
        Vector2 max = new Vector2(-Mathf.Infinity, -Mathf.Infinity);
        min.x = Mathf.Min(min.x, p0.x);
        min.x = Mathf.Min(min.x, p1.x);
        min.x = Mathf.Min(min.x, p2.x);
        min.x = Mathf.Min(min.x, p3.x);
        min.y = Mathf.Min(min.y, p0.y);
        min.y = Mathf.Min(min.y, p1.y);
        min.y = Mathf.Min(min.y, p2.y);
        min.y = Mathf.Min(min.y, p3.y);
        max.x = Mathf.Max(max.x, p0.x);
        max.x = Mathf.Max(max.x, p1.x);
        max.x = Mathf.Max(max.x, p2.x);
        max.x = Mathf.Max(max.x, p3.x);
        max.y = Mathf.Max(max.y, p0.y);
        max.y = Mathf.Max(max.y, p1.y);
        max.y = Mathf.Max(max.y, p2.y);
        max.y = Mathf.Max(max.y, p3.y);
        // The box holds all four control points, and a cubic Bézier always stays inside their
        // convex hull, so the box contains the whole curve.
        rect = new Rect(min.x, min.y, max.x - min.x, max.y - min.y);
        UnityScript.Lang.Array list = new UnityScript.Lang.Array();
        Vector2 pA = Mathfx.CubicBezier(0, p0, p1, p2, p3);
        Vector2 pB = Mathfx.CubicBezier(0.05f, p0, p1, p2, p3);
        Vector2 pC = Mathfx.CubicBezier(0.1f, p0, p1, p2, p3);
        Vector2 pD = Mathfx.CubicBezier(0.15f, p0, p1, p2, p3);
        Vector2 pE = Mathfx.CubicBezier(0.5f, p0, p1, p2, p3);
        Vector2 pF = Mathfx.CubicBezier(0.55f, p0, p1, p2, p3);
        Vector2 pG = Mathfx.CubicBezier(0.6f, p0, p1, p2, p3);
        // Adds up the chords over t 0 to 0.15 and 0.5 to 0.6, which is a quarter of the range, so
        // the times 4 below scales it to the whole curve.
        aproxLength = Vector2.Distance(pA, pB) + Vector2.Distance(pB, pC) + Vector2.Distance(pC, pD) + Vector2.Distance(pE, pF) + Vector2.Distance(pF, pG);
        UnityEngine.Debug.Log(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition((object)Vector2.Distance(pA, pB), "     "), (object)Vector2.Distance(pC, pD)), "   "), (object)Vector2.Distance(pF, pG)));
        aproxLength *= 4;
        // Gives about two samples per unit of length. A length of 100 gives a step of 0.005 and
        // 200 samples, and t stops just below 1, so the exact end point is left out. A length of 0
        // makes the step infinite, which leaves a single sample.
        float step = 0.5f / aproxLength;

        for (float t = 0; t < 1; t += step)
        {
            list.Add(Mathfx.CubicBezier(t, p0, p1, p2, p3));
        }
        points = (Vector2[])list.ToBuiltin(typeof(Vector2));
    }
}
