/*
 * OpenSorter orders A* nodes by their f score, which it reads from a dictionary it shares with its
 * owner. AStar keeps its closed and open lists, came-from links and g, h and f score tables in
 * static fields, so every caller shares one set of collections.
 */
using UnityEngine;
using System.Collections.Generic;

using System;

internal class OpenSorter : IComparer<IAStarNode> {
    Dictionary<IAStarNode, float> f_score;

    public OpenSorter(Dictionary<IAStarNode, float> f) {
        f_score = f;
    }

    /// <summary>
    /// Both nodes must already have an f score, or the dictionary lookup throws. The lower score
    /// sorts first.
    /// </summary>
    public int Compare(IAStarNode a, IAStarNode b) {
        return f_score[a].CompareTo(f_score[b]);
    }
}

public static class AStar {
    static List<IAStarNode> closed;
    static List<IAStarNode> open;
    static Dictionary<IAStarNode, IAStarNode> came_from;

    static Dictionary<IAStarNode, float> g_score;
    static Dictionary<IAStarNode, float> h_score;
    static Dictionary<IAStarNode, float> f_score;

    /// <summary>
    /// The static constructor runs once, so these collections are built a single time and reused by
    /// every caller.
    /// </summary>
    static AStar() {
        closed = new List<IAStarNode>();
        open = new List<IAStarNode>();
        came_from = new Dictionary<IAStarNode, IAStarNode>();

        g_score = new Dictionary<IAStarNode, float>();
        h_score = new Dictionary<IAStarNode, float>();
        f_score = new Dictionary<IAStarNode, float>();
    }
}
