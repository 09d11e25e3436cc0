// Stand-in for the Prime31 social plug-ins (Facebook / Twitter sign-in): not Prime31's code. Only the names the game uses.
namespace Prime31 {
	public class P31Error { }
}
