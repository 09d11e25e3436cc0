/*
 * Pages through Photon players a fixed number per page, optionally ordered by a caller-supplied
 * Comparison. It exposes the status, current page, page number and page count, all of which are
 * set only inside the class.
 */
using System;
using UnityEngine;

public class PlayerList
{
    public enum Status
    {
        Ready,
        Error
    }

    private readonly int entriesPerPage;
    /// <summary>
    /// A null sortMethod, which is the default, means the caller supplied no ordering.
    /// </summary>
    private readonly Comparison<PhotonPlayer> sortMethod;

    private Status _status;
    private PlayerListPage _currentPage;
    private int _currentPageNumber;
    private int _totalPages;

    public PlayerList(int entriesPerPage = 5, Comparison<PhotonPlayer> sortMethod = null)
    {
        this.entriesPerPage = entriesPerPage;
        this.sortMethod = sortMethod;
        // A new list reports Error with a null page and page 0 of 0, so callers must check for
        // Ready before reading currentPage. Unlike Leaderboard, Status here has no Loading value.
        status = Status.Error;
        currentPage = null;
        currentPageNumber = 0;
        totalPages = 0;
    }

    public Status status
    {
        get { return _status; }
        private set { _status = value; }
    }

    public PlayerListPage currentPage
    {
        get { return _currentPage; }
        private set { _currentPage = value; }
    }

    public int currentPageNumber
    {
        get { return _currentPageNumber; }
        private set { _currentPageNumber = value; }
    }

    public int totalPages
    {
        get { return _totalPages; }
        private set { _totalPages = value; }
    }

    public void ResetPage()
    {}

    public void NextPage()
    {}

    public void PrevPage()
    {}

    public void Refresh()
    {}

    private void DownloadPage()
    {}
}
