/// <summary>
/// Seven titles from Rookie to Commander, plus a private 150-point constant.
/// </summary>
public static class Rank{
	
	public enum Title{
		Rookie,
		SpaceFlightParticipant,
		PayloadSpecialist,
		MissionSpecialist,
		FlightEngineer,
		Pilot,
		Commander
	}
	
	const int POINTS_FOR_MAX_RANK = 150;
}
