/*
 * Immediate-mode test screen for a Leaderboard created in Start. Each OnGUI pass draws the current
 * page when the board is Ready and a centred placeholder layout otherwise. It then draws Next and
 * Prev buttons that page the board.
 */
using UnityEngine;

public class TestLeaderboardGUI : MonoBehaviour
{
    private Leaderboard leaderboard;

    void Start()
    {
        leaderboard = new Leaderboard();
    }

    void OnGUI()
    {
        GUILayout.BeginVertical();

        GUILayout.FlexibleSpace();

        // Loading and Error share the placeholder branch, so a new board, which starts in Error,
        // reaches DrawLeaderboardPage only once its status becomes Ready.
        switch (leaderboard.status)
        {
            case Leaderboard.Status.Ready:
                DrawLeaderboardPage(leaderboard.currentPage);
                break;
            default:
                GUILayout.FlexibleSpace();
                GUILayout.BeginVertical();
                GUILayout.BeginHorizontal();
                GUILayout.FlexibleSpace();
                GUILayout.EndHorizontal();
                GUILayout.FlexibleSpace();
                GUILayout.EndVertical();
                break;
        }

        if (GUILayout.Button("Next"))
            leaderboard.NextPage();
        if (GUILayout.Button("Prev"))
            leaderboard.PrevPage();

        GUILayout.FlexibleSpace();

        GUILayout.EndVertical();
    }

    void DrawLeaderboardPage(LeaderboardPage page)
    {}

    void DrawLeaderboardEntry(LeaderboardEntry entry)
    {}
}
