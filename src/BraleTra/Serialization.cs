// Named by RawJSRequest's using directive; nothing in it is called.
namespace BraleTra.Serialization {
}
