/*
 * Handle that reports validity and an error message that can be set later.
 */
namespace TorviZa {
	public interface IHandle {
		bool isValid { get; }
		bool hasError { get; }
		string error { get; }
		void SetError(string error);
	}
}
