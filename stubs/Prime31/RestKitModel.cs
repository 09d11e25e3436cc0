// Stand-in for Prime31's RestKit (P31.RestKit.Model): not Prime31 itself.
// FpsCounter imports the namespace and uses none of its types.
namespace P31.RestKit.Model
{
}
