// The host's scene testSceneLoadGlobalScores: the game's test scene that loads and draws the first level's global board.
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        static partial void GlobalScoresScene()
        {
            Camera();
            GameObject board = new GameObject("GlobalScores");
            JSONDataHandler json = board.AddComponent<JSONDataHandler>();
            testSceneLoadGlobalScores scores = Art(board.AddComponent<testSceneLoadGlobalScores>());
            scores.jsonDataHandler = json;
        }
    }
}
