/// <summary>
/// The place a help popup sits in. Nested, so it does not hide Spaghetti.Slot from the screens.
/// Nothing opens a help popup, so the placing is left empty.
/// </summary>
public partial class HelpPopup
{
	enum Slot { A }

	void CalcPositionFromSlot(int slot) {
	}
}
