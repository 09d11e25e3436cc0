/*
 * Anything in SLinq that exposes a float weight.
 */
namespace SLinq {
	public interface IWeighted {
		float weight { get; }
	}
}
