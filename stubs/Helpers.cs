// Stand-ins of small outside helpers that the game calls: Mathfx (interpolation maths) and Md5 (a real MD5, hex).
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class Mathfx
{
    public static Vector2 CubicBezier(float t, Vector2 p0, Vector2 p1, Vector2 p2, Vector2 p3)
    {
        float u = 1 - t;
        return u * u * u * p0 + 3 * u * u * t * p1 + 3 * u * t * t * p2 + t * t * t * p3;
    }
}

public static class Md5
{
    public static string Md5Sum(string text)
    {
        byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(text));
        StringBuilder sb = new StringBuilder();
        foreach (byte b in hash) sb.Append(b.ToString("x2"));
        return sb.ToString();
    }
}
