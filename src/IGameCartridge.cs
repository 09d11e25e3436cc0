using UnityEngine;

/// <summary>
/// Interface for a game mode
/// </summary>
public interface IGameCartridge {
	
	/// <summary>
	/// Text describing the mode. The methods below follow a life cycle: Load prepares, StartGame
	/// starts, the two update calls run during play, StopGame stops, and Eject frees resources
	/// last.
	/// </summary>
	string Name { get; }
	string Objective { get; }
	string Description { get; }
	string ScoreDescription { get; }

	/// <summary>
	/// Indicates whether the game mode is finished or not.
	/// </summary>	
	bool GameOver { get; }

	/// <summary>
	/// Prepare the game mode
	/// </summary>
	void Load();

	/// <summary>
	/// Start the game mode
	/// </summary>
	void StartGame();

    /// <summary>
    /// Update call desired for the local client in this game mode
    /// </summary>
    void UpdateClient();

    /// <summary>
    /// Update call desired for the server/master client in this game mode
    /// </summary>
    void UpdateMasterClient();
    
	/// <summary>
	/// Stop the game mode
	/// </summary>
	void StopGame();
	
	/// <summary>
	/// Complete the game mode, free resources and remove physical elements if any
	/// </summary>	
	void  Eject();

	/// <summary>
	/// Switch the game mode off before it is ejected
	/// </summary>
	void DisableGame();
	
	/// <summary>
	/// Spawn the local player
	/// </summary>
	void SpawnPlayer(int spawnIndex);    

    /// <summary>
    /// Get the spawn position and rotation for the player
    /// </summary>
    Transform GetLocalSpawnTransform();
    
	/// <summary>
	/// Destroy the local player
	/// </summary>
	void DestroyPlayer();
}
