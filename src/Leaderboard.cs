/// <summary>
/// Pages through leaderboard entries a fixed number at a time. It exposes the load status, the
/// current page, its number and the page count, and all of these are set only inside the class.
/// </summary>
public class Leaderboard
{
    public enum Status
    {
        Loading,
        Ready,
        Error
    }

    private readonly int entriesPerPage;
    private Status _status;
    private LeaderboardPage _currentPage;
    private int _currentPageNumber;
    private int _totalPages;

    public Leaderboard(int entriesPerPage = 5)
    {
        // A new board reports Error with a null page and page 0 of 0, so callers must check for
        // Ready before reading currentPage.
        status = Status.Error;
        currentPage = null;
        currentPageNumber = 0;
        totalPages = 0;
        // entriesPerPage defaults to 5 and cannot change for the board's life.
        this.entriesPerPage = entriesPerPage;
    }

    public Status status
    {
        get { return _status; }
        private set { _status = value; }
    }

    public LeaderboardPage currentPage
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

    public void NextPage()
    {}

    public void PrevPage()
    {}

    private void DownloadPage()
    {}
}
