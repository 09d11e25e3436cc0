public interface IFlockMember {
	float influenceRange { get; }
	bool isActive { get; }
	/// <summary>
	/// Settable, so code other than the member can mark it for removal.
	/// </summary>
	bool removeFromFlock { get; set; }
	bool canBePushed { get; set; }
}
