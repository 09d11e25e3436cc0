/// <summary>
/// Screen contract with activation, separate client and master-client updates, and a finished flag.
/// </summary>
public interface IMultiplayerScreen {
    void Activate();
    void Deactivate();

    void UpdateClient();
    void UpdateMasterClient();

    bool Finished { get; }
}
